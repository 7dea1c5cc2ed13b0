/*
 * Covers small VBS rules: booleans, comma lists, Nothing, Null and Empty, Dim declarations and
 * Exit statements. After the children are built, it rewrites VBS string literals into C# form. A
 * name declared by Dim is registered in the current scope as object, matching the type the Dim
 * template writes.
 */
using System;
using com.calitha.goldparser;

namespace Vallerel.Misc.VBS
{
	internal class MiscBuilder : TemplateBuilder, IBuilder
	{
		protected override void OnAfterTransformation()
		{
			for(int i = 0; i < _reduction.Tokens.Length; i++)
			{
				Token token = _reduction.Tokens[i];
				if(token is TerminalToken && (token as TerminalToken).Symbol.Name.Equals("StringLiteral"))
				{
					// The outer quotes are dropped. Backslashes are doubled before doubled quotes
					// become \", so the added backslashes are not doubled again: "a""b\c" becomes
					// "a\"b\\c".
					string data = _data[i].Substring(1, _data[i].Length - 2);
					data = data.Replace(@"\", @"\\");
					data = data.Replace("\"\"", "\\\"");
					_data[i] = "\"" + data + "\"";
				}
			}
		}

		protected override void OnReductionBuilt(int index, string name)
		{
			if(string.Equals(_headstr, "<VarName>") && string.Equals(name, "ExtendedID"))
			{
				Scope.GetScope().RegisterVariable(_data[index], "object");
			}
		}

		protected override string GetTemplateString()
		{
			if(_typestr.Equals("<BoolLiteral> ::= True", StringComparison.CurrentCultureIgnoreCase))
			{
				return "true";
			}
			if(_typestr.Equals("<BoolLiteral> ::= False", StringComparison.CurrentCultureIgnoreCase))
			{
				return "false";
			}
			switch(_typestr)
			{
				case "<CommaExprList> ::= , <Expr> <CommaExprList>":
					return ", @1@2";
				case "<CommaExprList> ::= , <CommaExprList>":
					return ", @1";
				case "<CommaExprList> ::= , <Expr>":
					return ", @1";
				case "<CommaExprList> ::= , ":
					return ", ";
				case "<Nothing> ::= Nothing":
				case "<Nothing> ::= Null":
					return "null";
				case "<Nothing> ::= Empty":
					return "Empty";
				case "<VarDecl> ::= Dim <VarName> <OtherVarsOpt> <NL>":
					return "object @1@2;@3";
				case "<ExitStmt> ::= Exit Do":
				case "<ExitStmt> ::= Exit For":
					return "break;";
				case "<ExitStmt> ::= Exit Property":
					return "return;";
				case "<ExitStmt> ::= Exit Function":
					// Functions become methods returning object, so leaving one returns null.
					return "return null;";
				case "<ExitStmt> ::= Exit Sub":
					return "return;";
			}
			return string.Empty;
		}
	}
}
