/*
 * Converts VBScript Do/Loop and While/Wend reductions into C# while or do-while loops, reading the
 * LoopType keyword from the built child text. Until is expressed by negating the condition, and @N
 * indexes the rule's symbols.
 */
using System;

namespace Vallerel.Misc.VBS
{
    class DoWhileBuilder : TemplateBuilder, IBuilder {
        protected override string GetTemplateString() {
            switch (_typestr) {
                case "<LoopStmt> ::= Do <LoopType> <Expr> <NL> <BlockStmtList> Loop <NL>":
                    // The keyword match ignores case, so "WHILE" and "While" both qualify. A
                    // keyword that matches neither leaves the switch and yields an empty template.
                    if (_data[1].Equals("while", StringComparison.CurrentCultureIgnoreCase)) {
                        return "@3while (@2)\\n{@4@6}\\n";
                    }
                    if (_data[1].Equals("until", StringComparison.CurrentCultureIgnoreCase))
                    {
                        return "@3while (!(@2))\\n{@4@6}\\n";
                    }
                    break;
                case "<LoopStmt> ::= Do <NL> <BlockStmtList> Loop <LoopType> <Expr> <NL>":
                    if (_data[4].Equals("while", StringComparison.CurrentCultureIgnoreCase))
                    {
                        // Here the test comes after the body, so the body still runs once before
                        // the condition is checked.
                        return "@1do\\n{@2@6}\\nwhile(@5);\\n";
                    }
                    if (_data[4].Equals("until", StringComparison.CurrentCultureIgnoreCase))
                    {
                        return "@1do\\n{@2@6}\\nwhile(!(@5));\\n";
                    }
                    break;
                case "<LoopStmt> ::= While <Expr> <NL> <BlockStmtList> WEnd <NL>":
                    return "@2while (@1)\\n{@3@5}\\n";
            }
            return string.Empty;
        }
    }
}
