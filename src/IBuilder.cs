using com.calitha.goldparser;

namespace Vallerel.Misc.VBS
{
    /// <summary>
    /// Turns one reduction of the parse tree into C# text.
    /// </summary>
    interface IBuilder
    {
        void Init(NonterminalToken reduction);

        string Build(int indent);
    }
}
