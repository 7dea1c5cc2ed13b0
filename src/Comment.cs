/*
 * Holds one source comment's text with the line and column it belongs to. The values are fixed at
 * construction, and the column defaults to 0.
 */
namespace Vallerel.Misc.VBS
{
    class Comment
    {
        private int line;
        private int column;
        private string text;

        public Comment(string text, int line, int column = 0)
        {
            this.text = text;
            this.line = line;
            this.column = column;
        }

        public int Line
        {
            get
            {
                return this.line;
            }
        }

        public int Column
        {
            get
            {
                return this.column;
            }
        }

        public string Text {
            get
            {
                return this.text;
            }
        }
    }
}
