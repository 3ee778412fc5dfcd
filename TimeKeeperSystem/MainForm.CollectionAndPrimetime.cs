/*
 * Collects punches from every clock terminal into the raw-clocking store and sends the unsent
 * clockings to the Primetime service as one JSON request. Both entry points take a timer state
 * argument and share the static lock _object, so a collection pass and an export run never
 * overlap. Each one re-arms its own one-shot timer at the end with the interval from
 * GetPollingMilliseconds, so each run schedules the next.
 */
using System;
using System.Collections.ObjectModel;
using System.Configuration;
using System.Linq;
using System.Net;
using System.Threading;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using ClockTerminalSdk;
using TimeKeeperSystem.DataModels.Master;
using TimeKeeperSystem.DataModels;
using System.Security.Permissions;
using Microsoft.Win32;
using TimeKeeperSystem.DataAccess;
using WindowsFirewallHelper;
using System.Net.NetworkInformation;
using TimeKeeperSystem.DataModels.Transaction;
using System.Net.Sockets;

namespace TimeKeeperSystem
{
    public partial class MainForm : Form
    {

        /// <summary>
        /// Static, so it is shared by every MainForm instance; it keeps an export from reading
        /// clockings while a collection pass is still writing them.
        /// </summary>
        private static readonly object _object = new object();
        private static bool isPingResultGenerated = false;

        private ObservableCollection<TerminalModel> _collectionOfTerminalModel;
        private ObservableCollection<TerminalModel> _collectionOfTerminalModelBackup;
        private ObservableCollection<EmployeeModel> _collectionOfEmployeeModel;
        private ObservableCollection<EmployeeModel> _collectionOfEmployeeModelBackup;
        private ObservableCollection<RawClockingModel> _collectionOfRawClockingModel;
        private ObservableCollection<RawClockingModel> _collectionOfRawClockingModelBackup;
        private ObservableCollection<AbsenceModel> _collectionOfAbsenceModel;
        private ObservableCollection<AbsenceModel> _collectionOfAbsenceModelBackup;

        /// <summary>
        /// Handle of the terminal connection in use; 0 means none.
        /// </summary>
        int gnCommHandleIndex;
        /// <summary>
        /// Armed as a one-shot timer (period Infinite), so a later run happens only when
        /// GetDataFromClock calls Change again.
        /// </summary>
        System.Threading.Timer objTimerScheduler;
        /// <summary>
        /// Also one-shot; ExportClockToPrimeTime re-arms it on every call, whether or not anything
        /// was sent.
        /// </summary>
        System.Threading.Timer objClockExportScheduler;

        #region Collection and Primetime
        /// <summary>
        /// Collects the punches of every terminal. A terminal that does not answer is put in
        /// lstFailTerminal and logged, and the others are still read. It touches no control, as it
        /// runs inside the constructor and on a pool thread.
        /// </summary>
        public void GetDataFromClock(object state)
        {
            lock (_object)
            {
                // Cleared at the start of each pass, so the list names only the terminals that
                // failed in the latest pass.
                lstFailTerminal.Clear();
                foreach (TerminalModel terminal in terminalRepository.GetAllTerminal())
                {
                    gnCommHandleIndex = TerminalSdk.Connect(terminal.IPAddress, terminal.PortNumber);
                    // Connect returns a handle, and a value of 0 or below counts as no connection;
                    // that terminal is skipped without any read or disconnect.
                    if (gnCommHandleIndex <= 0)
                    {
                        lstFailTerminal.Add(terminal);
                        errorLogHelper.LogErrorAsync("MainForm", "GetDataFromClock", "Terminal " + terminal.Name + " (" + terminal.IPAddress + ") did not answer.");
                        continue;
                    }
                    foreach (ClockPunch punch in TerminalSdk.ReadPunches(gnCommHandleIndex))
                    {
                        // ClockDate keeps only the date part and ClockTime keeps the full
                        // timestamp; both status fields start with the status the terminal
                        // reported.
                        RawClockingModel model = new RawClockingModel
                        {
                            EmployeeClockID = punch.ClockId,
                            ClockDate = punch.ClockDateTime.Date,
                            ClockTime = punch.ClockDateTime,
                            TerminalID = Convert.ToInt32(terminal.Id),
                            ClockStatus = punch.Status,
                            ActualClockStatus = punch.Status
                        };
                        rawClockingRepository.InsertOrUpdateRawClocking(model, true);
                    }
                    TerminalSdk.Disconnect(gnCommHandleIndex);
                    // Reset to 0 after each terminal so the field again reads as no connection
                    // between terminals and after the loop.
                    gnCommHandleIndex = 0;
                }
            }
            // Runs after the lock is released, so the next collection is timed from the end of the
            // whole pass; when the setting is not 1, no next run is armed here.
            if (customSettingModel.CanCollectRegualr == 1)
            {
                objTimerScheduler?.Change(GetPollingMilliseconds(), Timeout.Infinite);
            }
        }

