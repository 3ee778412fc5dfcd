/*
 * Sets up the main window of a clocking-terminal manager. On construction it adds firewall port
 * rules, prepares the SQLite database and loads terminals and saved settings into the controls. It
 * can then collect data at start, fills the paged employee, clocking and absence grids, and starts
 * one-shot thread-pool timers for collection and export. Each Load method refills a current
 * collection property, points its backup property at the same object and binds the grid. The CSV
 * helpers write through Chilkat.Csv, while the PDF helpers fill HTML templates from the documents
 * folder and render them with HiQPdf.
 */
using Chilkat;
using HiQPdf;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using TimeKeeperSystem.DataAccess.Helpers;
using TimeKeeperSystem.DataAccess.Master;
using TimeKeeperSystem.DataAccess.Transaction;
using TimeKeeperSystem.DataModels.Master;
using TimeKeeperSystem.DataModels.Transaction;
using TimeKeeperSystem.Helpers;
using WindowsFirewallHelper;
using IPAddress = System.Net.IPAddress;
using System.Collections.ObjectModel;

namespace TimeKeeperSystem
{
    public partial class MainForm : Form
    {
        #region Variables - Instantiate
        /// <summary>
        /// Each repository is created once with the form and reused by the load methods below
        /// rather than created per call.
        /// </summary>
        TerminalRepository terminalRepository = new TerminalRepository();
        EmployeeRepository employeeRepository = new EmployeeRepository();
        RawClockingRepository rawClockingRepository = new RawClockingRepository();
        AbsenceRepository absenceRepository = new AbsenceRepository();
        CustomSettingRepository customSettingRepository = new CustomSettingRepository();
        private readonly ErrorLogHelper errorLogHelper = new ErrorLogHelper();
        /// <summary>
        /// Stays null until the constructor reads the saved settings, and stays null if none exist;
        /// the constructor checks for null before reading any setting.
        /// </summary>
        CustomSettingModel customSettingModel = null;

        /// <summary>
        /// Employee paging state: 1000 rows per request, with the index starting at 1 and passed
        /// with the size to GetAllEmployee.
        /// </summary>
        int PageSizeEmployee = 1000;
        int CurrentPageIndexEmployee = 1;
        int TotalPageEmployee = 0;

        /// <summary>
        /// Same paging scheme for the clocking grid, passed to GetAllRawClocking.
        /// </summary>
        int PageSizeRawClocking = 1000;
        int CurrentPageIndexRawClocking = 1;
        int TotalPageRawClocking = 0;

        /// <summary>
        /// Same paging scheme for the absence grid, passed to GetAllAbsence.
        /// </summary>
        int PageSizeAbsence = 1000;
        int CurrentPageIndexAbsence = 1;
        int TotalPageAbsence = 0;

        List<TerminalModel> lstFailTerminal = new List<TerminalModel>();

        private System.ComponentModel.IContainer components = null;
        #endregion

        /// <summary>
        /// Startup order matters. The database is created before the employee count is read. The
        /// bundled file is copied in before UpdateDB runs on it. Settings are read before deciding
        /// on start-up collection and the polling timer.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();
            #region Common Grid Property
            var dgvTerminalTopLeftHeaderCell = dgvTerminal.TopLeftHeaderCell;
            var dgvEmployeeTopLeftHeaderCell = dgvEmployee.TopLeftHeaderCell;
            var dgvRawClockingTopLeftHeaderCell = dgvClock.TopLeftHeaderCell;
            var dgvAbsenceTopLeftHeaderCell = dgvAbsence.TopLeftHeaderCell;
            #endregion

            // Runs on every start; because rules are looked up by name first, repeated starts do
            // not add duplicates. Any exception thrown here leaves the constructor and the form is
            // not created.
            AddPortsToFirewall();
            // Reset to 0 before any collection below can run.
            gnCommHandleIndex = 0;

            DbHelper dbHelper = new DbHelper();
            dbHelper.CreateDb();

            // With no employees, a database file from the folder above the executable's folder
            // overwrites the one beside the executable. For example, an executable in X\bin gives
            // X\TimeKeeperSystemDatabase.sqlite copied to X\bin\TimeKeeperSystemDatabase.sqlite.
            // Nothing is copied if that source file does not exist.
            int empCnt = employeeRepository.GetAllEmployeeCount();
            if (empCnt == 0)
            {
                string sourceFilePath = Directory.GetParent(Directory.GetParent(Assembly.GetExecutingAssembly().Location).FullName).FullName + "/TimeKeeperSystemDatabase.sqlite";
                if (File.Exists(sourceFilePath))
                {
                    string destinationFilePath = Directory.GetParent(Assembly.GetExecutingAssembly().Location).FullName + "/TimeKeeperSystemDatabase.sqlite";
                    File.Copy(sourceFilePath, destinationFilePath, true);
                }
            }
            // Runs after any copy, so a copied file is the one brought up to date.
            dbHelper.UpdateDB();

