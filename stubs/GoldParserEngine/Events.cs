// Stand-in for the GOLD parser engine (com.calitha.goldparser): the parser's events.
using System;

namespace com.calitha.goldparser
{
    public delegate void TokenReadHandler(LALRParser parser, TokenReadEventArgs args);

    public delegate void CommentReadHandler(LALRParser parser, CommentReadEventArgs args);

    public delegate void ReduceHandler(LALRParser parser, ReduceEventArgs args);

    public delegate void AcceptHandler(LALRParser parser, AcceptEventArgs args);

    public delegate void ParseErrorHandler(LALRParser parser, ParseErrorEventArgs args);

    public class TokenReadEventArgs : EventArgs
    {
        internal TokenReadEventArgs(TerminalToken token)
        {
            Token = token;
        }

        public TerminalToken Token { get; private set; }
    }

    public class CommentReadEventArgs : EventArgs
    {
        internal CommentReadEventArgs(TerminalToken token, string content)
        {
            Token = token;
            Content = content;
        }

        public TerminalToken Token { get; private set; }

        /// <summary>
        /// The comment's text after the marker, without surrounding white space.
        /// </summary>
        public string Content { get; private set; }
    }

    public class ReduceEventArgs : EventArgs
    {
        internal ReduceEventArgs(NonterminalToken token)
        {
            Token = token;
        }

        public NonterminalToken Token { get; private set; }
    }

    /// <summary>
    /// Carries no token here. In the Calitha engine, the accept arguments give the root
    /// NonterminalToken.
    /// </summary>
    public class AcceptEventArgs : EventArgs
    {
    }

    public class ParseErrorEventArgs : EventArgs
    {
        internal ParseErrorEventArgs(TerminalToken unexpectedToken, SymbolList expectedTokens)
        {
            UnexpectedToken = unexpectedToken;
            ExpectedTokens = expectedTokens;
        }

        public TerminalToken UnexpectedToken { get; private set; }

        public SymbolList ExpectedTokens { get; private set; }
    }
}
