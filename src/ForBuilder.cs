/*
 * Converts VBScript For/Next and For Each loops into C# for and foreach, registering the loop
 * variable in the scope as int or var. A Step that parses as an integer literal is kept in step
 * and chooses the comparison and increment of the for template. Any other Step leaves the default
 * of 1.
 */
using System;

namespace Vallerel.Misc.VBS
{
    class ForBuilder : TemplateBuilder, IBuilder {
        private int step = 1;
        protected override string GetTemplateString() {
            switch (_typestr) {
                case "<ForStmt> ::= For <ExtendedID> = <Expr> To <Expr> <StepOpt> <NL> <BlockStmtList> Next <NL>":
                    if (step == 1)
                    {
                        return "@7for (int @1=@3; @1<=@5; @1++)\\n{\\n@8@10}\\n";
                    }
                    if (step == -1)
                    {
                        return "@7for (int @1=@3; @1>=@5; @1--)\\n{\\n@8@10}\\n";
                    }
                    // Other steps choose the direction by sign: Step 2 gives "@1<=@5; @1+=2" and
                    // Step -3 gives "@1>=@5; @1-=3". The doubled braces are String.Format escapes
                    // for literal braces.
                    return string.Format("@7for (int @1=@3; @1{0}@5; @1{1}{2})\\n{{\\n@8@10}}\\n", step > 0 ? "<=" : ">=", step > 0?"+=":"-=", Math.Abs(step));
                case "<ForStmt> ::= For Each <ExtendedID> In <Expr> <NL> <BlockStmtList> Next <NL>":
                    return "@5foreach (var @2 in @4)\\n{\\n@6}\\n@8";
                case "<StepOpt> ::= Step <Expr>":
                    return "@1";
            }
            return string.Empty;
        }

        /// <summary>
        /// step is read only by GetTemplateString, so the StepOpt child must be reported here
        /// before the template is chosen, or the step has no effect.
        /// </summary>
        protected override void OnReductionBuilt(int index, string name) {
            if (string.Equals(name, "ExtendedID"))
            {
                string type = "var";
                switch (_typestr) { 
                    case "<ForStmt> ::= For <ExtendedID> = <Expr> To <Expr> <StepOpt> <NL> <BlockStmtList> Next <NL>":
                        type = "int";
                        break;
                }
                
                Scope scope = Scope.GetScope();
                scope.RegisterVariable(_data[index], type);
            }
            else if (string.Equals(name, "StepOpt")) {
                int val;
                // A Step such as "n" or "0.5" fails the integer parse and leaves step at 1.
                if(int.TryParse(_data[index], out val)) 
                { 
                    step = val;
                }
            }
        }
    }
}
