/*
 * Plain data record for a navigable code element: its type, modifier, name, argument text, and
 * start and end positions. The constructor sets everything except Modifier and End, which stay
 * null and zero until they are assigned through the properties.
 */
using System;

namespace Vallerel.Misc.VBS
{
    class Navigation
    {
        private string type;
        private string modifier;
        private string name;
        private string args;
        private int start;
        private int end;

        public string Type { get => type; set => type = value; }
        public string Modifier { get => modifier; set => modifier = value; }
        public string Name { get => name; set => name = value; }
        public string Args { get => args; set => args = value; }
        public int Start { get => start; set => start = value; }
        public int End { get => end; set => end = value; }

        public Navigation(string type, string name, string args, int start)
        {
            this.type = type;
            this.name = name;
            this.args = args;
            this.start = start;
        }
    }
}