        /// <summary>
        /// Sends the clockings not yet sent to the Primetime service in one JSON request. Accepted
        /// clockings are marked sent; on any failure they stay unsent for the next run.
        /// </summary>
        public void ExportClockToPrimeTime(object state)
        {
            // When sending is switched off, the body is skipped but the timer below is still
            // re-armed, so the setting is checked again after each interval.
            if (customSettingModel.CanSendDataToPrimeTime == 1)
            {
                lock (_object)
                {
                    var lstNewRawClocking = rawClockingRepository.GetAllNewRawClocking();
                    // With no new clockings, no request is made at all.
                    if (lstNewRawClocking.Count > 0)
                    {
                        try
                        {
                            // The Primetime user name, password and company ID go in the same body
                            // as the clockings, and dates and times are sent as strings taken from
                            // the model's own formatted properties.
                            string body = new JavaScriptSerializer().Serialize(new
                            {
                                UserName = customSettingModel.PrimetimeUserName,
                                Password = customSettingModel.PrimetimePassword,
                                customSettingModel.CompanyID,
                                Clockings = lstNewRawClocking.Select(x => new { x.EmployeeClockID, ClockDate = x.ClockDateSqlString, ClockTime = x.ClockTimeString, x.ClockStatus, x.TerminalID }).ToList()
                            });
                            using (WebClient client = new WebClient())
                            {
                                client.Headers[HttpRequestHeader.ContentType] = "application/json";
                                // A status outside 2xx throws, so nothing below marks them sent.
                                client.UploadString(ConfigurationManager.AppSettings["PrimetimeUrl"], body);
                            }
                            // Reached only after UploadString returns; if an update fails partway,
                            // the items already marked stay sent and the rest are sent again next
                            // run.
                            foreach (var item in lstNewRawClocking)
                            {
                                item.UpdatedToPrimeTime = 1;
                                rawClockingRepository.UpdateAddedForPrimeTimeStatus(item);
                            }
                        }
                        catch (Exception ex)
                        {
                            // The error is logged and not rethrown, so control still reaches the
                            // re-arm of the export timer.
                            errorLogHelper.LogErrorAsync("MainForm", "ExportClockToPrimeTime", ex);
                        }
                    }
                }
            }
            objClockExportScheduler?.Change(GetPollingMilliseconds(), Timeout.Infinite);
        }

        /// <summary>
        /// A stored 0 means no interval was saved and counts as 5 minutes, as on the Settings tab.
        /// </summary>
        private int GetPollingMilliseconds()
        {
            // Minutes are turned into milliseconds: a stored 0 gives 5 × 60000 = 300000 ms, and a
            // stored 15 gives 900000 ms.
            return (customSettingModel.TimeOutForRegularPolling == 0 ? 5 : customSettingModel.TimeOutForRegularPolling) * 60000;
        }
        #endregion
    }
}
