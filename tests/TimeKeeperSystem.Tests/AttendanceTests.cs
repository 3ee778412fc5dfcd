/*
 * xUnit tests for the attendance and absence screens, built on FormTestBase. Each test seeds
 * employees and records straight through the repositories and builds the main form with Start.
 * Dialog answers are set with OnDialog, SaveAs and MessageAnswer before the Click that needs them.
 * Each test then checks grids, labels, messages, saved files or the repositories. The export tests
 * also save a shorter file over a longer one and check that the old content is gone.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using TimeKeeperSystem.DataAccess.Master;
using TimeKeeperSystem.DataAccess.Transaction;
using TimeKeeperSystem.DataModels.Master;
using TimeKeeperSystem.DataModels.Transaction;
using TimeKeeperSystem.Transaction;
using Xunit;

namespace TimeKeeperSystem.Tests
{
    public class AttendanceTests : FormTestBase
    {
        /// <summary>
        /// Employees are inserted first, so Alice Smith gets clock id 101 and Bob Jones 102, the
        /// ids the clocking strings use.
        /// </summary>
        private static void AddEmployeesAndClockings(params string[] pClockings)
        {
            AbsenceTests.AddEmployees();
            AddClockings(pClockings);
        }

        /// <summary>
        /// Each string is "clockId,date time,status". The parsed moment gives both ClockDate (its
        /// date part) and ClockTime, the status fills both status fields, and every row gets
        /// terminal 1.
        /// </summary>
        private static void AddClockings(params string[] pClockings)
        {
            foreach (var item in pClockings.Select(x => x.Split(',')))
            {
                var at = DateTime.Parse(item[1]);
                new RawClockingRepository().InsertRawClocking(new RawClockingModel { EmployeeClockID = item[0], ClockDate = at.Date, ClockTime = at, ClockStatus = item[2], ActualClockStatus = item[2], TerminalID = 1 });
            }
        }

        /// <summary>
        /// Collapses runs of spaces and tabs into one space, so the PDF's wide cell gaps compare as
        /// single spaces. Newlines are kept, so the text can still be split into lines.
        /// </summary>
        private static string Flat(string pText)
        {
            return Regex.Replace(pText, @"[ \t]+", " ");
        }

        [Fact]
        public void AddNew_ThroughDetailForm_SavesByClockId_AndSkipsAPunchAlreadyStored()
        {
            var form = Start(pPrepare: () => AddEmployeesAndClockings());
            // The same punch is entered twice through the detail dialog. The handler is queued
            // before each Click on the add button, and Single() below proves only one row was
            // stored.
            for (int i = 0; i < 2; i++)
            {
                OnDialog<RawClockingDetailForm>(detail =>
                {
                    Get<ComboBox>(detail, "cmbEmployee").SelectedValue = "102";
                    // The two pickers are given different dates. The expected record shows the
                    // date comes from dtpClockDate and only the time of day from dtpClockTime, so
                    // 10 December with 17:05 gives "10/12/2026" and "17:05".
                    Get<DateTimePicker>(detail, "dtpClockDate").Value = new DateTime(2026, 12, 10, 9, 0, 0);
                    Get<DateTimePicker>(detail, "dtpClockTime").Value = new DateTime(2026, 12, 14, 17, 5, 0);
                    Get<ComboBox>(detail, "cmbClockStatus").SelectedItem = "OUT";
                    Click(detail, "btnSave_Click");
                });
                Click(form, "btnAddNewClock_Click");
            }

            var saved = new RawClockingRepository().GetAllRawClocking().Single();
            Assert.Equal("102|10/12/2026|17:05|OUT|OUT", string.Join("|", saved.EmployeeClockID, saved.ClockDateString, saved.ClockTimeString, saved.ClockStatus, saved.ActualClockStatus));
            Assert.Equal(new[] { "Bob Jones" }, GridColumn(form, "dgvClock", 0));
        }

        [Fact]
        public void RefreshAndExports_WriteTheGridsClockings_AndAPdfReplacesAnEarlierOne()
        {
            // Alice's two clockings exist when the form starts. Bob's is added afterwards and
            // reaches the grid only after the refresh, giving three rows on page 1 of 1.
            var form = Start(pPrepare: () => AddEmployeesAndClockings("101,2026-12-10 08:00,IN", "101,2026-12-10 17:00,OUT"));
            Assert.Equal(2, GridColumn(form, "dgvClock", 0).Count);
            AddClockings("102,2026-12-10 09:00,IN");
            Click(form, "btnRefreshClock_Click");
            Assert.Equal("1/1", Get<Label>(form, "lblPageInfoClock").Text);

            SaveAs(PathOf("clockings.csv"));
            Click(form, "btnExportCsvClock_Click");
            SaveAs(PathOf("clockings.pdf"));
            Click(form, "btnExportPdfClock_Click");

            // The CSV has no status column and follows the grid order, latest inserted first:
            // Bob's row (id 3), then Alice 17:00 (id 2), then Alice 08:00 (id 1). The PDF row also
            // carries OUT.
            Assert.Equal(new[] { "Employee Name,Clock Date,Clock Time", "Bob Jones,10/12/2026,09:00", "Alice Smith,10/12/2026,17:00", "Alice Smith,10/12/2026,08:00" }, File.ReadAllLines(PathOf("clockings.csv")));
            Assert.Contains("Alice Smith 10/12/2026 17:00 OUT", Flat(PdfText(PathOf("clockings.pdf"))));

            // Ids 1 and 2 are Alice's two rows, so the next PDF is shorter than the one already on
            // disk.
            new RawClockingRepository().DeleteRawClocking(1);
            new RawClockingRepository().DeleteRawClocking(2);
            Click(form, "btnRefreshClock_Click");
            MessageAnswer = DialogResult.Yes;
            SaveAs(PathOf("clockings.pdf"));
            Click(form, "btnExportPdfClock_Click");
            string pdf = File.ReadAllText(PathOf("clockings.pdf"));
            // %%EOF must be found first at the very end of the file. If the shorter file were
            // written over the longer one without truncating it, the old tail would follow the new
            // %%EOF and this check would fail.
            Assert.Equal(pdf.IndexOf("%%EOF"), pdf.Length - "%%EOF\n".Length);
            Assert.DoesNotContain("Alice", PdfText(PathOf("clockings.pdf")));
        }

        [Fact]
        public void InOutReport_PairsEachDay_TotalsDayAndPeriod_PerEmployee()
        {
            // In range, Alice has two IN/OUT pairs on 10 December and one pair on 11 December, and
            // Bob has a lone IN on 10 December. Alice's IN on 12 December lies outside the range.
            var form = Start(pPrepare: () => AddEmployeesAndClockings(
                "101,2026-12-10 08:00,IN", "101,2026-12-10 12:00,OUT", "101,2026-12-10 13:00,IN", "101,2026-12-10 17:30,OUT",
                "102,2026-12-10 09:00,IN", "101,2026-12-11 08:00,IN", "101,2026-12-11 16:00,OUT", "101,2026-12-12 08:00,IN"));
            Get<DateTimePicker>(form, "dtpReportFromDate").Value = new DateTime(2026, 12, 10);
            Get<DateTimePicker>(form, "dtpReportToDate").Value = new DateTime(2026, 12, 11);

            SaveAs(PathOf("inout.pdf"));
            Click(form, "btnInOutReport_Click");

            var lines = Flat(PdfText(PathOf("inout.pdf"))).Split('\n').Select(l => l.Trim()).ToList();
            Assert.Contains("10/12/2026 - 11/12/2026", lines);
            // Each row lists three IN/OUT slots, with unused ones shown as 00:00, then the day's
            // worked time, then a running total for the employee. On the 10th, 4:00 plus 4:30
            // gives 8:30. The totals add up in the listed order, latest date first: 8:00 on the
            // 11th, then 8:00 plus 8:30 makes 16:30 on the 10th. Bob's lone IN counts as 0:00.
            Assert.Equal(new[]
            {
                "Alice Smith 11/12/2026 08:00 16:00 00:00 00:00 00:00 00:00 8:00 8:00",
                "Alice Smith 10/12/2026 08:00 12:00 13:00 17:30 00:00 00:00 8:30 16:30",
                "Bob Jones 10/12/2026 09:00 00:00 00:00 00:00 00:00 00:00 0:00 0:00"
            }, lines.Where(l => l.StartsWith("Alice") || l.StartsWith("Bob")));

            // Only the 12 December IN lies after the earlier range, and it falls before this one,
            // so no clocking is in range.
            Get<DateTimePicker>(form, "dtpReportFromDate").Value = new DateTime(2026, 12, 13);
            Get<DateTimePicker>(form, "dtpReportToDate").Value = new DateTime(2026, 12, 31);
            Click(form, "btnInOutReport_Click");
            // Once reversed, the expected list holds the first report's success message and then
            // No Data Found. The empty report added no second success message.
            Assert.Equal(new[] { "Message: No Data Found!", "Save success: Pdf file has been saved successfully!" }.Reverse(), Messages);

            // A shorter report saved over the earlier one replaces it whole.
            Get<DateTimePicker>(form, "dtpReportFromDate").Value = new DateTime(2026, 12, 11);
            Get<DateTimePicker>(form, "dtpReportToDate").Value = new DateTime(2026, 12, 11);
            MessageAnswer = DialogResult.Yes;
            SaveAs(PathOf("inout.pdf"));
            Click(form, "btnInOutReport_Click");
            string pdf = File.ReadAllText(PathOf("inout.pdf"));
            Assert.Equal(pdf.IndexOf("%%EOF"), pdf.Length - "%%EOF\n".Length);
        }
    }

    public class AbsenceTests : FormTestBase
    {
        /// <summary>
        /// Makes a one-day absence from 09:00 to 17:00, using the given date as both FromDate and
        /// ToDate.
        /// </summary>
        private static void AddAbsence(int pEmployeeId, string pFromDate, string pName)
        {
            new AbsenceRepository().InsertAbsence(new AbsenceModel { EmployeeId = pEmployeeId, FromDate = DateTime.Parse(pFromDate), ToDate = DateTime.Parse(pFromDate), FromTime = DateTime.Parse("2026-12-01 09:00"), ToTime = DateTime.Parse("2026-12-01 17:00"), AbsenceName = pName });
        }

        internal static void AddEmployees()
        {
            new EmployeeRepository().InsertEmployee(new EmployeeModel { Name = "Alice Smith", ClockId = "101" });
            new EmployeeRepository().InsertEmployee(new EmployeeModel { Name = "Bob Jones", ClockId = "102" });
        }

        [Fact]
        public void AddNew_ThroughDetailForm_SavesForTheChosenEmployee()
        {
            var form = Start(pPrepare: AddEmployees);
            OnDialog<AbsenceDetailForm>(detail =>
            {
                // Value 2 is Bob Jones, the second employee inserted, because this combo's value
                // is the employee Id.
                Get<ComboBox>(detail, "cmbEmployee").SelectedValue = 2;
                Get<DateTimePicker>(detail, "dtpFromDate").Value = new DateTime(2026, 12, 10);
                Get<DateTimePicker>(detail, "dtpToDate").Value = new DateTime(2026, 12, 11);
                Get<DateTimePicker>(detail, "dtpFromTime").Value = new DateTime(2026, 12, 14, 9, 0, 0);
                Get<DateTimePicker>(detail, "dtpToTime").Value = new DateTime(2026, 12, 14, 17, 30, 0);
                Get<TextBox>(detail, "txtAbsenceName").Text = "Holiday";
                Click(detail, "btnSave_Click");
            });

            Click(form, "btnAddNewAbsence_Click");

            var saved = form.CollectionOfAbsenceModel.Single();
            // FromTimeString includes seconds (09:00:00) but ToTimeString does not (17:30), and
            // this expected string fixes both formats.
            Assert.Equal("Bob Jones|10/12/2026|11/12/2026|09:00:00|17:30|Holiday", string.Join("|", saved.Name, saved.FromDateString, saved.ToDateString, saved.FromTimeString, saved.ToTimeString, saved.AbsenceName));
            Assert.Equal("1/1", Get<Label>(form, "lblPageInfoAbsence").Text);
        }

        [Fact]
        public void DetailForm_RefusesAnEmptyName()
        {
            Start(pPrepare: AddEmployees);
            var detail = new AbsenceDetailForm();
            detail.Show();
            // The combo already holds an employee after binding, so the employee check passes and
            // only the blank name is refused.
            Get<TextBox>(detail, "txtAbsenceName").Text = "  ";

            Click(detail, "btnSave_Click");

            Assert.Equal(new[] { "Message: Please enter Absence Name!" }, Messages);
            // A count of 0 confirms the early return happened before InsertOrUpdateAbsence.
            Assert.Equal(0, new AbsenceRepository().GetAllAbsenceCount());
        }

        [Fact]
        public void Exports_CsvKeepsTheGridsOrder_PdfGroupsByEmployee()
        {
            // Only Sick leave exists at start. The other two absences are added later and reach
            // the grid only after the refresh.
            var form = Start(pPrepare: () =>
            {
                AddEmployees();
                AddAbsence(1, "2026-12-01", "Sick leave");
            });
            AddAbsence(2, "2026-12-05", "Holiday");
            AddAbsence(1, "2026-12-10", "Training");
            Click(form, "btnRefreshAbsence_Click");

            SaveAs(PathOf("absences.csv"));
            Click(form, "btnExportCsvAbsence_Click");
            SaveAs(PathOf("absences.pdf"));
            Click(form, "btnExportPdfAbsence_Click");

            // The CSV's last column is the absence name, in grid order with the latest inserted
            // first: Training, Holiday, Sick leave.
            Assert.Equal(new[] { "Training", "Holiday", "Sick leave" }, File.ReadAllLines(PathOf("absences.csv")).Skip(1).Select(l => l.Split(',').Last()));
            // Every absence here starts at 09:00:00, so that text marks the data rows. The PDF
            // puts Alice's rows before Bob's and keeps the latest first within Alice's group.
            var rows = PdfText(PathOf("absences.pdf")).Split('\n').Where(l => l.Contains("09:00:00")).Select(l => Regex.Replace(l.Trim(), @"\s+", " ")).ToList();
            Assert.Equal(new[]
            {
                "Alice Smith 10/12/2026 10/12/2026 09:00:00 17:00 Training",
                "Alice Smith 01/12/2026 01/12/2026 09:00:00 17:00 Sick leave",
                "Bob Jones 05/12/2026 05/12/2026 09:00:00 17:00 Holiday"
            }, rows);

            // A shorter list saved over the earlier PDF replaces it whole.
            new AbsenceRepository().DeleteAbsence(new AbsenceModel { Id = 1 });
            // Ids 1 and 2 are Sick leave and Holiday, the first two inserted, so only Training
            // remains.
            new AbsenceRepository().DeleteAbsence(new AbsenceModel { Id = 2 });
            Click(form, "btnRefreshAbsence_Click");
            MessageAnswer = DialogResult.Yes;
            SaveAs(PathOf("absences.pdf"));
            Click(form, "btnExportPdfAbsence_Click");
            string pdf = File.ReadAllText(PathOf("absences.pdf"));
            Assert.Equal(pdf.IndexOf("%%EOF"), pdf.Length - "%%EOF\n".Length);
            Assert.DoesNotContain("Sick leave", PdfText(PathOf("absences.pdf")));

            // An absence that starts before a date range and ends after it lies in that range.
            new AbsenceRepository().InsertAbsence(new AbsenceModel { EmployeeId = 2, FromDate = new DateTime(2026, 12, 20), ToDate = new DateTime(2026, 12, 31), AbsenceName = "Leave" });
            // The absence runs from 20 to 31 December and covers 24 to 26 December with neither
            // end inside that range. The filter must therefore test for overlap, not just whether
            // the start or end date falls in the range.
            Assert.Equal(new[] { "Leave" }, new AbsenceRepository().GetFilteredAbsence(new DateTime(2026, 12, 24), new DateTime(2026, 12, 26)).Select(a => a.AbsenceName));
        }
    }
}
