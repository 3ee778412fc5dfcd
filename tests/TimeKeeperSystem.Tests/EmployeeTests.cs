/*
 * Drives the employee screen of MainForm and its EmployeeDetailForm through their own handlers and
 * checks the grid, the stored rows and the messages shown. Employees are seeded in Start's prepare
 * step, before MainForm loads its grid. Any dialog answer is queued with OnDialog or SaveAs before
 * the click that opens the dialog, since that click blocks until the base class timers answer it.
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
    public class EmployeeTests : FormTestBase
    {
        /// <summary>
        /// Each argument is a name and a clock id joined by one comma; the tests expect the entries
        /// to get ids 1, 2 and so on in the order given.
        /// </summary>
        private static void AddEmployees(params string[] pNameAndClockIds)
        {
            foreach (var item in pNameAndClockIds.Select(x => x.Split(',')))
            {
                new EmployeeRepository().InsertEmployee(new EmployeeModel { Name = item[0], ClockId = item[1] });
            }
        }

        [Fact]
        public void Start_LoadsEmployees()
        {
            var form = Start(pPrepare: () => AddEmployees("Alice Smith,101", "Bob Jones,102"));

            // Bob Jones, added last, comes first, and two rows fit on one page, so the label reads
            // 1/1.
            Assert.Equal(new[] { "Bob Jones", "Alice Smith" }, GridColumn(form, "dgvEmployee", 0));
            Assert.Equal("1/1", Get<Label>(form, "lblPageInfoEmployee").Text);
        }

        [Fact]
        public void AddNew_ThroughDetailForm_SavesAndReloadsGrid()
        {
            var form = Start(pPrepare: () => AddEmployees("Alice Smith,101"));
            OnDialog<EmployeeDetailForm>(detail =>
            {
                // The padding checks that the name is trimmed on save.
                Get<TextBox>(detail, "txtName").Text = " Bob Jones ";
                Get<TextBox>(detail, "txtClockId").Text = "102";
                Click(detail, "btnSave_Click");
            });

            Click(form, "btnAddNewEmployee_Click");

            Assert.Equal(new[] { "Bob Jones", "Alice Smith" }, GridColumn(form, "dgvEmployee", 0));
            Assert.Equal(new[] { "102", "101" }, GridColumn(form, "dgvEmployee", 1));
        }

        [Fact]
        public void DetailForm_RefusesEmptyOrTakenNameAndClockId_ButNotItsOwn()
        {
            Start(pPrepare: () => AddEmployees("Alice Smith,101", "Bob Jones,102"));
            // A null id makes a new employee; Show rather than a modal dialog lets each save click
            // return at once.
            var newEmployee = new EmployeeDetailForm(null);
            newEmployee.Show();

            // The attempts trip, in order, an empty name, a blank clock id, a taken name in other
            // letter case and a taken clock id, each with one message.
            foreach (var attempt in new[] { new[] { "", "103" }, new[] { "Carol White", " " }, new[] { "ALICE SMITH", "103" }, new[] { "Carol White", "102" } })
            {
                Get<TextBox>(newEmployee, "txtName").Text = attempt[0];
                Get<TextBox>(newEmployee, "txtClockId").Text = attempt[1];
                Click(newEmployee, "btnSave_Click");
            }
            Assert.Equal(new[] { "Message: Please enter Employee Name!", "Message: Please enter Clock Id!", "Message: Employee Name already exists!", "Message: Clock Id already exists!" }, Messages);
            Assert.Equal(2, new EmployeeRepository().GetAllEmployeeCount());

            // Id 2 is Bob Jones; keeping his own clock id 102 must not count as taken.
            var existing = new EmployeeDetailForm(2);
            existing.Show();
            Assert.Equal("Bob Jones", Get<TextBox>(existing, "txtName").Text);
            Get<TextBox>(existing, "txtName").Text = "Robert Jones";
            Click(existing, "btnSave_Click");
            Assert.Equal(DialogResult.OK, existing.DialogResult);
            Assert.Equal("Robert Jones|102", new EmployeeRepository().GetEmployeeById(2).Name + "|" + new EmployeeRepository().GetEmployeeById(2).ClockId);
        }

        [Fact]
        public void EditAndDelete_FromGrid()
        {
            var form = Start(pPrepare: () => AddEmployees("Alice Smith,101", "Bob Jones,102"));
            OnDialog<EmployeeDetailForm>(detail =>
            {
                Get<TextBox>(detail, "txtClockId").Text = "201";
                Click(detail, "btnSave_Click");
            });
            ClickCell(form, "dgvEmployee", "Alice Smith", "colEditEmployee");
            // Bob Jones stays first, so the edited Alice Smith shows 201 in row two.
            Assert.Equal(new[] { "102", "201" }, GridColumn(form, "dgvEmployee", 1));

            // Answers the delete confirmation with Yes.
            MessageAnswer = DialogResult.Yes;
            ClickCell(form, "dgvEmployee", "Bob Jones", "colDeleteEmployee");
            Assert.Equal(new[] { "Alice Smith" }, GridColumn(form, "dgvEmployee", 0));
            Assert.Null(new EmployeeRepository().GetEmployeeById(2));
        }

        [Fact]
        public void Search_FiltersGrid_AndExportsFollowIt()
        {
            var form = Start(pPrepare: () => AddEmployees("Alice Smith,101", "Bob Jones,102", "Carol White,1102"));

            // Typing filters at once, on part of the clock id: 102 keeps 102 and 1102 but not 101.
            Get<TextBox>(form, "tbSearchEmployee").Text = "102";
            Assert.Equal(new[] { "Carol White", "Bob Jones" }, GridColumn(form, "dgvEmployee", 0));
            SaveAs(PathOf("employees.csv"));
            Click(form, "btnExportCsvEmployee_Click");
            SaveAs(PathOf("employees.pdf"));
            Click(form, "btnExportPdfEmployee_Click");

            // Only the filtered rows reach the file, in grid order.
            Assert.Equal(new[] { "Name,Clock Id", "Carol White,1102", "Bob Jones,102" }, File.ReadAllLines(PathOf("employees.csv")));
            string pdf = PdfText(PathOf("employees.pdf"));
            Assert.Contains("Employee Report", pdf);
            Assert.Contains("Carol White 1102", pdf);
            Assert.DoesNotContain("Alice", pdf);

            // With no rows the export only shows a message, so no save dialog is answered.
            Get<TextBox>(form, "tbSearchEmployee").Text = "nobody";
            Click(form, "btnExportPdfEmployee_Click");
            Assert.Equal("Message: No Data Found!", Messages.Last());
        }

        [Fact]
        public void Paging_CountsAPartlyFilledLastPage()
        {
            var form = Start(pPrepare: () => AddEmployees("Alice Smith,101", "Bob Jones,102", "Carol White,103"));
            // Set by reflection; three rows at two per page make two pages, and the first holds
            // the two newest.
            Set(form, "PageSizeEmployee", 2);

            Click(form, "btnRefreshEmployee_Click");

            Assert.Equal("1/2", Get<Label>(form, "lblPageInfoEmployee").Text);
            Assert.Equal(new[] { "Carol White", "Bob Jones" }, GridColumn(form, "dgvEmployee", 0));
        }
    }
}