            //Set tooltips for buttons
            SetToolTips();

            LoadTerminals();

            // Settings are read once here; if no record exists the checkboxes, minutes and
            // credentials keep their designer values.
            customSettingModel = customSettingRepository.GetAllCustomSetting();
            if (customSettingModel != null)
            {
                chkCollectAtSoftwareStarts.Checked = (customSettingModel.CanCollectOnStart == 1);
                chkCollectInEvery.Checked = (customSettingModel.CanCollectRegualr == 1);
                chkSendDataPrimeTime.Checked = (customSettingModel.CanSendDataToPrimeTime == 1);
                // A stored polling timeout of 0 is shown as 5 minutes; any other value, such as
                // 10, is shown as stored. NumericUpDown throws if the value lies outside its
                // Minimum and Maximum.
                nudMinutes.Value = customSettingModel.TimeOutForRegularPolling == 0 ? 5 : customSettingModel.TimeOutForRegularPolling;
                txtUserName.Text = customSettingModel.PrimetimeUserName;
                txtPassword.Text = customSettingModel.PrimetimePassword;
            }

            lblVersion.Text = Assembly.GetExecutingAssembly().GetName().Version.ToString();

            // Both report pickers display day/month/year with a four-digit year.
            dtpReportFromDate.CustomFormat = "dd/MM/yyyy";
            dtpReportToDate.CustomFormat = "dd/MM/yyyy";

            this.Text = "Belvolio Time Keeper, Running Version: " + lblVersion.Text;

            // The index is zero-based, so the fifth tab is selected at start.
            tabControl1.SelectedIndex = 4;

            // An empty terminal table gets one terminal named "New Terminal". The terminal grid
            // was already bound by LoadTerminals above, before this check.
            if (terminalRepository.GetAllTerminal().ToList().Count == 0)
            {
                CreateDefaultTerminal("New Terminal");
            }
            // Called directly on the UI thread during construction, so the constructor, and with
            // it the window, waits for it to return.
            if (customSettingModel != null && customSettingModel.CanCollectOnStart == 1)
            {
                GetDataFromClock(1);
            }
            // The other grids are loaded after the collection on start, so they show what it read.
            LoadEmployees();
            LoadRawClockings();
            LoadAbsences();
            if (customSettingModel != null && customSettingModel.CanCollectRegualr == 1)
            {
                // A due time of 0 with period Timeout.Infinite fires the callback once,
                // immediately, on a thread-pool thread rather than the UI thread. Any repeat needs
                // the timer to be re-armed with Change. The field keeps the timer referenced so it
                // is not collected.
                TimerCallback callback = new TimerCallback(GetDataFromClock);
                objTimerScheduler = new System.Threading.Timer(callback, null, 0, Timeout.Infinite);
            }

            // Unlike the collection timer, this one is started whatever the settings say; it uses
            // the same one-shot, thread-pool timing.
            TimerCallback exportclockstoprimetime = new TimerCallback(ExportClockToPrimeTime);
            objClockExportScheduler = new System.Threading.Timer(exportclockstoprimetime, null, 0, Timeout.Infinite);
            SetBulletLabels();
        }

        /// <summary>
        /// Each grid has a current and a backup collection property over backing fields. The Load
        /// methods assign the same collection object to both, so a change made through one is seen
        /// through the other until the next load replaces them.
        /// </summary>
        public ObservableCollection<TerminalModel> CollectionOfTerminalModel
        {
            get => _collectionOfTerminalModel;
            set => _collectionOfTerminalModel = value;
        }

        public ObservableCollection<TerminalModel> CollectionOfTerminalModelBackup
        {
            get => _collectionOfTerminalModelBackup;
            set => _collectionOfTerminalModelBackup = value;
        }

        public ObservableCollection<EmployeeModel> CollectionOfEmployeeModel
        {
            get => _collectionOfEmployeeModel;
            set => _collectionOfEmployeeModel = value;
        }

        public ObservableCollection<EmployeeModel> CollectionOfEmployeeModelBackup
        {
            get => _collectionOfEmployeeModelBackup;
            set => _collectionOfEmployeeModelBackup = value;
        }

        public ObservableCollection<RawClockingModel> CollectionOfRawClockingModel
        {
            get => _collectionOfRawClockingModel;
            set => _collectionOfRawClockingModel = value;
        }

