using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TimeKeeperSystem.DataAccess.Helpers;
using TimeKeeperSystem.DataAccess.Master;
using TimeKeeperSystem.DataModels.Master;

namespace TimeKeeperSystem.Tests
{
    /// <summary>
    /// Each test starts without a database in the program folder, works in a fresh folder and
    /// drives the program's own handlers; dialogs are answered the way a user would answer them.
    /// </summary>
    public abstract class FormTestBase : IDisposable
    {
        protected static readonly string DbFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TimeKeeperSystemDatabase.sqlite");
        protected readonly string Folder = Path.Combine(Path.GetTempPath(), "TimeKeeperSystemTests", Guid.NewGuid().ToString("N"));
        private readonly string previousFolder = Environment.CurrentDirectory;
        private readonly List<Form> forms = new List<Form>();
        protected readonly List<string> Messages = new List<string>();
        protected DialogResult MessageAnswer = DialogResult.OK;
        private readonly Timer dialogTimer = new Timer { Interval = 50 };
        private readonly Timer messageTimer = new Timer { Interval = 50 };
        private readonly List<Func<bool>> dialogAnswers = new List<Func<bool>>();

        protected FormTestBase()
        {
            File.Delete(DbFile);
            Directory.CreateDirectory(Folder);
            // Mono's save dialog opens the folder it saved in last, an earlier test's folder that
            // is gone, and then falls back to the desktop folder, which must exist.
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Desktop));
            Environment.CurrentDirectory = Folder;
            // Every message box is answered with MessageAnswer, and its caption and text are kept.
            messageTimer.Tick += (s, e) =>
            {
                foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    Messages.Add(box.Text + ": " + box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                    box.DialogResult = MessageAnswer;
                    box.Close();
                }
            };
            messageTimer.Start();
            dialogTimer.Tick += (s, e) => dialogAnswers.RemoveAll(answer => answer());
            dialogTimer.Start();
        }

        /// <summary>
        /// Makes the database with the timer jobs switched off, lets the test prepare it, then
        /// starts MainForm as Program does.
        /// </summary>
        protected MainForm Start(Action<CustomSettingModel> pSettings = null, Action pPrepare = null)
        {
            var dbHelper = new DbHelper();
            dbHelper.CreateDb();
            dbHelper.UpdateDB();
            var settingRepository = new CustomSettingRepository();
            var settings = settingRepository.GetAllCustomSetting();
            settings.CanCollectOnStart = 0;
            settings.CanCollectRegualr = 0;
            settings.CanSendDataToPrimeTime = 0;
            pSettings?.Invoke(settings);
            settingRepository.UpdateCustomSetting(settings);
            pPrepare?.Invoke();
            return Show(new MainForm());
        }

        protected MainForm Show(MainForm pForm)
        {
            forms.Add(pForm);
            pForm.Show();
            Application.DoEvents();
            return pForm;
        }

        protected static T Get<T>(object pOwner, string pName)
        {
            return (T)pOwner.GetType().GetField(pName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(pOwner);
        }

        protected static void Set(object pOwner, string pName, object pValue)
        {
            pOwner.GetType().GetField(pName, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(pOwner, pValue);
        }

        protected static void Click(object pOwner, string pHandler)
        {
            pOwner.GetType().GetMethod(pHandler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(pOwner, new object[] { null, EventArgs.Empty });
        }

        /// <summary>
        /// Clicks a button cell of a grid for the row holding pRowText in its first column.
        /// </summary>
        protected static void ClickCell(MainForm pForm, string pGrid, string pRowText, string pColumn)
        {
            var grid = Get<DataGridView>(pForm, pGrid);
            var row = grid.Rows.Cast<DataGridViewRow>().First(r => Convert.ToString(r.Cells[0].Value) == pRowText);
            grid.CurrentCell = row.Cells[pColumn];
            pForm.GetType().GetMethod(pGrid + "_CellContentClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(pForm, new object[] { grid, new DataGridViewCellEventArgs(grid.Columns[pColumn].Index, row.Index) });
        }

        protected static List<string> GridColumn(MainForm pForm, string pGrid, int pColumn)
        {
            return Get<DataGridView>(pForm, pGrid).Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[pColumn].Value)).ToList();
        }

        /// <summary>
        /// When a form of type T opens, pAct fills and saves or closes it.
        /// </summary>
        protected void OnDialog<T>(Action<T> pAct) where T : Form
        {
            dialogAnswers.Add(() =>
            {
                var form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Modal);
                if (form == null)
                {
                    return false;
                }
                // Posted, so that a message box it opens runs its loop outside this tick.
                form.BeginInvoke(new Action(() => pAct(form)));
                return true;
            });
        }

        /// <summary>
        /// Types pFileName into the next save dialog and saves.
        /// </summary>
        protected void SaveAs(string pFileName)
        {
            dialogAnswers.Add(() =>
            {
                var dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "DialogForm");
                if (dialog == null)
                {
                    return false;
                }
                var controls = Descendants(dialog).ToList();
                controls.OfType<ComboBox>().First(c => c.GetType().Name == "ComboBox" && c.DropDownStyle == ComboBoxStyle.DropDown).Text = pFileName;
                dialog.BeginInvoke(new Action(() => controls.OfType<Button>().First(b => b.Text.Replace("&", "") == "Save").PerformClick()));
                return true;
            });
        }

        private static IEnumerable<Control> Descendants(Control pParent)
        {
            return pParent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Descendants(c)));
        }

        protected string PathOf(string pFileName)
        {
            return Path.Combine(Folder, pFileName);
        }

        protected static string PdfText(string pFilePath)
        {
            var process = Process.Start(new ProcessStartInfo("pdftotext", "-layout \"" + pFilePath + "\" -") { RedirectStandardOutput = true, UseShellExecute = false });
            string text = process.StandardOutput.ReadToEnd();
            process.WaitForExit();
            Xunit.Assert.Equal(0, process.ExitCode);
            return text;
        }

        public void Dispose()
        {
            dialogTimer.Dispose();
            messageTimer.Dispose();
            forms.ForEach(f => f.Dispose());
            Environment.CurrentDirectory = previousFolder;
            try
            {
                Directory.Delete(Folder, true);
            }
            catch (IOException)
            {
            }
        }
    }
}
