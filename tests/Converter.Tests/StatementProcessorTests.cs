/*
 * ProcessStatement respells members and identifiers in a single C# statement. It leaves string
 * literals untouched, including their escaped quotes and backslashes.
 */
using Xunit;

namespace Vallerel.Misc.VBS
{
    public class StatementProcessorTests
    {
        private static string Process(string statement)
        {
            return StatementProcessor.GetProcessor().ProcessStatement(statement);
        }

        [Fact]
        public void SpellsMembersAsRegistered()
        {
            // Known members take their registered spelling whatever their case, and fullname also
            // gains () unless arguments already follow it.
            Assert.Equal("x = oDevice.FullName() + oDevice.Label;", Process("x = oDevice.fullname + oDevice.LABEL;"));
            Assert.Equal("oDevice.FullName(1).Label", Process("oDevice.fullname(1).label"));
            Assert.Equal("MsgBox(\"oDevice.fullname \\\" oDevice.label\", oDevice.Label)", Process("MsgBox(\"oDevice.fullname \\\" oDevice.label\", oDevice.label)"));
            Assert.Equal("x = \"C:\\\\\" + oDevice.FullName()", Process("x = \"C:\\\\\" + oDevice.fullname"));
            Assert.Equal("MsgBox(oDevice.Label,start-oDevice.Label)", Process("MsgBox(oDevice.label,start-oDevice.label)"));
        }

        [Fact]
        public void SpellsIdentifiersAsTheScopesVariable()
        {
            Scope scope = Scope.GetScope();
            scope.Clear();
            scope.RegisterVariable("nCount", "int");
            scope.Push("Main");
            try
            {
                // With nCount registered and Main pushed, NCOUNT and ncount both become nCount and
                // MAIN becomes Main. The ncount after the dot stays as written. Clear in the
                // finally block stops the scope state from reaching other tests.
                Assert.Equal("nCount = nCount + Other(Main.ncount);", Process("NCOUNT = ncount + Other(MAIN.ncount);"));
            }
            finally
            {
                scope.Clear();
            }
        }
    }
}
