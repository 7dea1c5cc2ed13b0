/*
 * Builds each newline token's text and writes the queued source comments that belong before it.
 * The shared queue is consumed in parse order: each newline takes every comment at or before its
 * own line, read from the token's UserObject. It writes them after a blank line, one // line per
 * |-separated part, and yields just a newline when none are due.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using com.calitha.goldparser;

namespace Vallerel.Misc.VBS
{
	internal class NewLineBuilder : IBuilder
	{
		private NonterminalToken _reduction;
		private CommentQueue commentQueue = CommentQueue.GetCommentQueue();
		bool _debug = false;

		public void Init(NonterminalToken reduction)
		{
			_reduction = reduction;
		}

		public string Build(int indent)
		{
			Queue<Comment> queue = commentQueue.GetQueue();
			// If UserObject holds no int, line is null and the lifted comparison is false, so no
			// comments are written.
			int? line = _reduction.UserObject as int?;
			StringBuilder sb = null;
			if(queue != null && queue.Count > 0)
			{
				Comment comment;
				while((comment = queue.Peek()) != null)
				{
					if(line >= comment.Line)
					{
						if(sb == null)
						{
							sb = new StringBuilder();
							sb.AppendLine();
						}
						if(_debug)
						{
							sb.AppendLine(string.Format("NL: {0} CM: {1} > {2}", line, comment.Line, GetCommentText(comment)));
						}
						else
						{
							sb.AppendLine(GetCommentText(comment));
						}
						queue.Dequeue();
						// Stopping on an empty queue keeps Peek from throwing on the next pass.
						if(queue.Count == 0)
						{
							break;
						}
					}
					else
					{
						break;
					}
				}
			}
			if(_debug)
			{
				return line.ToString() + (sb != null ? sb.ToString() : Environment.NewLine);
			}
			else
			{
				return sb == null ? Environment.NewLine : sb.ToString();
			}
		}

		private string GetCommentText(Comment comment)
		{
			StringBuilder sb = new StringBuilder();
			string[] comments = comment.Text.Split('|');
			foreach(string str in comments)
			{
				if(_debug)
				{
					sb.Append("// "+str);
				}
				else
				{
					sb.AppendLine("// "+str);
				}
			}
			return sb.ToString();
		}
	}
}
