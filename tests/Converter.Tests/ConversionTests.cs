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
        private const string Header = "// Script Transformer";

        internal static string[] Convert(params string[] vbs)
        {
            string csharp = VBSTransformer.GetTransformer().GetCSharpCode(string.Join("\r\n", vbs));
            return csharp.Split('\n').Select(l => l.TrimEnd('\r')).ToArray();
        }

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
            int method = Array.IndexOf(lines, "private void SetLabel(Plt.IComosDDevice oDevice, string sName)");
            Assert.Equal("// Sets the label", lines[method - 1]);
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
            string[] lines = Convert(Example.Skip(3).Take(5).ToArray());

            Assert.Contains("if (String.IsNullOrEmpty(sName))", lines);
            Assert.Contains("    oDevice.Label = \"none\";", lines);
            Assert.DoesNotContain(lines, l => l.Contains("private"));

            lines = Convert("");
            Assert.Equal(Header, lines[0]);
            Assert.All(lines, l => Assert.True(l.Length == 0 || l.StartsWith("//"), l));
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
            string[] lines = Convert(Enumerable.Range(1, 40).Select(i => "nValue" + i + " = " + i).ToArray());

            Assert.Contains("// VBS Converter is not registered yet.", lines);
            string[] trimmed = lines.Where(l => Regex.IsMatch(l, @"^int nValue\d+ = \.\.\.; // \d+ character\(s\) removed$")).ToArray();
            string[] whole = lines.Where(l => Regex.IsMatch(l, @"^int nValue(\d+) = \1;$")).ToArray();
            Assert.Equal(40, trimmed.Length + whole.Length);
            Assert.InRange(whole.Length, 25, 26);
        }
    }
}
