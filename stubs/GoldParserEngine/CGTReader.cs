// Stand-in for the GOLD parser engine (com.calitha.goldparser), which no registry serves here.
// The grammar table is plain text, read here, and the reader builds the LALR(1) tables itself:
//   ! a comment line
//   "Start Symbol" = <Program>          parameters; "Comment Line" names the line-comment marker
//   ID = [A-Za-z][A-Za-z0-9_]*           a terminal defined by a regular expression;
//                                        the terminal named Whitespace is skipped
//   <A> ::= <B> Keyword '('             a rule; further alternatives on lines that start with |
// Any other symbol on a right side is a literal terminal (a keyword or an operator).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace com.calitha.goldparser
{
    public class CGTReader
    {
        internal const int Accept = -1;

        private readonly List<Symbol> symbols = new List<Symbol>();
        private readonly Dictionary<string, Symbol> nonterminals = new Dictionary<string, Symbol>();
        private readonly Dictionary<string, Symbol> literals = new Dictionary<string, Symbol>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, Symbol> patternNames = new Dictionary<string, Symbol>();
        private readonly List<Rule> rules = new List<Rule>();

        internal List<KeyValuePair<Symbol, Regex>> Patterns { get; } = new List<KeyValuePair<Symbol, Regex>>();
        internal IEnumerable<Symbol> Literals
        {
            get { return literals.Values; }
        }
        internal Symbol Eof { get; private set; }
        internal Symbol Error { get; private set; }
        internal Symbol Whitespace { get; private set; }
        internal string CommentLine { get; private set; }
        internal List<Dictionary<int, int>> Actions { get; } = new List<Dictionary<int, int>>();
        internal List<Dictionary<int, int>> Gotos { get; } = new List<Dictionary<int, int>>();
        internal IList<Symbol> Symbols
        {
            get { return symbols; }
        }
        internal IList<Rule> Rules
        {
            get { return rules; }
        }

        /// <summary>
        /// Takes the grammar as source text and builds the parse tables during construction. The
        /// Calitha engine's reader instead loads a compiled binary table made by GOLD Builder, so
        /// it never sees rules and builds nothing. Here a grammar with no start symbol, or a
        /// nonterminal with no rules, throws InvalidDataException from the constructor.
        /// </summary>
        public CGTReader(Stream stream)
        {
            if (stream == null)
            {
                throw new ArgumentNullException("stream");
            }
            Eof = AddSymbol("EOF", true);
            Error = AddSymbol("Error", true);
            string start;
            using (var reader = new StreamReader(stream))
            {
                start = Read(reader);
            }
            if (start == null || !nonterminals.ContainsKey(start))
            {
                throw new InvalidDataException("The grammar names no start symbol that has rules: " + start);
            }
            foreach (Symbol nonterminal in nonterminals.Values)
            {
                if (!rules.Any(r => r.Lhs == nonterminal))
                {
                    throw new InvalidDataException("The grammar has no rule for " + nonterminal);
                }
            }
            Symbol augmented = AddSymbol(start + "'", false);
            rules.Add(new Rule(rules.Count, augmented, new[] { nonterminals[start] }));
            new TableBuilder(this, symbols.Count).Build();
        }

        public LALRParser CreateNewParser()
        {
            return new LALRParser(this);
        }

        private Symbol AddSymbol(string name, bool terminal)
        {
            var symbol = new Symbol(symbols.Count, name, terminal);
            symbols.Add(symbol);
            return symbol;
        }

        /// <summary>
        /// Reads parameters and terminal definitions at once, and the rules once all terminals are
        /// known. Returns the name of the start symbol.
        /// </summary>
        private string Read(StreamReader reader)
        {
            string start = null;
            string lhs = null;
            var pending = new List<KeyValuePair<string, string>>();
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                line = line.Trim();
                if (line.Length == 0 || line.StartsWith("!"))
                {
                    continue;
                }
                if (line.StartsWith("<"))
                {
                    int p = line.IndexOf("::=", StringComparison.Ordinal);
                    if (p < 0)
                    {
                        throw new InvalidDataException("A rule without '::=': " + line);
                    }
                    lhs = NonterminalName(line.Substring(0, p).Trim());
                    pending.Add(new KeyValuePair<string, string>(lhs, line.Substring(p + 3)));
                }
                else if (line.StartsWith("|"))
                {
                    if (lhs == null)
                    {
                        throw new InvalidDataException("An alternative without a rule: " + line);
                    }
                    pending.Add(new KeyValuePair<string, string>(lhs, line.Substring(1)));
                }
                else
                {
                    int p = line.IndexOf('=');
                    if (p < 0)
                    {
                        throw new InvalidDataException("A line that is neither a rule nor a definition: " + line);
                    }
                    string name = line.Substring(0, p).Trim();
                    string value = line.Substring(p + 1).Trim();
                    // The only parameters read are the start symbol and the line-comment marker.
                    // Any other quoted name on a definition line becomes a terminal pattern.
                    if (name == "\"Start Symbol\"")
                    {
                        start = NonterminalName(value);
                    }
                    else if (name == "\"Comment Line\"")
                    {
                        CommentLine = value;
                    }
                    else
                    {
                        Symbol terminal = AddSymbol(name, true);
                        patternNames[name] = terminal;
                        var regex = new Regex(@"\G(?:" + value + ")", RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
                        if (name == "Whitespace")
                        {
                            Whitespace = terminal;
                        }
                        Patterns.Add(new KeyValuePair<Symbol, Regex>(terminal, regex));
                    }
                }
            }
            foreach (var rule in pending)
            {
                string[] parts = rule.Value.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                rules.Add(new Rule(rules.Count, GetNonterminal(rule.Key), parts.Select(GetSymbol).ToArray()));
            }
            return start;
        }

        private static string NonterminalName(string text)
        {
            if (!Regex.IsMatch(text, @"^<[A-Za-z][\w ]*>$"))
            {
                throw new InvalidDataException("Not a nonterminal: " + text);
            }
            return text.Substring(1, text.Length - 2);
        }

        private Symbol GetNonterminal(string name)
        {
            Symbol symbol;
            if (!nonterminals.TryGetValue(name, out symbol))
            {
                symbol = AddSymbol(name, false);
                nonterminals[name] = symbol;
            }
            return symbol;
        }

        private Symbol GetSymbol(string text)
        {
            if (text.Length > 2 && text.StartsWith("<") && text.EndsWith(">") && Regex.IsMatch(text, @"^<[A-Za-z]"))
            {
                return GetNonterminal(NonterminalName(text));
            }
            if (text.Length > 2 && text.StartsWith("'") && text.EndsWith("'"))
            {
                text = text.Substring(1, text.Length - 2);
            }
            else if (patternNames.ContainsKey(text))
            {
                return patternNames[text];
            }
            Symbol literal;
            if (!literals.TryGetValue(text, out literal))
            {
                literal = AddSymbol(text, true);
                literals[text] = literal;
            }
            return literal;
        }
    }
}
