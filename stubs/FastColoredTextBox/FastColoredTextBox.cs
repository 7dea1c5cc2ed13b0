// Stand-in for the FastColoredTextBox editor control, which no registry serves here.
// A plain multi-line text box without highlighting: it holds the text, raises TextChangedDelayed
// shortly after the text stops changing, and Navigate brings a line into view with the caret on it.
using System;
using System.Windows.Forms;

namespace FastColoredTextBoxNS
{
    public enum HighlightingRangeType
    {
        VisibleRange
    }

    public enum Language
    {
        CSharp,
        VB
    }

    public class TextChangedEventArgs : EventArgs
    {
    }

    public class FastColoredTextBox : TextBox
    {
        private readonly Timer delay = new Timer { Interval = 100 };

        public FastColoredTextBox()
        {
            Multiline = true;
            AcceptsTab = true;
            WordWrap = false;
            ScrollBars = ScrollBars.Both;
            Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, 10f);
            delay.Tick += (sender, e) =>
            {
                delay.Stop();
                TextChangedDelayed?.Invoke(this, new TextChangedEventArgs());
            };
        }

        public char LeftBracket { get; set; }

        public char RightBracket { get; set; }

        public HighlightingRangeType HighlightingRangeType { get; set; }

        public Language Language { get; set; }

        public event EventHandler<TextChangedEventArgs> TextChangedDelayed;

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            delay.Stop();
            delay.Start();
        }

        /// <summary>
        /// Puts the caret at the start of the given line (counted from 1) and scrolls it into view.
        /// </summary>
        public void Navigate(int line)
        {
            int index = GetFirstCharIndexFromLine(Math.Max(0, line - 1));
            if (index < 0)
            {
                return;
            }
            Select(index, 0);
            ScrollToCaret();
            Focus();
        }
    }
}
