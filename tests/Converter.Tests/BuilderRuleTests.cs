/*
 * Feeds short VBScript fragments through ConversionTests.Convert and checks single lines of the
 * returned C#. There is one test for each family of builder rules: loops and Select Case,
 * operators and literals, declaring variables per method, and comment placement. Most asserts use
 * Assert.Contains, which fixes the exact text of a line, leading spaces included, but not where
 * the line sits. Only the break checks and the comment test pin positions.
 */
using System.Linq;
using Xunit;

namespace Vallerel.Misc.VBS
{
    /// <summary>
    /// The rules the builders switch on, each script short enough to be shown whole in trial mode.
    /// </summary>
    public class BuilderRuleTests
    {
        /// <summary>
        /// Delegates to ConversionTests.Convert, which joins the inputs with CRLF and returns the
        /// output split into lines with trailing carriage returns removed.
        /// </summary>
        private static string[] Convert(params string[] vbs)
        {
            return ConversionTests.Convert(vbs);
        }

        [Fact]
        public void ConvertsLoopsAndSelect()
        {
            // Each VBScript loop form is expected to take a different C# shape: Do Until negates
            // its condition, a trailing Loop While becomes a do-while, and While ... WEnd written
            // on one line with colons becomes a plain while.
            string[] lines = Convert(
                "Do Until n > 3",
                "  n = n + 1",
                "Loop",
                "Do",
                "  n = n - 1",
                "Loop While n <> 0",
                "While n < 5 : n = n * 2 : WEnd",
                "For k = 5 To 1 Step -1",
                "  If k = 2 Then Exit For",
                "Next",
                "For Each oItem In oList",
                "Next",
                "Select Case n",
                "  Case 1, 2",
                "    s = \"low\"",
                "  Case Else",
                "    s = \"high\"",
                "End Select");

            Assert.Contains("while (!(n > 3))", lines);
            Assert.Contains("while(n != 0);", lines);
            Assert.Contains("while (n < 5)", lines);
            // Counting from 5 down to 1 with Step -1 flips the bound to k>=1 and the step to k--,
            // instead of the <= and += that a positive step gets.
            Assert.Contains("for (int k=5; k>=1; k--)", lines);
            Assert.Contains("    if (k == 2) break;", lines);
            Assert.Contains("foreach (var oItem in oList)", lines);
            Assert.Contains("switch (n)", lines);
            // Case 1, 2 keeps both values on one label, with the space after the comma dropped.
            Assert.Contains("    case 1,2:", lines);
            // Each case body here is one statement, so the case label sits at index i, its
            // statement at i+1 and the break at i+2.
            Assert.Equal("    break;", lines[System.Array.IndexOf(lines, "    case 1,2:") + 2]);
            Assert.Equal("    break;", lines[System.Array.IndexOf(lines, "    default:") + 2]);
        }

        [Fact]
        public void ConvertsOperatorsAndLiterals()
        {
            // Empty-string tests on plain variables, and Len(t) > 0, are expected as
            // String.IsNullOrEmpty checks, while a member such as oItem.name compared with ""
            // stays a plain comparison.
            string[] lines = Convert(
                "If Not (oItem Is Nothing) And s <> \"\" Or Len(t) > 0 Then x = 1",
                "If a Is Not b Then y = \"say \"\"hi\"\" \\ bye\" & Null",
                "If Not oItem Is Nothing Then x = 2",
                "If oItem.name <> \"\" Or oItem.label = \"\" Then x = 3",
                "z = True");

            // x is first assigned inside this if, so its declaration as int, taken from the
            // literal 1, lands there too, and the third line only assigns x.
            Assert.Contains("if ((oItem != null) && !String.IsNullOrEmpty(s) || !String.IsNullOrEmpty(t)) int x = 1;", lines);
            // y becomes object because its value joins a string with Null. Doubled quotes turn
            // into \", the backslash is doubled, & becomes + and Null becomes null.
            Assert.Contains("if (a != b) object y = \"say \\\"hi\\\" \\\\ bye\" + null;", lines);
            Assert.Contains("if (oItem != null) x = 2;", lines);
            // Member names take their registered capitals, here Name and Label.
            Assert.Contains("if (oItem.Name != \"\" || oItem.Label == \"\") x = 3;", lines);
            Assert.Contains("bool z = true;", lines);
        }

        [Fact]
        public void DeclaresEachVariableOncePerMethod()
        {
            // Variables from Dim are declared once at script level as object, so assigning a
            // inside Count adds no declaration. Names first assigned inside the method are
            // declared at that first assignment.
            string[] lines = Convert(
                "Dim a, b",
                "Function Count(nStart, oDevice)",
                "  a = 1",
                "  nTotal = nStart",
                "  nTotal = 2",
                "  sName = oDevice.name",
                "  Set oList = New Collection",
                "  If a Then Exit Function Else a = 2",
                "End Function",
                "Sub Other",
                "  nTotal = 3",
                "End Sub");

            Assert.Contains("object a,b;", lines);
            // The expected signature types nStart as int and oDevice as the device interface, and
            // a Function returns object.
            Assert.Contains("private object Count(int nStart, Plt.IComosDDevice oDevice)", lines);
            Assert.Contains("    a = 1;", lines);
            // This first assignment declares nTotal, typed like nStart; the next assignment must
            // not declare it again.
            Assert.Contains("    int nTotal = nStart;", lines);
            Assert.Contains("    nTotal = 2;", lines);
            Assert.Contains("    string sName = oDevice.Name;", lines);
            Assert.Contains("    var oList = new Collection;", lines);
            // Exit Function becomes return null, and the single-line Else moves to a line of its
            // own.
            Assert.Contains("    if (a) return null;", lines);
            Assert.Contains("    else a = 2;", lines);
            Assert.Contains("private void Other", lines);
            // Other is a separate method, so nTotal is declared there again even though Count
            // already declared it.
            Assert.Contains("    int nTotal = 3;", lines);
        }

        [Fact]
        public void KeepsCommentsWithTheirStatements()
        {
            string[] lines = Convert(
                "x = 1 ' one",
                "' before y",
                "'",
                "' | still before y",
                "",
                "y = 2",
                "' at the end");

            Assert.Equal(new[] { "// one", "int x = 1;", "// before y", "//", "//  \u007c still before y", "", "int y = 2;", "// at the end" },
                lines.Skip(9).Take(8));
        }
    }
}
