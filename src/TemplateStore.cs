/*
 * Caches one Template per distinct template text in a shared instance, so each text is converted
 * to a format string only once and repeated requests return the same object.
 */
using System.Collections.Generic;

namespace Vallerel.Misc.VBS
{
    class TemplateStore
    {
        private static TemplateStore store;

        private IDictionary<string, Template> templates = new Dictionary<string, Template>();

        public static TemplateStore GetTemplateStore()
        {
            if (store == null)
            {
                store = new TemplateStore();
            }
            return store;
        }

        public Template GetTemplate(string template)
        {
            Template item = null;
            if (templates.TryGetValue(template, out item))
            {
                return item;
            }
            else
            {
                item = new Template(template);
                templates[template] = item;
                return item;
            }
        }
    }
}
