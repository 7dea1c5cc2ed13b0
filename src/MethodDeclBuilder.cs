/*
 * Turns VBS Sub and Function declarations into private C# methods, Sub as void and Function as
 * object, and keeps the variable scope in step with them. While the children are built, the method
 * name pushes a new scope and the argument list registers its parameters there. Variables found in
 * the body therefore land in that scope, which is popped after every child is built.
 */
using System;
using System.Text.RegularExpressions;

namespace Vallerel.Misc.VBS
{
	internal class MethodDeclBuilder : TemplateBuilder, IBuilder
	{
		protected override string GetTemplateString()
		{
			switch(_typestr)
			{
				case "<SubDecl> ::= <MethodAccessOpt> Sub <ExtendedID> <MethodArgList> <NL> <MethodStmtList> End Sub <NL>":
					return "@4private void @2@3\\n{\\n@5@8}\\n";
				case "<SubDecl> ::= <MethodAccessOpt> Sub <ExtendedID> <MethodArgList> <InlineStmt> End Sub <NL>":
					return "@7private void @2@3\\n{\\n@4}\\n";
				case "<FunctionDecl> ::= <MethodAccessOpt> Function <ExtendedID> <MethodArgList> <NL> <MethodStmtList> End Function <NL>":
					return "@4private object @2@3\\n{\\n@5@8}\\n";
				case "<FunctionDecl> ::= <MethodAccessOpt> Function <ExtendedID> <MethodArgList> <InlineStmt> End Function <NL>":
					return "@7private object @2@3\\n{\\n@4\\n}\\n";
			}
			return string.Empty;
		}

		protected override void OnAfterTransformation()
		{
			Scope.GetScope().Pop();
		}

		protected override void OnReductionBuilt(int index, string name)
		{
			// ExtendedID comes before the argument list and body in each rule, so the scope exists
			// before they register variables.
			if(string.Equals(name, "ExtendedID"))
			{
				Scope.GetScope().Push(_data[index]);
			}

			if(string.Equals(name, "MethodArgList"))
			{
				ProcessMethodArgList(_data[index]);
			}
		}

		/// <summary>
		/// Strips all parentheses and splits on commas. Only entries of exactly two words are
		/// registered, with the second word as the name and the first as the type, so "ByVal x"
		/// registers x and a bare "y" is skipped.
		/// </summary>
		private void ProcessMethodArgList(string arglist)
		{
			arglist = arglist.Replace(")", "");
			arglist = arglist.Replace("(", "");
			arglist = arglist.Trim();
			string[] args = arglist.Split(',');
			foreach(string arg in args)
			{
				string[] words = arg.Trim().Split(' ');
				if(words.Length == 2)
				{
					Scope.GetScope().RegisterVariable(words[1], words[0]);
				}
			}
		}

		/// <summary>
		/// Maps a Hungarian prefix to a C# type: "sName" gives string and "nCount" gives int. "sum"
		/// gives object, because the prefix must be followed by an uppercase A to Z.
		/// </summary>
		private string GetArgType(string name)
		{
			if(CheckHungarianNotation(name, "n"))
			{
				return "int";
			}
			if(CheckHungarianNotation(name, "i"))
			{
				return "int";
			}
			if(CheckHungarianNotation(name, "str"))
			{
				return "string";
			}
			if(CheckHungarianNotation(name, "s"))
			{
				return "string";
			}
			if(CheckHungarianNotation(name, "b"))
			{
				return "bool";
			}
			if(name.Equals("oDevice", StringComparison.CurrentCultureIgnoreCase))
			{
				return "Plt.IComosDDevice";
			}
			if(name.Equals("oSpec", StringComparison.CurrentCultureIgnoreCase))
			{
				return "Plt.IComosDSpecification";
			}
			return "object";
		}

		private bool CheckRegex(string assignment, string regexstring)
		{
			Regex regex = new Regex(regexstring, RegexOptions.IgnoreCase);
			return regex.Match(assignment).Success;
		}

		private bool CheckHungarianNotation(string name, string prefix)
		{
			if(name.StartsWith(prefix) && name.Length > prefix.Length)
			{
				char c = name[prefix.Length];
				if(c >= 'A' && c <= 'Z')
				{
					return true;
				}
			}
			return false;
		}
	}
}
