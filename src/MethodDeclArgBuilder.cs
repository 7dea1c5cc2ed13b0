/*
 * Translates declared parameter lists, joining translated arguments with commas and putting before
 * each argument a type inferred from its name.
 */
using com.calitha.goldparser;
using System;

namespace Vallerel.Misc.VBS
{
    class MethodDeclArgBuilder : TemplateBuilder, IBuilder
    {
        protected override string GetTemplateString()
        {
            // Chosen by the full rule text; any other rule gets an empty string.
            switch (_typestr)
            {
                case "<ArgList> ::= <Arg> , <ArgList>":
                    return "@0, @2";
                case "<Arg> ::= <ArgModifierOpt> <ExtendedID> ( )":
                case "<Arg> ::= <ArgModifierOpt> <ExtendedID>":
                    return GetArgType(_data[1])+" @1";
            }
            return string.Empty;
        }

        /// <summary>
        /// Checks prefixes in order and falls back to object: "nCount" gives int, "strName" gives
        /// string and "bDone" gives bool, while "status" gives object because its "s" is followed
        /// by a lowercase letter. Two specific names, compared ignoring case, map to fixed types.
        /// </summary>
        private string GetArgType(string name)
        {
            if( CheckHungarianNotation(name, "n") ) return "int";
            if (CheckHungarianNotation(name, "i")) return "int";
          
            if (CheckHungarianNotation(name, "str")) return "string";
            if (CheckHungarianNotation(name, "s")) return "string";
            
            if (CheckHungarianNotation(name, "b")) return "bool";

            if (name.Equals("oDevice", StringComparison.CurrentCultureIgnoreCase)) return "Plt.IComosDDevice";
            if (name.Equals("oSpec", StringComparison.CurrentCultureIgnoreCase)) return "Plt.IComosDSpecification";

            return "object";
        }

        /// <summary>
        /// Case-sensitive prefix test in which the next character must be A to Z, so "sX" matches
        /// "s", but "s" alone and "s1" do not.
        /// </summary>
        private bool CheckHungarianNotation(string name, string prefix)
        {
            if (name.StartsWith(prefix) && name.Length > prefix.Length)
            {
                char c = name[prefix.Length];
                if (c >= 'A' && c <= 'Z') return true;
            }
            return false;
        }
    }
}
