/*
 * Holds a translated variable's name, its type and an optional modifier, which defaults to empty.
 */
namespace Vallerel.Misc.VBS
{
    class Variable
    {
        public string Type;
        public string Name;
        public string Modifier;

        public Variable(string name, string type, string modifier = "")
        {
            this.Name = name;
            this.Type = type;
            this.Modifier = modifier;
        }
    }
}
