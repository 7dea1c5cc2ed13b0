// Stand-in for the GOLD parser engine (com.calitha.goldparser), which no registry serves here.
// Reads terminals case-insensitively by longest match (a literal beats a pattern of the same
// length), skips white space, reads a line comment to the end of its line, and runs the LALR(1)
// tables of its CGTReader.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace com.calitha.goldparser
{
    public class LALRParser
    {
        /// <summary>
        /// Holds only Always here, and the StoreTokens property is never read: children are always
        /// kept in each NonterminalToken. The Calitha engine's mode also has NoUserObject and
        /// Never.
        /// </summary>
        public enum StoreTokensMode
        {
            Always
        }

        private readonly CGTReader tables;
        private string input;
        private int position;
        private int counted;
        private int line;
        private int lineStart;

        internal LALRParser(CGTReader tables)
        {
            this.tables = tables;
        }

        /// <summary>
        /// When true, a rule whose right side is a single nonterminal hands that child on instead
        /// of making a new token.
        /// </summary>
        public bool TrimReductions { get; set; }

        public StoreTokensMode StoreTokens { get; set; }

        public event TokenReadHandler OnTokenRead;

        public event CommentReadHandler OnCommentRead;

        public event ReduceHandler OnReduce;

        public event AcceptHandler OnAccept;

        public event ParseErrorHandler OnParseError;

        /// <summary>
        /// Returns the root of the parse tree, or null after a syntax error.
        /// </summary>
        public NonterminalToken Parse(string text)
        {
            input = text ?? string.Empty;
            position = 0;
            counted = 0;
            line = 0;
            lineStart = 0;
            var states = new Stack<int>();
            var tokens = new Stack<Token>();
            states.Push(0);
            TerminalToken lookahead = NextToken();
            while (true)
            {
                int action;
                // Input that matches no terminal ends the parse through OnParseError, because
                // there is no OnTokenError event here as the Calitha engine has. Parsing always
                // stops at the first error, with no way to continue.
                if (lookahead.Symbol == tables.Error || !tables.Actions[states.Peek()].TryGetValue(lookahead.Symbol.Id, out action))
                {
                    ReportError(states.Peek(), lookahead);
                    return null;
                }
                if (action >= 0)
                {
                    states.Push(action);
                    tokens.Push(lookahead);
                    lookahead = NextToken();
                }
                else if (action == CGTReader.Accept)
                {
                    var root = (NonterminalToken)tokens.Peek();
                    OnAccept?.Invoke(this, new AcceptEventArgs());
                    return root;
                }
                else
                {
                    Rule rule = tables.Rules[-action - 2];
                    var children = new Token[rule.Rhs.Length];
                    for (int i = children.Length - 1; i >= 0; i--)
                    {
                        states.Pop();
                        children[i] = tokens.Pop();
                    }
                    Token reduced;
                    if (TrimReductions && children.Length == 1 && children[0] is NonterminalToken)
                    {
                        reduced = children[0];
                    }
                    else
                    {
                        var token = new NonterminalToken(rule, children);
                        OnReduce?.Invoke(this, new ReduceEventArgs(token));
                        reduced = token;
                    }
                    states.Push(tables.Gotos[states.Peek()][rule.Lhs.Id]);
                    tokens.Push(reduced);
                }
            }
        }

        private void ReportError(int state, TerminalToken unexpected)
        {
            var expected = new SymbolList();
            expected.AddRange(tables.Actions[state].Keys.OrderBy(id => id).Select(id => tables.Symbols[id]));
            OnParseError?.Invoke(this, new ParseErrorEventArgs(unexpected, expected));
        }

        /// <summary>
        /// The next terminal after white space and comments; EOF at the end of the input, and a
        /// one-character Error token where no terminal matches.
        /// </summary>
        private TerminalToken NextToken()
        {
            while (true)
            {
                if (position >= input.Length)
                {
                    return Read(tables.Eof, position, 0, "(EOF)");
                }
                string marker = tables.CommentLine;
                if (!string.IsNullOrEmpty(marker) && string.Compare(input, position, marker, 0, marker.Length, StringComparison.OrdinalIgnoreCase) == 0)
                {
                    int end = input.IndexOf('\n', position);
                    if (end < 0)
                    {
                        end = input.Length;
                    }
                    var comment = new TerminalToken(new Symbol(-1, "Comment Line", true), input.Substring(position, end - position), LocationOf(position));
                    string content = input.Substring(position + marker.Length, end - position - marker.Length).Trim();
                    position = end;
                    OnCommentRead?.Invoke(this, new CommentReadEventArgs(comment, content));
                    continue;
                }
                Symbol best = null;
                int length = 0;
                foreach (var pattern in tables.Patterns)
                {
                    Match match = pattern.Value.Match(input, position);
                    if (match.Success && match.Length > length)
                    {
                        best = pattern.Key;
                        length = match.Length;
                    }
                }
                foreach (Symbol literal in tables.Literals)
                {
                    if (literal.Name.Length >= length && string.Compare(input, position, literal.Name, 0, literal.Name.Length, StringComparison.OrdinalIgnoreCase) == 0
                        && position + literal.Name.Length <= input.Length)
                    {
                        best = literal;
                        length = literal.Name.Length;
                    }
                }
                if (best == null)
                {
                    return Read(tables.Error, position, 1, input.Substring(position, 1));
                }
                if (best == tables.Whitespace)
                {
                    position += length;
                    continue;
                }
                string text = input.Substring(position, length);
                return Read(best, position, length, text);
            }
        }

        private TerminalToken Read(Symbol symbol, int start, int length, string text)
        {
            var token = new TerminalToken(symbol, text, LocationOf(start));
            position = start + length;
            OnTokenRead?.Invoke(this, new TokenReadEventArgs(token));
            return token;
        }

        /// <summary>
        /// Positions are asked for in increasing order, so the count goes on from the last one.
        /// </summary>
        private Location LocationOf(int index)
        {
            for (; counted < index; counted++)
            {
                if (input[counted] == '\n')
                {
                    line++;
                    lineStart = counted + 1;
                }
            }
            return new Location(line, index - lineStart);
        }
    }
}
