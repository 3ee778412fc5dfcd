/*
 * Checks the Settings tab, clock collection from terminals and the export of clockings to the
 * PrimeTime service, each against a fresh database. SettingsTests places punches for the seeded
 * terminal in a file under the program folder and leaves a second terminal unanswered, so
 * collection must read one terminal and list the other as failed. PrimetimeTests stores two unsent
 * clockings, turns sending on through the Settings tab and answers the export with a local
 * HttpListener, whose status code decides whether the clockings count as sent.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using TimeKeeperSystem.DataAccess.Master;
using TimeKeeperSystem.DataAccess.Transaction;
using TimeKeeperSystem.DataModels.Master;
using TimeKeeperSystem.DataModels.Transaction;
using Xunit;

namespace TimeKeeperSystem.Tests
{
    public class SettingsTests : FormTestBase
    {
        /// <summary>
        /// The name joins the address and port that PrepareTerminals gives the seeded terminal; the
        /// file lies in the shared program folder, not in the test's own folder, so each test
        /// deletes it in finally.
        /// </summary>
        private readonly string terminalFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "terminals", "127.0.0.1_6001.txt");

        /// <summary>
        /// Points the seeded terminal at this machine, gives it three punches of two employees and
        /// adds a second terminal that does not answer.
        /// </summary>
        private void PrepareTerminals()
        {
            var terminalRepository = new TerminalRepository();
            var seeded = terminalRepository.GetTerminalById(1);
            seeded.IPAddress = "127.0.0.1";
            seeded.PortNumber = 6001;
            terminalRepository.UpdateTerminal(seeded);
            // The second terminal gets no punch file, so it is the one expected in the failed
            // list.
            terminalRepository.InsertTerminal(new TerminalModel { Name = "Back Door", IPAddress = "127.0.0.2", ClockType = "TimeKeeper", PortNumber = 6001, MacAddress = "" });
            AbsenceTests.AddEmployees();
            Directory.CreateDirectory(Path.GetDirectoryName(terminalFile));
            // Of these four lines the blank one yields no punch and the lower-case status shows as
            // OUT, leaving three rows.
            File.WriteAllLines(terminalFile, new[] { "101,2026-12-10 08:00,IN", "101,2026-12-10 17:00,out", "", "102,2026-12-10 09:00,IN" });
        }

        [Fact]
        public void SaveConfiguration_WritesTheSettingsTab()
        {
            var form = Start();
            // Start turned every timer job off, so only these two switches come back as 1 and
            // regular collection stays 0.
            Get<CheckBox>(form, "chkCollectAtSoftwareStarts").Checked = true;
            Get<CheckBox>(form, "chkSendDataPrimeTime").Checked = true;
            Get<NumericUpDown>(form, "nudMinutes").Value = 15;
            // Spaces around the user name are trimmed on save; the password is stored as typed.
            Get<TextBox>(form, "txtUserName").Text = " demo ";
            Get<TextBox>(form, "txtPassword").Text = "secret";

            Click(form, "btnSaveConfiguration_Click");

            var saved = new CustomSettingRepository().GetAllCustomSetting();
            Assert.Equal("1|0|1|15|demo|secret", string.Join("|", saved.CanCollectOnStart, saved.CanCollectRegualr, saved.CanSendDataToPrimeTime, saved.TimeOutForRegularPolling, saved.PrimetimeUserName, saved.PrimetimePassword));
            Assert.Equal(new[] { "Successfully: Configuration has been saved Successfully!" }, Messages);
        }

        [Fact]
        public void CollectOnStart_ReadsEveryAnsweringTerminalOnce_AndListsTheOthers()
        {
            try
            {
                var form = Start(s => s.CanCollectOnStart = 1, PrepareTerminals);

                // Rows appear in reverse of the file order, the last punch first.
                Assert.Equal(new[] { "Bob Jones", "Alice Smith", "Alice Smith" }, GridColumn(form, "dgvClock", 0));
                Assert.Equal(new[] { "IN", "OUT", "IN" }, GridColumn(form, "dgvClock", 3));
                Assert.Equal(new[] { "Back Door" }, Get<List<TerminalModel>>(form, "lstFailTerminal").Select(t => t.Name));

                // A second read of the same punches must neither store them twice nor list the
                // failing terminal twice.
                form.GetDataFromClock(null);

                var stored = new RawClockingRepository().GetAllRawClocking();
                Assert.Equal(3, stored.Count);
                Assert.All(stored, c => Assert.Equal(1, c.TerminalID));
                Assert.Equal(new[] { "Back Door" }, Get<List<TerminalModel>>(form, "lstFailTerminal").Select(t => t.Name));
            }
            finally
            {
                File.Delete(terminalFile);
            }
        }

        [Fact]
        public void CollectOnStart_Off_CollectsNothing()
        {
            try
            {
                // Without a settings action, Start leaves collection on start switched off.
                var form = Start(pPrepare: PrepareTerminals);

                Assert.Empty(GridColumn(form, "dgvClock", 0));
                Assert.Equal(0, new RawClockingRepository().GetAllRawClockingCount());
            }
            finally
            {
                File.Delete(terminalFile);
            }
        }
    }

    public class PrimetimeTests : FormTestBase
    {
        /// <summary>
        /// A local listener stands for the service at the PrimetimeUrl of App.config; it answers
        /// each request with pStatus and keeps the bodies it got.
        /// </summary>
        private static List<Dictionary<string, object>> Listen(HttpListener pListener, int pStatus)
        {
            var bodies = new List<Dictionary<string, object>>();
            pListener.Prefixes.Add("http://127.0.0.1:8085/");
            pListener.Start();
            // Serves requests on a pool thread while the test calls the export; each body is kept
            // before its status is sent, so it is in the list once the export has its answer.
            Task.Run(() =>
            {
                while (pListener.IsListening)
                {
                    var context = pListener.GetContext();
                    using (var reader = new StreamReader(context.Request.InputStream))
                    {
                        bodies.Add(new JavaScriptSerializer().Deserialize<Dictionary<string, object>>(reader.ReadToEnd()));
                    }
                    context.Response.StatusCode = pStatus;
                    context.Response.Close();
                }
            });
            return bodies;
        }

        private MainForm StartWithClockings(string pPassword)
        {
            var form = Start(pPrepare: () =>
            {
                AbsenceTests.AddEmployees();
                foreach (var clockId in new[] { "101", "102" })
                {
                    // Both clockings come from terminal 1 at the same time and are new, that is
                    // unsent.
                    new RawClockingRepository().InsertRawClocking(new RawClockingModel { EmployeeClockID = clockId, ClockDate = new DateTime(2026, 12, 10), ClockTime = new DateTime(2026, 12, 10, 8, 5, 0), ClockStatus = "IN", ActualClockStatus = "IN", TerminalID = 1 });
                }
            });
            Get<CheckBox>(form, "chkSendDataPrimeTime").Checked = true;
            Get<TextBox>(form, "txtUserName").Text = "demo";
            Get<TextBox>(form, "txtPassword").Text = pPassword;
            // Saving through the Settings tab turns sending on with the given password, since
            // Start switched it off.
            Click(form, "btnSaveConfiguration_Click");
            return form;
        }

        [Fact]
        public void Export_SendsNewClockingsOnce_AndMarksThemSent()
        {
            var form = StartWithClockings("secret");
            using (var listener = new HttpListener())
            {
                var bodies = Listen(listener, 200);

                form.ExportClockToPrimeTime(null);
                // The second call must find nothing new and send no request, which Single checks.
                form.ExportClockToPrimeTime(null);

                var body = bodies.Single();
                // The body carries the saved credentials and a company id of 0.
                Assert.Equal("demo|secret|0", body["UserName"] + "|" + body["Password"] + "|" + body["CompanyID"]);
                var clockings = ((System.Collections.IEnumerable)body["Clockings"]).Cast<Dictionary<string, object>>().ToList();
                Assert.Equal(new[] { "101 2026-12-10 08:05 IN 1", "102 2026-12-10 08:05 IN 1" }, clockings.Select(c => string.Join(" ", c["EmployeeClockID"], c["ClockDate"], c["ClockTime"], c["ClockStatus"], c["TerminalID"])));
                // The 200 answer marks both clockings sent.
                Assert.Empty(new RawClockingRepository().GetAllNewRawClocking());
            }
        }

        [Fact]
        public void Export_RefusedOrUnreachable_LeavesClockingsUnsent()
        {
            var form = StartWithClockings("");
            using (var listener = new HttpListener())
            {
                // Every request gets 401, and the export still reaches the listener once.
                var bodies = Listen(listener, 401);
                form.ExportClockToPrimeTime(null);
                Assert.Single(bodies);
            }
            // A refused batch stays unsent.
            Assert.Equal(2, new RawClockingRepository().GetAllNewRawClocking().Count);

            // The listener is disposed by now, so this call reaches nothing and the clockings stay
            // unsent.
            form.ExportClockToPrimeTime(null);
            Assert.Equal(2, new RawClockingRepository().GetAllNewRawClocking().Count);
        }
    }
}
