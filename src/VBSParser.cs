/*
 * Wraps a GOLD LALR parser built from an embedded compiled grammar and turns VBScript text into a
 * token tree. LoadGrammar must run before Parse, because Parse creates its parser from the reader
 * that LoadGrammar sets. During Parse, event handlers count tokens and reductions, tag each token
 * with a line number and queue comments in CommentQueue. They also record either acceptance or an
 * error message, which GetRoot and GetErrorMsg then expose.
 */
namespace Vallerel.Misc.VBS
{
    using com.calitha.goldparser;
    using System.IO;
    using System.Reflection;

    class VBSParser
    {
        private string _failuremsg;
        private bool _accepted;
        private NonterminalToken _root;
        private int _lastline;
        private int _tokens;
        private int _reductions;

        private CGTReader _reader;

        public int Tokens
        {
            get
            {
                return _tokens;
            }
        }

        public int Reductions
        {
            get
            {
                return _reductions;
            }
        }

        public VBSParser()
        {
        }

        public void LoadGrammar()
        {
            Assembly asm = Assembly.GetExecutingAssembly();
            string resource = "Vallerel.Misc.VBS.Grammar.cgt";
            using (Stream stream = asm.GetManifestResourceStream(resource))
            {
               _reader = new CGTReader(stream);
            }            
        }

        public bool Parse(string vbcode)
        {
            LALRParser parser = _reader.CreateNewParser();
            _accepted = false;

            parser.OnAccept += Parser_OnAccept;
            parser.OnParseError += Parser_OnParseError;
            parser.OnCommentRead += Parser_OnCommentRead;
            parser.OnTokenRead += Parser_OnTokenRead;
            parser.OnReduce += Parser_OnReduce;

            // Keeping reductions that have a single child preserves chains such as a NotExpr over
            // a CompareExpr, which ExpressionBuilder inspects.
            parser.TrimReductions = false;
            parser.StoreTokens = LALRParser.StoreTokensMode.Always;
            // Empties comments left from an earlier parse before new ones are queued.
            CommentQueue.GetCommentQueue().Clear();
            _tokens = 0;
            _reductions = 0;

            // The events fire inside this call, so _accepted and the counters are final when it
            // returns.
            _root = parser.Parse(vbcode);
            return _accepted;
        }

        private void Parser_OnReduce(LALRParser parser, ReduceEventArgs args)
        {
            // A reduction is tagged with one less than the line of the most recently read
            // terminal.
            args.Token.UserObject = _lastline - 1;
            _reductions++;
        }

        private void Parser_OnTokenRead(LALRParser parser, TokenReadEventArgs args)
        {
            TerminalToken token = args.Token;
            _tokens++;
            _lastline = args.Token.Location.LineNr;
            token.UserObject = token.Location.LineNr;
        }

        private void Parser_OnCommentRead(LALRParser parser, CommentReadEventArgs args)
        {
            Location location = args.Token.Location;
            if (!string.IsNullOrEmpty(args.Content))
            {
                CommentQueue.GetCommentQueue().Enqueue(args.Content, location.LineNr + (location.ColumnNr > 1 ? 0 : 1), location.ColumnNr + 1);
            }
        }

        private void Parser_OnParseError(LALRParser parser, ParseErrorEventArgs args)
        {
            TerminalToken unexpectedToken = args.UnexpectedToken;
            Location location = unexpectedToken.Location;
            _failuremsg = string.Format(
                "Syntax error in line {0} col {1}, found: {2}, expected: {3}",
                location.LineNr,
                location.ColumnNr,
                unexpectedToken.Text,
                args.ExpectedTokens.ToString()
            );
        }

        private void Parser_OnAccept(LALRParser parser, AcceptEventArgs args)
        {
            _accepted = true;
        }

        public string GetErrorMsg()
        {
            return _failuremsg;
        }

        public NonterminalToken GetRoot()
        {
            return _root;
        }
    }
}
