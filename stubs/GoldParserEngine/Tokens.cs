// Stand-in for the GOLD parser engine (com.calitha.goldparser), which no registry serves here.
// Symbols, rules, locations and the tokens of the parse tree.
using System.Collections.Generic;

namespace com.calitha.goldparser
{
    public class Symbol
    {
        internal Symbol(int id, string name, bool terminal)
        {
            Id = id;
            Name = name;
            IsTerminal = terminal;
        }

        internal int Id { get; private set; }

        internal bool IsTerminal { get; private set; }

        public string Name { get; private set; }

        public override string ToString()
        {
            if (!IsTerminal)
            {
                return "<" + Name + ">";
            }
            foreach (char c in Name)
            {
                if (!char.IsLetterOrDigit(c))
                {
                    return "'" + Name + "'";
                }
            }
            return Name;
        }
    }

    public class Rule
    {
        internal Rule(int id, Symbol lhs, Symbol[] rhs)
        {
            Id = id;
            Lhs = lhs;
            Rhs = rhs;
        }

        internal int Id { get; private set; }

        internal Symbol[] Rhs { get; private set; }

        public Symbol Lhs { get; private set; }

        public override string ToString()
        {
            return Lhs + " ::= " + string.Join(" ", (object[])Rhs);
        }
    }

    /// <summary>
    /// The terminals a parser could have taken; ToString lists them separated by spaces.
    /// </summary>
    public class SymbolList : List<Symbol>
    {
        public override string ToString()
        {
            return string.Join(" ", this);
        }
    }

    /// <summary>
    /// Line (the number of '\n' before the position) and column (counted from 0 after the last
    /// '\n') of a position in the input.
    /// </summary>
    public class Location
    {
        internal Location(int lineNr, int columnNr)
        {
            LineNr = lineNr;
            ColumnNr = columnNr;
        }

        public int LineNr { get; private set; }

        public int ColumnNr { get; private set; }
    }

    public abstract class Token
    {
        public object UserObject { get; set; }
    }

    public class TerminalToken : Token
    {
        internal TerminalToken(Symbol symbol, string text, Location location)
        {
            Symbol = symbol;
            Text = text;
            Location = location;
        }

        public Symbol Symbol { get; private set; }

        public string Text { get; private set; }

        public Location Location { get; private set; }

        public override string ToString()
        {
            return Text;
        }
    }

    public class NonterminalToken : Token
    {
        internal NonterminalToken(Rule rule, Token[] tokens)
        {
            Rule = rule;
            Tokens = tokens;
        }

        public Symbol Symbol
        {
            get { return Rule.Lhs; }
        }

        public Rule Rule { get; private set; }

        public Token[] Tokens { get; private set; }
    }
}
