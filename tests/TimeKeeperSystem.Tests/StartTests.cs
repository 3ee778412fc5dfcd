/*
 * Checks what MainForm does on its own the first time it opens with no database: it makes the
 * database, seeds its settings and a terminal, and adds firewall rules.
 */
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WindowsFirewallHelper;
using Xunit;

namespace TimeKeeperSystem.Tests
{
    public class StartTests : FormTestBase
    {
        [Fact]
        public void Start_MakesDatabaseAndFirewallRules_AndListsSeededTerminal()
        {
            // Show without Start, so no database exists before MainForm opens and the form must
            // create it.
            var form = Show(new MainForm());

            // The database lies in the program folder, not in the working folder.
            Assert.True(File.Exists(DbFile));
            Assert.False(File.Exists(PathOf("TimeKeeperSystemDatabase.sqlite")));
            using (var connection = new SQLiteConnection("Data Source=" + DbFile))
            {
                connection.Open();
                var tables = new SQLiteCommand("SELECT group_concat(name) FROM (SELECT name FROM sqlite_master WHERE type = 'table' AND name NOT LIKE 'sqlite%' ORDER BY name)", connection).ExecuteScalar();
                // Exactly these five tables are made, listed by name.
                Assert.Equal("Absence,CustomSetting,Employee,RawClocking,Terminal", tables);
                // The seeded defaults have all three switches at 1 and a polling time of 5.
                Assert.Equal("1|1|1|5", new SQLiteCommand("SELECT CanCollectOnStart || '|' || CanCollectRegualr || '|' || CanSendDataToPrimeTime || '|' || TimeOutForRegularPolling FROM CustomSetting", connection).ExecuteScalar());
            }
            Assert.Equal(new[] { "Time Attendance Clock" }, GridColumn(form, "dgvTerminal", 0));
            Assert.Equal(4, Get<TabControl>(form, "tabControl1").SelectedIndex);
            Assert.True(Get<CheckBox>(form, "chkCollectAtSoftwareStarts").Checked);
            Assert.EndsWith("Running Version: 1.0.0.0", form.Text);
            // Four rules end with the inbound or outbound suffix.
            Assert.Equal(4, FirewallManager.Instance.Rules.Count(r => r.Name.EndsWith("_TimeKeeper_Inbound") || r.Name.EndsWith("_TimeKeeper_Outbound")));
        }
    }
}