        public ObservableCollection<RawClockingModel> CollectionOfRawClockingModelBackup
        {
            get => _collectionOfRawClockingModelBackup;
            set => _collectionOfRawClockingModelBackup = value;
        }

        public ObservableCollection<AbsenceModel> CollectionOfAbsenceModel
        {
            get => _collectionOfAbsenceModel;
            set => _collectionOfAbsenceModel = value;
        }

        public ObservableCollection<AbsenceModel> CollectionOfAbsenceModelBackup
        {
            get => _collectionOfAbsenceModelBackup;
            set => _collectionOfAbsenceModelBackup = value;
        }

        #region Common method for both System Admin form and Administrator Control
        /// <summary>
        /// Adds up to four Public-profile port rules, inbound and outbound for ports 5050 and 5005.
        /// Each rule is added only when no rule with its exact name exists. Matching is by name
        /// alone, so an existing rule with that name but other settings is left as it is.
        /// </summary>
        public void AddPortsToFirewall()
        {
            #region Inbound/Outbound Port
            //Add Port 
            if (FirewallManager.Instance.Rules.Where(r => r.Name == "5050_TimeKeeper_Outbound").ToList().Count <= 0)
            {
                IRule port1_out = FirewallManager.Instance.CreatePortRule(FirewallProfiles.Public,
                "5050_TimeKeeper_Outbound", 5050);
                port1_out.Direction = FirewallDirection.Outbound;
                FirewallManager.Instance.Rules.Add(port1_out);
            }
            if (FirewallManager.Instance.Rules.Where(r => r.Name == "5050_TimeKeeper_Inbound").ToList().Count <= 0)
            {
                IRule port1_in = FirewallManager.Instance.CreatePortRule(FirewallProfiles.Public,
                        "5050_TimeKeeper_Inbound", 5050);
                port1_in.Direction = FirewallDirection.Inbound;
                FirewallManager.Instance.Rules.Add(port1_in);
            }
            if (FirewallManager.Instance.Rules.Where(r => r.Name == "5005_TimeKeeper_Outbound").ToList().Count <= 0)
            {
                IRule port2_out = FirewallManager.Instance.CreatePortRule(FirewallProfiles.Public,
                                    "5005_TimeKeeper_Outbound", 5005);
                port2_out.Direction = FirewallDirection.Outbound;
                FirewallManager.Instance.Rules.Add(port2_out);
            }
            if (FirewallManager.Instance.Rules.Where(r => r.Name == "5005_TimeKeeper_Inbound").ToList().Count <= 0)
            {
                IRule port2_in = FirewallManager.Instance.CreatePortRule(FirewallProfiles.Public,
                        "5005_TimeKeeper_Inbound", 5005);
                port2_in.Direction = FirewallDirection.Inbound;
                FirewallManager.Instance.Rules.Add(port2_in);
            }
            #endregion
        }
        /// <summary>
        /// Each array holds a single string joined from lines with Environment.NewLine, and only
        /// element 0 is read, so each label gets one multi-line text. The last line of each text
        /// has no trailing newline.
        /// </summary>
        public void SetBulletLabels()
        {
            string[] bullet_list = {
                $"• Employee Roll Call status on your mobile. {Environment.NewLine}" +
                $"• Deduct lunch breaks.{Environment.NewLine}" +
                $"• Calculate night shifts.{Environment.NewLine}" +
                $"• Round to 15mins. {Environment.NewLine}" +
                $"• Grace for being few mins late.{Environment.NewLine}" +
                $"• Show Base and Overtime pay {Environment.NewLine}" +
                $"• Plus more...."};
            bLabel1.Text = bullet_list[0];
            // Reassigning the array replaces it, which is safe because its earlier text is already
            // in bLabel1.
            bullet_list = new string[] { "• Log in to Primetime account or create free one at " };
            bLabel21.Text = bullet_list[0];
            bullet_list = new string[] { $"• Make sure you have all employees in the employees list with correct Employee id numbers they are using at the clock. {Environment.NewLine}"+
            $"• In the settings area above set :- {Environment.NewLine}"+
            $"• Collect when software starts {Environment.NewLine}"+
            $"• Collect in every xx mins as needed.{Environment.NewLine}"+
            $"• Send data to Primetime Automatically. {Environment.NewLine}"+
            $"• Your account username and password. {Environment.NewLine}"+
            $"• Save Configuration" };
            bLabel22.Text = bullet_list[0];

        }
        /// <summary>
        /// Only the Add, Refresh, CSV and PDF buttons of the four grids get tips.
        /// </summary>
        public void SetToolTips()
        {
            // Set up the ToolTip text for the Buttons.

            #region Terminal Tab -- Control
            toolTip1.SetToolTip(btnAddNewTerminal, "Add new Terminal");
            toolTip1.SetToolTip(btnRefreshTerminal, "Refresh Terminal records");
            toolTip1.SetToolTip(btnExportCsvTerminal, "Save Terminal records to csv file");
            toolTip1.SetToolTip(btnExportPdfTerminal, "Save Terminal records to pdf file");

            toolTip1.SetToolTip(btnAddNewEmployee, "Add new Employee");
            toolTip1.SetToolTip(btnRefreshEmployee, "Refresh Employee records");
            toolTip1.SetToolTip(btnExportCsvEmployee, "Save Employee records to csv file");
            toolTip1.SetToolTip(btnExportPdfEmployee, "Save Employee records to pdf file");

            toolTip1.SetToolTip(btnAddNewClock, "Add new Attendance clock time");
            toolTip1.SetToolTip(btnRefreshClock, "Refresh Attendance records");
            toolTip1.SetToolTip(btnExportCsvClock, "Save Attendance records to csv file");
            toolTip1.SetToolTip(btnExportPdfClock, "Save Attendance records to pdf file");

            toolTip1.SetToolTip(btnAddNewAbsence, "Add new Absence");
            toolTip1.SetToolTip(btnRefreshAbsence, "Refresh Absence records");
            toolTip1.SetToolTip(btnExportCsvAbsence, "Save Absence records to csv file");
            toolTip1.SetToolTip(btnExportPdfAbsence, "Save Absence records to pdf file");

            #endregion
        }

