/*
 * Round-trips the script history through Settings.Default.Scripts. Load drops blank entries and
 * sorts the paths, and Add returns the existing entry for a path it already knows. Save writes the
 * sorted list back, and Reset followed by Save leaves the setting empty. The test overwrites this
 * setting, so it must not run alongside other tests.
 */
using System.Collections.Specialized;
using System.Linq;
using Vallerel.Misc.VBS.Properties;
using Xunit;

namespace Vallerel.Misc.VBS
{
    /// <summary>
    /// The script history: loaded from Settings.Scripts at start, saved on every load and reset.
    /// </summary>
    public class ScriptStorageTests
    {
        [Fact]
        public void KeepsTheHistoryInTheSettings()
        {
            Settings.Default.Scripts = new StringCollection { @"C:\b.vbs", " ", @"C:\a.vbs", "" };
            var storage = new ScriptStorage();
            storage.Load();
            Assert.Equal(new[] { @"C:\a.vbs", @"C:\b.vbs" }, storage.GetScripts().Select(s => s.Path));

            Assert.Same(storage.GetScript(@"C:\b.vbs"), storage.Add(@"C:\b.vbs"));
            storage.Add(@"C:\c.vbs");
            storage.Save();
            Assert.Equal(new[] { @"C:\a.vbs", @"C:\b.vbs", @"C:\c.vbs" }, Settings.Default.Scripts.Cast<string>());

            storage.Reset();
            storage.Save();
            Assert.Empty(Settings.Default.Scripts);
        }
    }
}
