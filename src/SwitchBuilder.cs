/*
 * Turns Select Case into a C# switch and ends each Case and Case Else body, token 3 of its rule,
 * with break;.
 */
using System;
using System.Text;

namespace Vallerel.Misc.VBS
{
	internal class SwitchBuilder : TemplateBuilder, IBuilder
	{
		protected override void OnAfterTransformation()
		{
			if(string.Equals(_typestr, "<CaseStmtList> ::= Case <ExprList> <NLOpt> <BlockStmtList> <CaseStmtList>")
				|| string.Equals(_typestr, "<CaseStmtList> ::= Case Else <NLOpt> <BlockStmtList>"))
			{
				// Scanning back from the end, li marks the start of the trailing run of blank and
				// // lines, and break; goes before that run. Body lines "x = 1;", "", "// c" give
				// li 1, so break; follows "x = 1;". With no such run, li stays -1 and break; is
				// appended.
				string[] lines = _data[3].Replace("\r", "").Split('\n');
				int li = -1;
				for(int h = lines.Length - 1; h >= 0; h--)
				{
					string lastline = lines[h];
					if(string.IsNullOrWhiteSpace(lastline) || lastline.StartsWith("//"))
					{
						li = h;
					}
					else
					{
						break;
					}
				}
				if(li >= 0)
				{
					StringBuilder sb = new StringBuilder();
					for(int i = 0; i < li; i++)
					{
						sb.AppendLine(lines[i]);
					}
					sb.AppendLine("break;");
					for(int i = li; i < lines.Length; i++)
					{
						sb.AppendLine(lines[i]);
					}
					_data[3] = sb.ToString();
				}
				else
				{
					_data[3] = _data[3] + "\nbreak;\n";
				}
			}
		}

		protected override string GetTemplateString()
		{
			switch(_typestr)
			{
				case "<SelectStmt> ::= Select Case <Expr> <NL> <CaseStmtList> End Select <NL>":
					return "@3switch (@2)\\n{@4\\n@7}\\n";
				case "<CaseStmtList> ::= Case <ExprList> <NLOpt> <BlockStmtList> <CaseStmtList>":
					return "@2\\ncase @1:\\n@3@4\\n";
				case "<CaseStmtList> ::= Case Else <NLOpt> <BlockStmtList>":
					return "@2default:\\n@3\\n";
			}
			return string.Empty;
		}
	}
}
