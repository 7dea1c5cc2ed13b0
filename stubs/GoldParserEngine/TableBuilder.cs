// Stand-in for the GOLD parser engine (com.calitha.goldparser): builds the LALR(1) tables from the
// rules. The LR(0) states come first; the lookaheads of their kernel items are then spread from
// state to state until nothing changes. A reduce-reduce conflict throws; a shift-reduce conflict
// shifts.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace com.calitha.goldparser
{
    /// <summary>
    /// The Calitha engine has no counterpart to this builder, because its tables come ready-made
    /// from the compiled grammar file.
    /// </summary>
    internal class TableBuilder
    {
        private const int DotBits = 6;

        private readonly CGTReader reader;
        private readonly IList<Rule> rules;
        private readonly int width;
        private readonly List<Rule>[] rulesOf;
        private readonly bool[] nullable;
        private readonly ulong[][] first;
        private readonly List<int[]> kernels = new List<int[]>();
        private readonly Dictionary<string, int> stateOf = new Dictionary<string, int>();
        private readonly List<Dictionary<int, ulong[]>> lookaheads = new List<Dictionary<int, ulong[]>>();

        public TableBuilder(CGTReader reader, int symbolCount)
        {
            this.reader = reader;
            rules = reader.Rules;
            width = (symbolCount + 63) / 64;
            rulesOf = new List<Rule>[symbolCount];
            for (int i = 0; i < symbolCount; i++)
            {
                rulesOf[i] = new List<Rule>();
            }
            foreach (Rule rule in rules)
            {
                rulesOf[rule.Lhs.Id].Add(rule);
            }
            nullable = new bool[symbolCount];
            first = new ulong[symbolCount][];
            for (int i = 0; i < symbolCount; i++)
            {
                first[i] = new ulong[width];
            }
            ComputeFirst();
        }

        public void Build()
        {
            Rule augmented = rules[rules.Count - 1];
            int start = AddState(new[] { Item(augmented.Id, 0) });
            Set(lookaheads[start][Item(augmented.Id, 0)], reader.Eof.Id);
            for (int s = 0; s < kernels.Count; s++)
            {
                var gotos = new Dictionary<int, int>();
                foreach (var group in Closure0(kernels[s]).Where(i => Dot(i) < Length(i)).GroupBy(i => Next(i).Id))
                {
                    gotos[group.Key] = AddState(group.Select(i => i + 1).OrderBy(i => i).ToArray());
                }
                reader.Gotos.Add(gotos);
            }
            bool changed = true;
            while (changed)
            {
                changed = false;
                for (int s = 0; s < kernels.Count; s++)
                {
                    foreach (var entry in Closure1(s))
                    {
                        if (Dot(entry.Key) < Length(entry.Key))
                        {
                            int target = reader.Gotos[s][Next(entry.Key).Id];
                            changed |= Union(lookaheads[target][entry.Key + 1], entry.Value);
                        }
                    }
                }
            }
            for (int s = 0; s < kernels.Count; s++)
            {
                reader.Actions.Add(Actions(s));
            }
        }

        private Dictionary<int, int> Actions(int state)
        {
            var actions = new Dictionary<int, int>();
            var reductions = new Dictionary<int, Rule>();
            foreach (var entry in Closure1(state).Where(e => Dot(e.Key) == Length(e.Key)))
            {
                Rule rule = rules[entry.Key >> DotBits];
                for (int t = 0; t < width * 64; t++)
                {
                    if (!Has(entry.Value, t))
                    {
                        continue;
                    }
                    Rule other;
                    if (reductions.TryGetValue(t, out other) && other != rule)
                    {
                        throw new InvalidDataException(string.Format("Reduce-reduce conflict on {0} between {1} and {2}",
                            Terminal(t), other, rule));
                    }
                    reductions[t] = rule;
                    actions[t] = rule == rules[rules.Count - 1] ? CGTReader.Accept : -(rule.Id + 2);
                }
            }
            foreach (var shift in reader.Gotos[state])
            {
                if (reader.Symbols[shift.Key].IsTerminal)
                {
                    actions[shift.Key] = shift.Value;
                }
            }
            return actions;
        }

        private string Terminal(int id)
        {
            return reader.Symbols[id].ToString();
        }

        private int AddState(int[] kernel)
        {
            string key = string.Join(",", kernel);
            int state;
            if (!stateOf.TryGetValue(key, out state))
            {
                state = kernels.Count;
                stateOf[key] = state;
                kernels.Add(kernel);
                lookaheads.Add(kernel.ToDictionary(i => i, i => new ulong[width]));
            }
            return state;
        }

        private List<int> Closure0(int[] kernel)
        {
            var items = new List<int>(kernel);
            var seen = new HashSet<int>(kernel);
            for (int i = 0; i < items.Count; i++)
            {
                if (Dot(items[i]) < Length(items[i]) && !Next(items[i]).IsTerminal)
                {
                    foreach (Rule rule in rulesOf[Next(items[i]).Id])
                    {
                        if (seen.Add(Item(rule.Id, 0)))
                        {
                            items.Add(Item(rule.Id, 0));
                        }
                    }
                }
            }
            return items;
        }

        /// <summary>
        /// The state's items with their lookaheads, the kernel's as far as they are known.
        /// </summary>
        private Dictionary<int, ulong[]> Closure1(int state)
        {
            var items = new Dictionary<int, ulong[]>();
            var queue = new Queue<int>();
            foreach (var entry in lookaheads[state])
            {
                items[entry.Key] = (ulong[])entry.Value.Clone();
                queue.Enqueue(entry.Key);
            }
            while (queue.Count > 0)
            {
                int item = queue.Dequeue();
                if (Dot(item) == Length(item) || Next(item).IsTerminal)
                {
                    continue;
                }
                var follow = new ulong[width];
                if (FirstOfRest(item, follow))
                {
                    Union(follow, items[item]);
                }
                foreach (Rule rule in rulesOf[Next(item).Id])
                {
                    int added = Item(rule.Id, 0);
                    ulong[] set;
                    if (!items.TryGetValue(added, out set))
                    {
                        set = new ulong[width];
                        items[added] = set;
                        Union(set, follow);
                        queue.Enqueue(added);
                    }
                    else if (Union(set, follow))
                    {
                        queue.Enqueue(added);
                    }
                }
            }
            return items;
        }

        /// <summary>
        /// Adds FIRST of the symbols after the next one; true when they can all derive nothing.
        /// </summary>
        private bool FirstOfRest(int item, ulong[] set)
        {
            Symbol[] rhs = rules[item >> DotBits].Rhs;
            for (int i = Dot(item) + 1; i < rhs.Length; i++)
            {
                if (rhs[i].IsTerminal)
                {
                    Set(set, rhs[i].Id);
                    return false;
                }
                Union(set, first[rhs[i].Id]);
                if (!nullable[rhs[i].Id])
                {
                    return false;
                }
            }
            return true;
        }

        private void ComputeFirst()
        {
            bool changed = true;
            while (changed)
            {
                changed = false;
                foreach (Rule rule in rules)
                {
                    int lhs = rule.Lhs.Id;
                    bool all = true;
                    foreach (Symbol symbol in rule.Rhs)
                    {
                        if (symbol.IsTerminal)
                        {
                            if (!Has(first[lhs], symbol.Id))
                            {
                                Set(first[lhs], symbol.Id);
                                changed = true;
                            }
                            all = false;
                            break;
                        }
                        changed |= Union(first[lhs], first[symbol.Id]);
                        if (!nullable[symbol.Id])
                        {
                            all = false;
                            break;
                        }
                    }
                    if (all && !nullable[lhs])
                    {
                        nullable[lhs] = true;
                        changed = true;
                    }
                }
            }
        }

        private static int Item(int rule, int dot)
        {
            return (rule << DotBits) | dot;
        }

        private static int Dot(int item)
        {
            return item & ((1 << DotBits) - 1);
        }

        private int Length(int item)
        {
            return rules[item >> DotBits].Rhs.Length;
        }

        private Symbol Next(int item)
        {
            return rules[item >> DotBits].Rhs[Dot(item)];
        }

        private static bool Has(ulong[] set, int id)
        {
            return (set[id >> 6] & (1UL << (id & 63))) != 0;
        }

        private static void Set(ulong[] set, int id)
        {
            set[id >> 6] |= 1UL << (id & 63);
        }

        private static bool Union(ulong[] target, ulong[] source)
        {
            bool changed = false;
            for (int i = 0; i < target.Length; i++)
            {
                ulong merged = target[i] | source[i];
                if (merged != target[i])
                {
                    target[i] = merged;
                    changed = true;
                }
            }
            return changed;
        }
    }
}
