/*
 * Chooses C# templates, each ending in a semicolon, for the VBS Call statement and the two
 * sub-call rules; any other rule gets the empty template.
 */
using com.calitha.goldparser;

namespace Vallerel.Misc.VBS
{
	internal class MethodCallBuilder : TemplateBuilder, IBuilder
	{
		protected override string GetTemplateString()
		{
			switch(_typestr)
			{
				case "<CallStmt> ::= Call <LeftExpr>":
					return "@1;";
				case "<SubCallStmt> ::= <QualifiedID> <SubSafeExprOpt>":
					return "@0(@1);";
				case "<SubCallStmt> ::= <QualifiedID> <SubSafeExprOpt> <CommaExprList>":
					return "@0(@1 @2);";
			}
			return string.Empty;
		}
	}
}
