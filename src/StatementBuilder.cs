/*
 * Passes each built child of a statement through the shared statement processor, and for an inline
 * statement followed by a newline swaps the order so the newline part comes first.
 */
using com.calitha.goldparser;
using Vallerel.Misc.VBS.Properties;

namespace Vallerel.Misc.VBS
{
    class StatementBuilder : TemplateBuilder, IBuilder
    {
        protected override void OnReductionBuilt(int index, string name)
        {
            StatementProcessor processor = StatementProcessor.GetProcessor();
            _data[index] = processor.ProcessStatement(_data[index]);
        }

        protected override string GetTemplateString()
        {
            string s = _typestr;
            switch (s)
            {
                case "<BlockStmt> ::= <InlineStmt> <NL>":
                    return "@1\n@0\n";
            }
            return string.Empty;
        }
    }
}