        #region Load Data to DataGrid
        /// <summary>
        /// Terminals are fetched whole, without paging. With AutoGenerateColumns off, only the
        /// columns defined on the grid are shown.
        /// </summary>
        public void LoadTerminals()
        {
            CollectionOfTerminalModel = terminalRepository.GetAllTerminal();
            CollectionOfTerminalModelBackup = CollectionOfTerminalModel;

            dgvTerminal.AutoGenerateColumns = false;
            dgvTerminal.DataSource = CollectionOfTerminalModel;
        }
        /// <summary>
        /// Recalculates the page count first, then fetches the page at CurrentPageIndexEmployee.
        /// Calling LoadEmployeesByIndex alone changes pages without recounting.
        /// </summary>
        public void LoadEmployees()
        {
            CalculateTotalPagesForEmployee();
            LoadEmployeesByIndex();
        }
        public void LoadEmployeesByIndex()
        {
            // Fetches PageSizeEmployee rows for the current index and binds that collection as the
            // grid's data source.
            CollectionOfEmployeeModel = employeeRepository.GetAllEmployee(this.PageSizeEmployee, this.CurrentPageIndexEmployee);
            CollectionOfEmployeeModelBackup = CollectionOfEmployeeModel;

            dgvEmployee.AutoGenerateColumns = false;
            dgvEmployee.DataSource = CollectionOfEmployeeModel;
        }
        public void LoadRawClockings()
        {
            // Same count-then-fetch order as LoadEmployees, for clockings.
            CalculateTotalPagesForRawClockings();
            LoadRawClockingsByIndex();
        }
        public void LoadRawClockingsByIndex()
        {
            CollectionOfRawClockingModel = rawClockingRepository.GetAllRawClocking(PageSizeRawClocking, CurrentPageIndexRawClocking);
            CollectionOfRawClockingModelBackup = CollectionOfRawClockingModel;

            dgvClock.AutoGenerateColumns = false;
            dgvClock.DataSource = CollectionOfRawClockingModel;
        }
        public void LoadAbsences()
        {
            // Same count-then-fetch order as LoadEmployees, for absences.
            CalculateTotalPagesForAbsence();
            LoadAbsencesByIndex();
        }
        public void LoadAbsencesByIndex()
        {
            CollectionOfAbsenceModel = absenceRepository.GetAllAbsence(PageSizeAbsence, CurrentPageIndexAbsence);
            CollectionOfAbsenceModelBackup = CollectionOfAbsenceModel;

            dgvAbsence.AutoGenerateColumns = false;
            // The grid is bound to a sorted List copy, newest FromDate first, not to
            // CollectionOfAbsenceModel. The sort covers only the fetched page, and later changes
            // to the collection appear only after another load.
            dgvAbsence.DataSource = CollectionOfAbsenceModel.OrderByDescending(i => i.FromDate).ToList();
        }

        /// <summary>
        /// Parses with the current culture's rules and returns null instead of throwing when the
        /// text does not parse, including null or empty input.
        /// </summary>
        public DateTime? GetValidDateTime(string pDateTime)
        {
            DateTime validDateTime;
            if (DateTime.TryParse(pDateTime, out validDateTime))
            {
                return validDateTime;
            }
            return null;
        }
        #endregion

