/*
 * xUnit tests that drive the terminal master form and its detail dialog through the FormTestBase
 * helpers, checking both the grid and what TerminalRepository has stored. The assertions show that
 * each test starts from a store holding one terminal, "Time Attendance Clock" with id 1, and that
 * pPrepare adds rows before the form loads. Dialog and message-box replies are set up before the
 * click that triggers them: OnDialog before opening the detail form, MessageAnswer before a
 * delete, SaveAs before each export. Messages keeps the shown texts in order, so several failures
 * can be checked at once.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TimeKeeperSystem.DataAccess.Master;
using TimeKeeperSystem.DataModels.Master;
using TimeKeeperSystem.Master;
using Xunit;

namespace TimeKeeperSystem.Tests
{
    public class TerminalTests : FormTestBase
    {
        /// <summary>
        /// Inserts straight through the repository, not the form, always with port 5005 and clock
        /// type "TimeKeeper", the value the CSV export assertion expects.
        /// </summary>
        private static void AddTerminal(string pName, string pIPAddress)
        {
            new TerminalRepository().InsertTerminal(new TerminalModel { Name = pName, IPAddress = pIPAddress, ClockType = "TimeKeeper", PortNumber = 5005, MacAddress = "" });
        }

        [Fact]
        public void AddNew_AddsTerminalWithDefaultPort()
        {
            var form = Start();

            Click(form, "btnAddNewTerminal_Click");

            Assert.Equal(2, form.CollectionOfTerminalModel.Count);
            Assert.Equal(5005, form.CollectionOfTerminalModel.Last().PortNumber);
            Assert.Equal("999.999.999.999", form.CollectionOfTerminalModel.Last().IPAddress);
        }

        [Fact]
        public void Edit_ThroughDetailForm_SavesAndReloadsGrid()
        {
            var form = Start();
            OnDialog<TerminalDetailForm>(detail =>
            {
                Get<TextBox>(detail, "txtIPAddress").Text = " 127.0.0.1 ";
                Get<NumericUpDown>(detail, "nudPortNumber").Value = 5006;
                Click(detail, "btnSave_Click");
            });

            ClickCell(form, "dgvTerminal", "Time Attendance Clock", "colEditTerminal");

            var saved = new TerminalRepository().GetTerminalById(1);
            Assert.Equal("Time Attendance Clock|127.0.0.1|5006", saved.Name + "|" + saved.IPAddress + "|" + saved.PortNumber);
            // Grid column 1 holds the IP address and column 0 the name.
            Assert.Equal(new[] { "127.0.0.1" }, GridColumn(form, "dgvTerminal", 1));
        }

        [Fact]
        public void DetailForm_RefusesEmptyOrTakenNameAndIPAddress_ButNotItsOwn()
        {
            Start(pPrepare: () => AddTerminal("Back Door", "127.0.0.2"));
            // Shown modeless on terminal 1, so DialogResult can be read after each save.
            var detail = new TerminalDetailForm(1);
            detail.Show();
            var name = Get<TextBox>(detail, "txtName");
            var ipAddress = Get<TextBox>(detail, "txtIPAddress");

            // Each pair should fail in turn: a blank name, an empty address, "Back Door" despite
            // the case and trailing space, then the address already held by terminal 2.
            foreach (var attempt in new[] { new[] { " ", "127.0.0.1" }, new[] { "Front Door", "" }, new[] { "BACK DOOR ", "127.0.0.1" }, new[] { "Front Door", "127.0.0.2" } })
            {
                name.Text = attempt[0];
                ipAddress.Text = attempt[1];
                Click(detail, "btnSave_Click");
            }
            Assert.Equal(new[] { "Message: Please enter Terminal Name!", "Message: Please enter IP Address!", "Message: Terminal Name already exists!", "Message: IP Address already exists!" }, Messages);
            // The refused saves left terminal 2 as it was.
            Assert.Equal("Back Door", new TerminalRepository().GetTerminalById(2).Name);

            // Terminal 1 may keep its own name, so the duplicate check leaves out the record being
            // edited, and no fifth message appears.
            name.Text = "Time Attendance Clock";
            ipAddress.Text = "192.168.1.201";
            Click(detail, "btnSave_Click");
            Assert.Equal(DialogResult.OK, detail.DialogResult);
            Assert.Equal(4, Messages.Count);
        }

        [Fact]
        public void Delete_AfterYes_RemovesTerminal_AfterNo_KeepsIt()
        {
            var form = Start(pPrepare: () => AddTerminal("Back Door", "127.0.0.2"));

            // No leaves both rows; Yes then removes "Back Door".
            MessageAnswer = DialogResult.No;
            ClickCell(form, "dgvTerminal", "Back Door", "colDeleteTerminal");
            Assert.Equal(2, new TerminalRepository().GetAllTerminal().Count);

            MessageAnswer = DialogResult.Yes;
            ClickCell(form, "dgvTerminal", "Back Door", "colDeleteTerminal");
            Assert.Equal(new[] { "Time Attendance Clock" }, GridColumn(form, "dgvTerminal", 0));
        }

        [Fact]
        public void Search_FiltersGrid_AndExportsFollowIt()
        {
            var form = Start(pPrepare: () => AddTerminal("Back Door", "127.0.0.2"));
            var search = Get<TextBox>(form, "tbSearchTerminal");

            search.Text = "nothing like it";
            // A search with no matches disables export.
            Assert.False(Get<Button>(form, "btnExportCsvTerminal").Enabled);

            // The search matches on IP address and ignores surrounding spaces.
            search.Text = " 127.0.0.2 ";
            Assert.Equal(new[] { "Back Door" }, GridColumn(form, "dgvTerminal", 0));
            SaveAs(PathOf("terminals.csv"));
            Click(form, "btnExportCsvTerminal_Click");
            SaveAs(PathOf("terminals.pdf"));
            Click(form, "btnExportPdfTerminal_Click");

            Assert.Equal(new[] { "Name,IP Address,Clock Type", "Back Door,127.0.0.2,TimeKeeper" }, File.ReadAllLines(PathOf("terminals.csv")));
            string pdf = PdfText(PathOf("terminals.pdf"));
            Assert.Contains("Terminal Report", pdf);
            Assert.Contains("Back Door 127.0.0.2 TimeKeeper", pdf);
            Assert.DoesNotContain("Time Attendance Clock", pdf);

            // Clearing the search and refreshing reloads from the store, so the row inserted
            // behind the form's back shows up as a third row.
            search.Text = "";
            AddTerminal("Side Door", "127.0.0.3");
            Click(form, "btnRefreshTerminal_Click");
            Assert.Equal(3, GridColumn(form, "dgvTerminal", 0).Count);
        }
    }
}
