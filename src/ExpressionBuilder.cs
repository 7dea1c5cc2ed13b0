/*
 * Maps VBScript operator reductions to C# operator templates, then rewrites a few resulting
 * patterns into idiomatic C#. GetTemplateString picks a template from the rule text, with @N
 * standing for the Nth symbol of the rule. PostTransformData works on the finished text in
 * _transformation, turning null checks into != and empty-string or Len tests into
 * String.IsNullOrEmpty calls. Rules not listed yield an empty template.
 */
using System;
using System.Text.RegularExpressions;
using com.calitha.goldparser;

namespace Vallerel.Misc.VBS
{
    class ExpressionBuilder : TemplateBuilder, IBuilder {
        protected override string GetTemplateString() {
                switch (_typestr) {
                    case "<NotExpr> ::= Not <NotExpr>":
                        // Not takes in a whole comparison, but C#'s ! binds tighter, so a
                        // comparison is grouped.
                        NonterminalToken operand = (NonterminalToken)_reduction.Tokens[1];
                        // The test is true when the operand NotExpr has one child whose own token
                        // list has more than one entry. So "Not a = b" gives "!(a == b)", while
                        // "Not flag" gives "!flag".
                        return operand.Tokens.Length == 1 && ((NonterminalToken)operand.Tokens[0]).Tokens.Length > 1 ? "!(@1)" : "!@1";
                    case "<ConcatExpr> ::= <ConcatExpr> & <AddExpr>":
                        return "@0 + @2";
                    case "<CompareExpr> ::= <CompareExpr> Is <ConcatExpr>":
                        return "@0 == @2";
                    case "<CompareExpr> ::= <CompareExpr> Is Not <ConcatExpr>":
                        // "Is Not" takes two symbols, so the right operand sits at @3.
                        return "@0 != @3";
                    case "<CompareExpr> ::= <CompareExpr> <> <ConcatExpr>":
                        return "@0 != @2";
                    case "<CompareExpr> ::= <CompareExpr> = <ConcatExpr>":
                        return "@0 == @2";
                    case "<CompareExpr> ::= <CompareExpr> >= <ConcatExpr>":
                        return "@0 >= @2";
                    case "<CompareExpr> ::= <CompareExpr> <= <ConcatExpr>":
                        return "@0 <= @2";
                    case "<CompareExpr> ::= <CompareExpr> > <ConcatExpr>":
                        return "@0 > @2";
                    case "<CompareExpr> ::= <CompareExpr> < <ConcatExpr>":
                        return "@0 < @2";
                    // "=>" is read as greater-or-equal and written with the operands swapped, so
                    // "a => b" becomes "b <= a". Likewise "a =< b" becomes "b >= a".
                    case "<CompareExpr> ::= <CompareExpr> => <ConcatExpr>":
                        return "@2 <= @0";
                    case "<CompareExpr> ::= <CompareExpr> =< <ConcatExpr>":
                        return "@2 >= @0";
                    case "<AddExpr> ::= <AddExpr> + <ModExpr>":
                        return "@0 + @2";
                    // Backslash division maps to the same "/" as ordinary division.
                    case "<IntDivExpr> ::= <IntDivExpr> \\ <MultExpr>":
                        return "@0 / @2";
                    case "<MultExpr> ::= <MultExpr> * <UnaryExpr>":
                        return "@0 * @2";
                    case "<MultExpr> ::= <MultExpr> / <UnaryExpr>":
                        return "@0 / @2";
                    case "<AndExpr> ::= <AndExpr> And <NotExpr>":
                        return "@0 && @2";
                    case "<OrExpr> ::= <OrExpr> Or <AndExpr>":
                        return "@0 || @2";
                }
                return string.Empty;
        }

        /// <summary>
        /// Each rewrite applies only when its regex matches; otherwise _transformation stays as
        /// built.
        /// </summary>
        protected override void PostTransformData() {
            switch (_typestr) {
                case "<NotExpr> ::= Not <NotExpr>":
                    // The pattern is unanchored, so any "!(x == null)" in the text becomes "(x !=
                    // null)", and the operand must contain no whitespace. $1 and $2 are the two
                    // named groups, numbered in order because the pattern has no unnamed groups.
                    Regex notNullRegex = new Regex(@"\!\((?<expr>\S*)\s==\s(?<expr2>null)\)");
                    if (notNullRegex.Match(_transformation).Success)
                    {
                        _transformation = notNullRegex.Replace( _transformation, "($1 != $2)" );
                    }
                    break;
                case "<CompareExpr> ::= <CompareExpr> > <ConcatExpr>":
                    // Anchored to the whole expression, and the argument may not contain spaces,
                    // parentheses or dots. So "Len(s) > 0" becomes "!String.IsNullOrEmpty(s)", but
                    // "Len(o.Name) > 0" stays as it is.
                    Regex lenAboveZeroRegex = new Regex(@"^Len\((?<expr>[^ \(\)\.]*)\)\s*>\s*0$");
                    if (lenAboveZeroRegex.Match(_transformation).Success)
                    {
                        _transformation = lenAboveZeroRegex.Replace( _transformation, "!String.IsNullOrEmpty($1)" );
                    }
                    break;
                case "<CompareExpr> ::= <CompareExpr> <> <ConcatExpr>":
                    // The same operand restriction applies here: s != "" becomes
                    // "!String.IsNullOrEmpty(s)".
                    Regex notEmptyRegex = new Regex(@"^(?<expr>[^ \(\)\.]*)\s*!=\s*\""\""$");
                    if (notEmptyRegex.Match(_transformation).Success)
                    {
                        _transformation = notEmptyRegex.Replace( _transformation, "!String.IsNullOrEmpty($1)" );
                    }
                    break;
                case "<CompareExpr> ::= <CompareExpr> = <ConcatExpr>":
                    Regex lenZeroRegex = new Regex(@"^Len\((?<expr>[^ \(\)\.]*)\)\s*==\s*0$");
                    if (lenZeroRegex.Match(_transformation).Success)
                    {
                        _transformation = lenZeroRegex.Replace(_transformation, "String.IsNullOrEmpty($1)");
                        // Stops after the Len rewrite so the empty-string pattern is not tried on
                        // text that was already rewritten.
                        break;
                    }
                    Regex emptyRegex = new Regex(@"^(?<expr>[^ \(\)\.]*)\s*==\s*\""\""$");
                    if (emptyRegex.Match(_transformation).Success)
                    {
                        _transformation = emptyRegex.Replace(_transformation, "String.IsNullOrEmpty($1)");
                    }
                    break;
                default:
                    break;
            }
        }
    }
}