        #region CSV download

        /// <summary>
        /// Writes the column names, then one row per terminal in collection order. With
        /// HasColumnNames set, SetCell row 0 is the first data row below the names. The returned
        /// value is the SaveFile result; on failure Chilkat's LastErrorText is wrapped in an
        /// Exception, logged, and false is returned.
        /// </summary>
        public bool CreateTerminalCsv(string pFilePath, ObservableCollection<TerminalModel> pCollectionOfTerminalModel)
        {
            Chilkat.Csv csv = new Chilkat.Csv();

            //  Tell the Csv object that the top row contains column names.
            csv.HasColumnNames = true;

            //  Specify the column names.
            //  Note: Column indices are zero-based.
            bool success = csv.SetColumnName(0, "Name");
            success = csv.SetColumnName(1, "IP Address");
            success = csv.SetColumnName(2, "Clock Type");

            //  Populate one row per record.
            for (int i = 0; i < pCollectionOfTerminalModel.Count; i++)
            {
                success = csv.SetCell(i, 0, pCollectionOfTerminalModel[i].Name);
                success = csv.SetCell(i, 1, pCollectionOfTerminalModel[i].IPAddress);
                success = csv.SetCell(i, 2, pCollectionOfTerminalModel[i].ClockType);
            }

            //  Save the final result to CSV.
            success = csv.SaveFile(pFilePath);
            if (!success)
            {
                Exception ex = new Exception(csv.LastErrorText);
                errorLogHelper.LogErrorAsync("MainForm", "CreateTerminalCsv", ex);
                return success;
            }

            return success;
        }

        /// <summary>
        /// Same steps as CreateTerminalCsv with two columns, name and clock id.
        /// </summary>
        public bool CreateEmployeeCsv(string pFilePath, ObservableCollection<EmployeeModel> pCollectionOfEmployeeModel)
        {
            Chilkat.Csv csv = new Chilkat.Csv();

            //  Tell the Csv object that the top row contains column names.
            csv.HasColumnNames = true;

            //  Specify the column names.
            //  Note: Column indices are zero-based.
            bool success = csv.SetColumnName(0, "Name");
            success = csv.SetColumnName(1, "Clock Id");

            //  Populate one row per record.
            for (int i = 0; i < pCollectionOfEmployeeModel.Count; i++)
            {
                success = csv.SetCell(i, 0, pCollectionOfEmployeeModel[i].Name);
                success = csv.SetCell(i, 1, pCollectionOfEmployeeModel[i].ClockId);
            }

            //  Save the final result to CSV.
            success = csv.SaveFile(pFilePath);
            if (!success)
            {
                Exception ex = new Exception(csv.LastErrorText);
                errorLogHelper.LogErrorAsync("MainForm", "CreateEmployeeCsv", ex);
                return success;
            }

            return success;
        }
        /// <summary>
        /// Writes name, date string and time string in collection order; ClockStatus, which the PDF
        /// body includes, is not written here.
        /// </summary>
        public bool CreateRawClockingCsv(string pFilePath, ObservableCollection<RawClockingModel> pCollectionOfRawClockingModel)
        {
            Chilkat.Csv csv = new Chilkat.Csv();

            //  Tell the Csv object that the top row contains column names.
            csv.HasColumnNames = true;

            //  Specify the column names.
            //  Note: Column indices are zero-based.
            bool success = csv.SetColumnName(0, "Employee Name");
            success = csv.SetColumnName(1, "Clock Date");
            success = csv.SetColumnName(2, "Clock Time");

            //  Populate one row per record.
            for (int i = 0; i < pCollectionOfRawClockingModel.Count; i++)
            {
                success = csv.SetCell(i, 0, pCollectionOfRawClockingModel[i].Name);
                success = csv.SetCell(i, 1, pCollectionOfRawClockingModel[i].ClockDateString);
                success = csv.SetCell(i, 2, pCollectionOfRawClockingModel[i].ClockTimeString);
            }

            //  Save the final result to CSV.
            success = csv.SaveFile(pFilePath);
            if (!success)
            {
                Exception ex = new Exception(csv.LastErrorText);
                errorLogHelper.LogErrorAsync("MainForm", "CreateRawClockingCsv", ex);
                return success;
            }

            return success;
        }

