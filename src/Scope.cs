/*
 * Tracks variables per nesting level for the translation in one shared instance. Level 0 always
 * exists after construction or Clear; Push adds a dictionary for a new level and Pop removes the
 * innermost one, so each Push must be matched by exactly one Pop. Lookups search from the
 * innermost level outwards, and names are stored lowercased so they resolve case-insensitively.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Vallerel.Misc.VBS
{
    class Scope
    {
        /// <summary>
        /// Index of the innermost dictionary, kept equal to the list count minus one by Push, Pop
        /// and Clear.
        /// </summary>
        private int level;

        private IList<IDictionary<string, Variable>> variables;

        private static Scope scope;

        public static Scope GetScope()
        {
            if( scope == null )
            {
                scope = new Scope();
            }
            return scope;
        }

        private Scope()
        {
            variables = new List<IDictionary<string, Variable>>();
            variables.Add(new Dictionary<string, Variable>());            
        }

        /// <summary>
        /// Resets to a single empty level 0 and drops every registered variable.
        /// </summary>
        public void Clear()
        {
            variables.Clear();
            level = 0;
            variables.Add(new Dictionary<string, Variable>());
        }

        /// <summary>
        /// A non-empty name is registered with type object in the new level, so it is visible only
        /// until the matching Pop.
        /// </summary>
        public void Push(string name = "")
        {
            level++;
            variables.Add( new Dictionary<string, Variable>() );

            if(!string.IsNullOrEmpty(name))
            {
                RegisterVariable(name, "object");
            }
        }

        /// <summary>
        /// Pop must never be called more often than Push; at level 0 it removes the global
        /// dictionary and sets the level to -1.
        /// </summary>
        public void Pop()
        {
            variables.RemoveAt(level);
            level--;
        }

        /// <summary>
        /// Returns an existing variable from any visible level without changing its type, so a
        /// later registration of the same name keeps the first type. Otherwise the variable is
        /// added to the innermost level. Blank names and the listed keywords return null.
        /// </summary>
        public Variable RegisterVariable(string name, string type)
        {
            if (string.IsNullOrWhiteSpace(name)) return null;
            if (IsKeyWord(name)) return null;

            var variable = GetVariable(name);
            if (variable == null)
            {
                variable = new Variable(name, type);
                variables[level][name.ToLower()] = variable;
            }
            return variable;
        }

        public Variable GetVariable(string name)
        {
            Variable found;
            for (int depth = level; depth >= 0; depth--)
            {
                if (variables[depth].TryGetValue(name.ToLower(), out found))
                {
                    return found;
                }
            }
            return null;
        }

        /// <summary>
        /// Exact, case-sensitive comparison, so "If" or "TRUE" are not treated as keywords.
        /// </summary>
        private bool IsKeyWord(string name)
        {
            if (string.Equals(name, "if")) return true;
            if (string.Equals(name, "null")) return true;
            if (string.Equals(name, "true")) return true;
            if (string.Equals(name, "false")) return true;
            if (string.Equals(name, "for")) return true;
            if (string.Equals(name, "while")) return true;
            if (string.Equals(name, "loop")) return true;
            if (string.Equals(name, "return")) return true;
            return false;
        }
    }
}
