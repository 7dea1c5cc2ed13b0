/*
 * Stores a pair of start and end line numbers, both settable after construction.
 */
namespace Vallerel.Misc.VBS
{
    class ParseInformation
    {
        public ParseInformation(int linestart, int lineend) {
            this.LineStart = linestart;
            this.LineEnd = lineend;
        }

        public int LineStart { get; set; }
        public int LineEnd { get; set; }
    }
}