        /// <summary>
        /// Rows are written sorted by FromDate, newest first, so a separate index counts rows. For
        /// example, absences starting on days 1, 3 and 2 give rows for day 3, day 2, then day 1.
        /// Failure handling matches the other CSV methods.
        /// </summary>
        public bool CreateAbsenceCsv(string pFilePath, ObservableCollection<AbsenceModel> pCollectionOfAbsenceModel)
        {
            Chilkat.Csv csv = new Chilkat.Csv();

            //  Tell the Csv object that the top row contains column names.
            csv.HasColumnNames = true;

            //  Add 6 columns and specify the column names.
            //  Note: Column indices are zero-based.
            bool success = csv.SetColumnName(0, "Employee Name");
            success = csv.SetColumnName(1, "From Date");
            success = csv.SetColumnName(2, "To Date");
            success = csv.SetColumnName(3, "From Time");
            success = csv.SetColumnName(4, "To Time");
            success = csv.SetColumnName(5, "Absence Name");

            //  Populate the 6 columns, newest absence first.
            int index = 0;
            foreach (var item in pCollectionOfAbsenceModel.OrderByDescending(i => i.FromDate).ToList())
            {
                success = csv.SetCell(index, 0, item.Name);
                success = csv.SetCell(index, 1, item.FromDateString);
                success = csv.SetCell(index, 2, item.ToDateString);
                success = csv.SetCell(index, 3, item.FromTimeString);
                success = csv.SetCell(index, 4, item.ToTimeString);
                success = csv.SetCell(index, 5, item.AbsenceName);
                index++;
            }

            //  Save the final result to CSV.
            success = csv.SaveFile(pFilePath);
            if (!success)
            {
                Exception ex = new Exception(csv.LastErrorText);
                errorLogHelper.LogErrorAsync("MainForm", "CreateAbsenceCsv", ex);
                return success;
            }
            return success;
        }
        #endregion

        #region PDF download
        /// <summary>
        /// Loads the terminal template from the documents folder under
        /// ApplicationConstants.RootPath. It fills xxxFILE_HEADERxxxx with pFileHeader and
        /// xxxLANDSCAPE_ROWSxxxx with one table row per terminal. Replace swaps every occurrence of
        /// a token, and a template without a token comes back unchanged in that part.
        /// </summary>
        public string CreateBodyforTerminalPdf(ObservableCollection<TerminalModel> pCollectionOfTerminalModel, string pFileHeader)
        {
            String HTMLCode = string.Empty;
            string templateHtmlFilePath = ApplicationConstants.RootPath + "\\documents\\Terminal List Template.html";
            // A missing template file throws from the StreamReader constructor; nothing in this
            // method catches it.
            using (StreamReader myReader = new StreamReader(templateHtmlFilePath))
            {
                HTMLCode = myReader.ReadToEnd();
            }

            #region Header details
            HTMLCode = HTMLCode.Replace("xxxFILE_HEADERxxxx", pFileHeader);
            #endregion
            #region Rows
            string rowBuilder = string.Empty;
            foreach (var item in pCollectionOfTerminalModel)
            {
                string localRowBuilder = string.Empty;
                localRowBuilder += "<tr>";
                localRowBuilder += "<th>" + item.Name + "</th>";
                localRowBuilder += "<th>" + item.IPAddress + "</th>";
                localRowBuilder += "<th>" + item.ClockType + "</th>";
                localRowBuilder += "</tr>";
                // Rows are appended in collection order, so the table follows the order of the
                // collection passed in.
                rowBuilder = rowBuilder + localRowBuilder;
            }
            HTMLCode = HTMLCode.Replace("xxxLANDSCAPE_ROWSxxxx", rowBuilder);
            #endregion

            return HTMLCode;
        }
        /// <summary>
        /// Builds the body first, then sets up an A4 landscape converter. Its header comes from
        /// Page-Header.html, filled with the logo path, system name, report name and pFileHeader.
        /// Its footer comes from Page-Footer.html, stamped with the current local time. The
        /// rendered bytes go to pFilePath, and File.Create replaces any existing file there.
        /// </summary>
        public void CreateTerminalPdf(string pFilePath, ObservableCollection<TerminalModel> pCollectionOfTerminalModel, string pFileHeader)
        {
            string LandscapeHTMLCode = CreateBodyforTerminalPdf(pCollectionOfTerminalModel, pFileHeader);
            // instantiate the pdf converter

            HtmlToPdf converter = new HtmlToPdf();
            converter.SerialNumber = "YOUR-HIQPDF-SERIAL-NUMBER";
            converter.Document.FitPageWidth = false;
            converter.Document.PageSize = PdfPageSize.A4;
            converter.Document.PageOrientation = PdfPageOrientation.Landscape;
            //sort out the header

            string HTMLHeaderCode;
            string templateHtmlFilePath = ApplicationConstants.RootPath + "\\documents\\Page-Header.html";
            using (StreamReader myReader = new StreamReader(templateHtmlFilePath))
            { HTMLHeaderCode = myReader.ReadToEnd(); }

            // The logo is referenced by a file-system path, so the image is read from
            // RootPath\documents when the PDF is rendered.
            HTMLHeaderCode = HTMLHeaderCode.Replace("XXXSRCLOGOXXX", ApplicationConstants.RootPath + "\\documents\\biglogowhite.png");
            HTMLHeaderCode = HTMLHeaderCode.Replace("xxxSYSTEMNAMExxx", "Belvolio Time Keeper");
            HTMLHeaderCode = HTMLHeaderCode.Replace("xxxREPORTNAMExxx", "Terminal Report");
            HTMLHeaderCode = HTMLHeaderCode.Replace("xxxREPORTDETAILSxxx", pFileHeader);

            // enable header display in the initial document
            converter.Document.Header.Enabled = true;
            // set header height. if html has dynamic content you may set ForceFitDestHeight=true 
            // and specify initial header height then the header height will be adjusted after 
            // the html is rendered
            converter.Document.Header.Height = 100;
            // add header html to header
            PdfHtml header = new PdfHtml(HTMLHeaderCode, "");
            header.ForceFitDestWidth = true;
            // add header element to header
            converter.Document.Header.Layout(header);

            //footer code
            string fileLocationForFooter = ApplicationConstants.RootPath + "\\documents\\Page-Footer.html";
            string HTMLFooterCode = string.Empty;
            using (StreamReader myReader2 = new StreamReader(fileLocationForFooter))
            {
                HTMLFooterCode = myReader2.ReadToEnd();
            }
            // The stamp uses day/month/year and 24-hour time, so five past two in the afternoon
            // shows as 14:05.
            HTMLFooterCode = HTMLFooterCode.Replace("xxxGENERATEDONxxx", DateTime.Now.ToString("dd/MM/yyyy HH:mm"));



            // enable footer display in the intial document 
            converter.Document.Footer.Enabled = true;
            // set Footer height. if html has dynamic content you may set ForceFitDestHeight=true 
            // and specify initial Footer height then the Footer height will be adjusted after 
            // the html is rendered
            converter.Document.Footer.Height = 62;
            // Placed at the left edge, 5 units down inside the 62-unit footer area;
            // ForceFitDestWidth scales it to the footer's width.
            PdfHtml footer = new PdfHtml(0, 5, HTMLFooterCode, null);
            footer.ForceFitDestWidth = true;
            // add Footer element to Footer
            converter.Document.Footer.Layout(footer);

            // The whole document is rendered in memory before the file is created, so a failed
            // conversion leaves any existing file at pFilePath untouched.
            Byte[] bytes = converter.ConvertHtmlToMemory(LandscapeHTMLCode, "");

            using (System.IO.Stream fileStream = File.Create(pFilePath))
            {
                fileStream.Write(bytes, 0, bytes.Length);
            }
        }

