/*
 * Drives VBSTransformer.GetCSharpCode end to end: Convert joins VBScript lines with CRLF, and the
 * single C# string that comes back is split into lines for line-by-line asserts. The tests cover a
 * full method with its leading comment, a selection without a method, an empty input, a script
 * that must parse cleanly, a syntax error report, and the trial-mode limit on shown output. The
 * assembly attribute stops tests anywhere in this assembly from running in parallel, because tests
 * share static state such as Settings.Default and Scope.GetScope().
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Vallerel.Misc.VBS
{
    /// <summary>
    /// Convert and Convert Selection as MainWindow runs them, unregistered.
    /// </summary>
    public class ConversionTests
    {
        /// <summary>
        /// Every conversion, even of an empty script, is expected to begin with this line.
        /// </summary>
        private const string Header = "// Script Transformer";

        /// <summary>
        /// Internal so that BuilderRuleTests can reuse it. Splitting on '\n' and then trimming '\r'
        /// gives the same lines whether the output ends lines with LF or CRLF.
        /// </summary>
        internal static string[] Convert(params string[] vbs)
        {
            string csharp = VBSTransformer.GetTransformer().GetCSharpCode(string.Join("\r\n", vbs));
            return csharp.Split('\n').Select(l => l.TrimEnd('\r')).ToArray();
        }

        /// <summary>
        /// A complete Sub with a comment in front of it. The selection test reuses its If block
        /// without the Sub around it.
        /// </summary>
        private static readonly string[] Example =
        {
            "' Sets the label",
            "Sub SetLabel(oDevice, sName)",
            "    nCount = 0",
            "    If sName = \"\" Then",
            "        oDevice.label = \"none\"",
            "    Else",
            "        oDevice.label = sName",
            "    End If",
            "    For i = 1 To 10 Step 2",
            "        nCount = nCount + i",
            "    Next",
            "    MsgBox oDevice.fullname, 0",
            "End Sub",
        };

        [Fact]
        public void ConvertsAScript()
        {
            string[] lines = Convert(Example);

            Assert.Equal(Header, lines[0]);
            // The expected signature types oDevice as the device interface and sName as string.
            int method = Array.IndexOf(lines, "private void SetLabel(Plt.IComosDDevice oDevice, string sName)");
            // The comment written before the Sub must land directly above the method signature.
            Assert.Equal("// Sets the label", lines[method - 1]);
            // The 16 lines after the signature are the body: sName = "" becomes
            // String.IsNullOrEmpty, Step 2 becomes i+=2, and in the MsgBox call fullname becomes
            // FullName().
            Assert.Equal(new[]
            {
                "{",
                "    int nCount = 0;",
                "    if (String.IsNullOrEmpty(sName))",
                "    {",
                "        oDevice.Label = \"none\";",
                "    }",
                "    else",
                "    {",
                "        oDevice.Label = sName;",
                "    }",
                "    for (int i=1; i<=10; i+=2)",
                "    {",
                "        nCount = nCount + i;",
                "    }",
                "    MsgBox(oDevice.FullName() , 0);",
                "}",
            }, lines.Skip(method + 1).Take(16));
        }

        [Fact]
        public void ConvertsASelectionAndAnEmptySelection()
        {
            // Skip(3).Take(5) takes only the If ... End If block, so the statements are converted
            // but no private method is produced.
            string[] lines = Convert(Example.Skip(3).Take(5).ToArray());

            Assert.Contains("if (String.IsNullOrEmpty(sName))", lines);
            Assert.Contains("    oDevice.Label = \"none\";", lines);
            Assert.DoesNotContain(lines, l => l.Contains("private"));

            // An empty script still yields the header line, and every other line must be blank or
            // a comment.
            lines = Convert("");
            Assert.Equal(Header, lines[0]);
            Assert.All(lines, l => Assert.True(l.Length == 0 || l.StartsWith("//"), l));
        }

        [Fact]
        public void ParsesEveryConstructOfTheScripts()
        {
            // Packs every construct the grammar must accept into one script. The test passes when
            // no syntax-error notice appears and Main is emitted; the rest of the translation is
            // not checked.
            string[] lines = Convert(
                "Option Explicit",
                "On Error Resume Next",
                "Const MAX = 10, NAME = \"x\"",
                "Dim a, b, arr(5)",
                "ReDim Preserve arr(20)",
                "Function GetName(ByVal oDevice, ByRef sText)",
                "  GetName = oDevice.Spec(\"A\").Value & \"\"\"\" & -a ^ 2 \\ 3 Mod 2 * 1.5 / 4",
                "  If Not a Is Nothing Or b Is Not Empty Then Exit Function Else a = Null",
                "End Function",
                "Sub Main",
                "  Set o = New Collection",
                "  oDevice.Spec(\"A\").Value = 5",
                "  Call DoIt(a, b) : DoIt a, b : DoIt(a) : DoIt() : DoIt : oDevice.Spec(1).Update",
                "  For Each x In o : If x >= 1 Then Exit For",
                "  Next",
                "  For i = 1 To 3 : Next",
                "  Do While a < 1 : Exit Do : Loop",
                "  Do : Loop Until a <= 0 Or a => 1 And a =< 2 And a <> 3 And a > 4",
                "  While True : WEnd",
                "  Select Case a : Case 1, 2 : b = False : Case Else : End Select",
                "  If a = 1 Then",
                "  ElseIf a = 2 Then b = 1",
                "  ElseIf a = 3 Then",
                "  Else",
                "  End If",
                "  On Error GoTo 0",
                "End Sub",
                "Private Sub Other() Exit Sub End Sub");

            Assert.DoesNotContain(lines, l => l.StartsWith("// Because of"));
            Assert.Contains(lines, l => l.StartsWith("private void Main"));
        }

        [Fact]
        public void ReportsASyntaxError()
        {
            string[] lines = Convert("x = 1", "y = )");

            Assert.Contains("// Because of a syntax error the code could not be transformed", lines);
            Assert.Contains(lines, l => l.StartsWith("Syntax error in line 1 col 5, found: ), expected: ") && l.Contains("StringLiteral"));
        }

        [Fact]
        public void TrimsAssignmentsOutsideTheTrialWindow()
        {
            // Forty one-line assignments are more than trial mode shows in full. A trimmed line
            // keeps its declaration but replaces the value with ... and a count of the removed
            // characters.
            string[] lines = Convert(Enumerable.Range(1, 40).Select(i => "nValue" + i + " = " + i).ToArray());

            Assert.Contains("// VBS Converter is not registered yet.", lines);
            string[] trimmed = lines.Where(l => Regex.IsMatch(l, @"^int nValue\d+ = \.\.\.; // \d+ character\(s\) removed$")).ToArray();
            string[] whole = lines.Where(l => Regex.IsMatch(l, @"^int nValue(\d+) = \1;$")).ToArray();
            // The trimmed and whole forms together must account for all 40 assignments.
            Assert.Equal(40, trimmed.Length + whole.Length);
            // The test accepts 25 or 26 whole assignments rather than one exact number.
            Assert.InRange(whole.Length, 25, 26);
        }
    }
}
