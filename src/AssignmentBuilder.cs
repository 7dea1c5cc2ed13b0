/*
 * Turns a VBScript assignment reduction into a C# assignment and, the first time a plain variable
 * is assigned, declares it with a guessed type. OnReductionBuilt captures the target name and the
 * right-hand text as the children are built. OnAfterTransformation then looks the name up in the
 * scope from Scope.GetScope(), registers it if absent and prefixes the LeftExpr text with the
 * type. GetVariableType guesses the type from the assigned value first and from a Hungarian-style
 * name prefix second.
 */
using com.calitha.goldparser;

namespace Vallerel.Misc.VBS
{

    class AssignmentBuilder : TemplateBuilder, IBuilder {

        private string _name = string.Empty;
        private string _assignment = string.Empty;

        /// <summary>
        /// Set only when this assignment registered the variable, and it marks that the LeftExpr
        /// output must carry a declaration.
        /// </summary>
        private Variable newdecl;

        protected override string GetTemplateString() {
                switch (_typestr) {
                    case "<AssignStmt> ::= <LeftExpr> = <Expr>":
                        return "@0 = @2;";
                    case "<AssignStmt> ::= Set <LeftExpr> = <Expr>":
                        return "@1 = @3;";
                    case "<AssignStmt> ::= Set <LeftExpr> = New <Expr>":
                        return "@1 = new @4;";
                }
                return string.Empty;
        }

        protected override void OnReductionBuilt(int index, string name) {
            if (string.Equals(name, "LeftExpr"))
            {
                // Targets with member access or indexing, such as "a.b" or "arr(1)", are not plain
                // variables, so no name is captured and no declaration follows.
                if (_data[index].Contains(".") || _data[index].Contains("(") || _data[index].Contains(")"))
                {
                    return;
                }
                _name = _data[index].Trim();
            }
            if (string.Equals(name, "Expr")) {
                _assignment = _data[index].Trim();
            }
        }

        protected override void OnAfterTransformation() {
            if (!string.IsNullOrEmpty(_name)) {
                Scope scope = Scope.GetScope();
                Variable variable = scope.GetVariable(_name);
                if (variable == null) {
                    // For example, "x = 5" with an unknown x registers x as int, and the loop
                    // below rewrites the LeftExpr text to "int x", giving "int x = 5;".
                    variable = scope.RegisterVariable(_name, GetVariableType(_name, _assignment));
                    this.newdecl = variable;
                }
            }
           
            // Walks the reduction's tokens by position because _data uses the same indices, and
            // only the LeftExpr slot gets the type prefix.
            for (int i = 0; i < _reduction.Tokens.Length; i++) {
                Token token = _reduction.Tokens[i];
                if (token is NonterminalToken)
                {
                    if (string.Equals(((NonterminalToken)token).Symbol.Name, "LeftExpr")) {
                        if (newdecl != null)
                        {
                            _data[i] = newdecl.Type + " " + _data[i];
                        }
                    }
                }
            }
        }

        private string GetVariableType(string name, string assignment)
        { 
            string type = string.Empty;
            // analyse assignment
            int val;
            // The checks run in order and the first match wins: an integer literal first, then
            // case-sensitive suffixes of the right-hand text.
            if (int.TryParse(assignment, out val)) {
                type = "int";
            }
            else if (assignment.EndsWith("null"))
            {
                type = "object";
            }
            else if (assignment.EndsWith("SystemUID()"))
            {
                type = "string";
            }
            else if (assignment.EndsWith("Count()"))
            {
                type = "int";
            }
            else if (assignment.EndsWith("true"))
            {
                type = "bool";
            }
            else if (assignment.EndsWith("false"))
            {
                type = "bool";
            }
            else if (assignment.EndsWith("\""))
            {
                type = "string";
            }

            // if still not defined, analyse name
            if (string.IsNullOrEmpty(type)) {
                if (CheckHungarianNotation(name, "n")) {
                    return "int";
                } else if (CheckHungarianNotation(name, "i")) {
                    return "int";
                } else if (CheckHungarianNotation(name, "str")) {
                    return "string";
                } else if (CheckHungarianNotation(name, "s")) {
                    return "string";
                } else if (CheckHungarianNotation(name, "b")) {
                    return "bool";
                }
                return "var";
            }
            return type;
        }

        /// <summary>
        /// True only when the name is longer than the prefix and the next character is an uppercase
        /// ASCII letter: "nCount" matches "n", while "name" and "n" alone do not.
        /// </summary>
        private bool CheckHungarianNotation(string name, string prefix) { 
            if( name.StartsWith(prefix) && name.Length > prefix.Length ) {
                char character = name[prefix.Length];
                if( character >= 'A' && character <= 'Z' ) {
                    return true;
                }
            }
            return false;
        }
    }
}