        /// <summary>
        /// Same template filling as CreateBodyforTerminalPdf, using the employee template and two
        /// cells per row, name and clock id.
        /// </summary>
        public string CreateBodyforEmployeePdf(ObservableCollection<EmployeeModel> pCollectionOfEmployeeModel, string pFileHeader)
        {
            String HTMLCode = string.Empty;
            string templateHtmlFilePath = ApplicationConstants.RootPath + "\\documents\\Employee List Template.html";
            using (StreamReader myReader = new StreamReader(templateHtmlFilePath))
            {
                HTMLCode = myReader.ReadToEnd();
            }

            #region Header details
            HTMLCode = HTMLCode.Replace("xxxFILE_HEADERxxxx", pFileHeader);
            #endregion
            #region Rows
            string rowBuilder = string.Empty;
            foreach (var item in pCollectionOfEmployeeModel)
            {
                string localRowBuilder = string.Empty;
                localRowBuilder += "<tr>";
                localRowBuilder += "<th>" + item.Name + "</th>";
                localRowBuilder += "<th>" + item.ClockId + "</th>";
                localRowBuilder += "</tr>";
                rowBuilder = rowBuilder + localRowBuilder;
            }
            HTMLCode = HTMLCode.Replace("xxxLANDSCAPE_ROWSxxxx", rowBuilder);
            #endregion

            return HTMLCode;
        }
        /// <summary>
        /// Same steps as CreateTerminalPdf, with the employee body and "Employee Report" as the
        /// report name.
        /// </summary>
        public void CreateEmployeePdf(string pFilePath, ObservableCollection<EmployeeModel> pCollectionOfEmployeeModel, string pFileHeader)
        {          
            string LandscapeHTMLCode = CreateBodyforEmployeePdf(pCollectionOfEmployeeModel, pFileHeader);
            // instantiate the pdf converter

            HtmlToPdf converter = new HtmlToPdf();
            converter.SerialNumber = "YOUR-HIQPDF-SERIAL-NUMBER";
            converter.Document.FitPageWidth = false;
            converter.Document.PageSize = PdfPageSize.A4;
            converter.Document.PageOrientation = PdfPageOrientation.Landscape;
            //sort out the header

            string HTMLHeaderCode;
            string templateHtmlFilePath = ApplicationConstants.RootPath + "\\documents\\Page-Header.html";
            using (StreamReader myReader = new StreamReader(templateHtmlFilePath))
            { HTMLHeaderCode = myReader.ReadToEnd(); }

            HTMLHeaderCode = HTMLHeaderCode.Replace("XXXSRCLOGOXXX", ApplicationConstants.RootPath + "\\documents\\biglogowhite.png");
            HTMLHeaderCode = HTMLHeaderCode.Replace("xxxSYSTEMNAMExxx", "Belvolio Time Keeper");
            HTMLHeaderCode = HTMLHeaderCode.Replace("xxxREPORTNAMExxx", "Employee Report");
            HTMLHeaderCode = HTMLHeaderCode.Replace("xxxREPORTDETAILSxxx", pFileHeader);

            // enable header display in the initial document
            converter.Document.Header.Enabled = true;
            // set header height. if html has dynamic content you may set ForceFitDestHeight=true 
            // and specify initial header height then the header height will be adjusted after 
            // the html is rendered
            converter.Document.Header.Height = 100;
            // add header html to header
            PdfHtml header = new PdfHtml(HTMLHeaderCode, "");
            header.ForceFitDestWidth = true;
            // add header element to header
            converter.Document.Header.Layout(header);

            //footer code
            string fileLocationForFooter = ApplicationConstants.RootPath + "\\documents\\Page-Footer.html";
            string HTMLFooterCode = string.Empty;
            using (StreamReader myReader2 = new StreamReader(fileLocationForFooter))
            {
                HTMLFooterCode = myReader2.ReadToEnd();
            }
            HTMLFooterCode = HTMLFooterCode.Replace("xxxGENERATEDONxxx", DateTime.Now.ToString("dd/MM/yyyy HH:mm"));



            // enable footer display in the intial document 
            converter.Document.Footer.Enabled = true;
            // set Footer height. if html has dynamic content you may set ForceFitDestHeight=true 
            // and specify initial Footer height then the Footer height will be adjusted after 
            // the html is rendered
            converter.Document.Footer.Height = 62;
            PdfHtml footer = new PdfHtml(0, 5, HTMLFooterCode, null);
            footer.ForceFitDestWidth = true;
            // add Footer element to Footer
            converter.Document.Footer.Layout(footer);

            Byte[] bytes = converter.ConvertHtmlToMemory(LandscapeHTMLCode, "");

            using (System.IO.Stream fileStream = File.Create(pFilePath))
            {
                fileStream.Write(bytes, 0, bytes.Length);
            }
        }

