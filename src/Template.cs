/*
 * Turns a template with numbered placeholders @0 to @10 into a composite format string once, at
 * construction, and then fills that string with the given parts on each call.
 */
using System;
using System.Linq;
using System.Text;

namespace Vallerel.Misc.VBS
{
    class Template
    {
        private string template;
        private string format;

        public Template(string template)
        {
            this.template = template;
            this.format = GetFormatString(10);
        }

        protected string GetFormatString(int count)
        {
            var output = template;
            output = output.Replace("{","{{");
            output = output.Replace("}", "}}");
            for (int index = count; index >= 0; index--)
            {
                var key1 = "@"+index.ToString();
                var key2 = "{" + index.ToString() + "}";
                output = output.Replace(key1, key2);
            }
            output = output.Replace("\\n", Environment.NewLine);
            return output;
        }

        /// <summary>
        /// An empty template joins all parts in order; otherwise a placeholder above the last part
        /// index makes string.Format throw.
        /// </summary>
        public string GetStatement(string[] symbols)
        {
            if(string.IsNullOrEmpty(template))
            {
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < symbols.Length; i++)
                {
                    sb.Append(symbols[i]);
                }
                return sb.ToString();
            }
            return string.Format(format, symbols);
        }
    }
}
