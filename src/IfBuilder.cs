/*
 * Picks C# templates for the VBS If, ElseIf and Else grammar rules. After the child tokens are
 * built, it makes sure each condition expression is wrapped in one pair of parentheses, as a C# if
 * needs. Rules not listed get the empty template.
 */
using System.Text.RegularExpressions;
using com.calitha.goldparser;

namespace Vallerel.Misc.VBS
{
	internal class IfBuilder : TemplateBuilder, IBuilder
	{
		protected override string GetTemplateString()
		{
			switch(_typestr)
			{
				case "<IfStmt> ::= If <Expr> Then <NL> <BlockStmtList> <ElseStmtList> End If <NL>":
					return "@3if @1\\n{\\n@4@8}\\n@5\\n";
				case "<IfStmt> ::= If <Expr> Then <InlineStmt> <ElseOpt> <EndIfOpt> <NL>":
					return "@6if @1 @3\\n@4\\n";
				case "<ElseStmtList> ::= ElseIf <Expr> Then <NL> <BlockStmtList> <ElseStmtList>":
					return "@3else if @1\\n{@4}\\n@5\\n";
				case "<ElseStmtList> ::= ElseIf <Expr> Then <InlineStmt> <NL> <ElseStmtList>":
					return "@4else if @1\\n{@3\\n}\\n@5\\n";
				case "<ElseStmtList> ::= Else <InlineStmt> <NL>":
					return "@2else @1;\\n";
				case "<ElseStmtList> ::= Else <NL> <BlockStmtList>":
					return "@1else\\n{@2}\\n";
				case "<ElseOpt> ::= Else <InlineStmt>":
					return "else @1";
			}
			return string.Empty;
		}

		protected override void OnAfterTransformation()
		{
			for(int i = 0; i < _reduction.Tokens.Length; i++)
			{
				Token token = _reduction.Tokens[i];
				// Only Expr children are changed, found by symbol name, so keywords and statement
				// bodies keep their built text.
				if(token is NonterminalToken && (token as NonterminalToken).Symbol.Name.Equals("Expr"))
				{
					string data = _data[i];
					if(data.StartsWith("(") && data.EndsWith(")"))
					{
						// The pattern finds innermost parenthesised groups. "(a) And (b)" has two,
						// so it becomes "((a) And (b))"; "(a + b)" and "((a) + b)" have one each
						// and are left as they are.
						Regex regex = new Regex(@"(?<expr>\([^\(\)]*\))");
						Match match = regex.Match(data);

						if(!match.Success)
						{
							data = "(" + data + ")";
						}
						else
						{
							Match nmatch = match.NextMatch();
							if(nmatch != null && nmatch.Success)
							{
								data = "(" + data + ")";
							}
						}
					}
					else
					{
						data = "(" + data + ")";
					}
					_data[i] = data;
				}
			}
		}
	}
}