        /// <summary>
        /// Unlike the terminal and employee bodies, cells use td, and each row adds a fourth cell
        /// for ClockStatus after name, date and time. Rows follow collection order.
        /// </summary>
        public string CreateBodyforRawClockingPdf(ObservableCollection<RawClockingModel> pCollectionOfRawClockingModel, string pFileHeader)
        {
            String HTMLCode = string.Empty;
            string templateHtmlFilePath = ApplicationConstants.RootPath + "\\documents\\Clock List Template.html";
            using (StreamReader myReader = new StreamReader(templateHtmlFilePath))
            {
                HTMLCode = myReader.ReadToEnd();
            }

            #region Header details
            HTMLCode = HTMLCode.Replace("xxxFILE_HEADERxxxx", pFileHeader);
            #endregion
            #region Rows
            string rowBuilder = string.Empty;
            foreach (var item in pCollectionOfRawClockingModel)
            {
                string localRowBuilder = string.Empty;
                localRowBuilder += "<tr>";
                localRowBuilder += "<td>" + item.Name + "</td>";
                localRowBuilder += "<td>" + item.ClockDateString + "</td>";
                localRowBuilder += "<td>" + item.ClockTimeString + "</td>";
                localRowBuilder += "<td>" + item.ClockStatus + "</td>";
                localRowBuilder += "</tr>";
                rowBuilder = rowBuilder + localRowBuilder;
            }
            HTMLCode = HTMLCode.Replace("xxxLANDSCAPE_ROWSxxxx", rowBuilder);
            #endregion

            return HTMLCode;
        }
        #endregion

        #endregion
    }
}
