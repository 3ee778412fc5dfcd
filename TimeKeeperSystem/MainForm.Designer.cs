namespace TimeKeeperSystem
{
    partial class MainForm
    {
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabTerminal = new System.Windows.Forms.TabPage();
            this.tabEmployee = new System.Windows.Forms.TabPage();
            this.tabAttendance = new System.Windows.Forms.TabPage();
            this.tabAbsence = new System.Windows.Forms.TabPage();
            this.tabSettings = new System.Windows.Forms.TabPage();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tbSearchTerminal = new System.Windows.Forms.TextBox();
            this.btnAddNewTerminal = new System.Windows.Forms.Button();
            this.btnRefreshTerminal = new System.Windows.Forms.Button();
            this.btnExportCsvTerminal = new System.Windows.Forms.Button();
            this.btnExportPdfTerminal = new System.Windows.Forms.Button();
            this.dgvTerminal = new System.Windows.Forms.DataGridView();
            this.colTerminalName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTerminalIPAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTerminalId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTerminalClockType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTerminalPortNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEditTerminal = new System.Windows.Forms.DataGridViewButtonColumn();
            this.colDeleteTerminal = new System.Windows.Forms.DataGridViewButtonColumn();
            this.tbSearchEmployee = new System.Windows.Forms.TextBox();
            this.btnAddNewEmployee = new System.Windows.Forms.Button();
            this.btnRefreshEmployee = new System.Windows.Forms.Button();
            this.btnExportCsvEmployee = new System.Windows.Forms.Button();
            this.btnExportPdfEmployee = new System.Windows.Forms.Button();
            this.lblPageInfoEmployee = new System.Windows.Forms.Label();
            this.dgvEmployee = new System.Windows.Forms.DataGridView();
            this.colEmployeeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEmployeeClockId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEmployeeId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEditEmployee = new System.Windows.Forms.DataGridViewButtonColumn();
            this.colDeleteEmployee = new System.Windows.Forms.DataGridViewButtonColumn();
            this.btnAddNewClock = new System.Windows.Forms.Button();
            this.btnRefreshClock = new System.Windows.Forms.Button();
            this.btnExportCsvClock = new System.Windows.Forms.Button();
            this.btnExportPdfClock = new System.Windows.Forms.Button();
            this.lblPageInfoClock = new System.Windows.Forms.Label();
            this.dtpReportFromDate = new System.Windows.Forms.DateTimePicker();
            this.dtpReportToDate = new System.Windows.Forms.DateTimePicker();
            this.btnInOutReport = new System.Windows.Forms.Button();
            this.dgvClock = new System.Windows.Forms.DataGridView();
            this.colClockName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colClockDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colClockTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colClockStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnAddNewAbsence = new System.Windows.Forms.Button();
            this.btnRefreshAbsence = new System.Windows.Forms.Button();
            this.btnExportCsvAbsence = new System.Windows.Forms.Button();
            this.btnExportPdfAbsence = new System.Windows.Forms.Button();
            this.lblPageInfoAbsence = new System.Windows.Forms.Label();
            this.dgvAbsence = new System.Windows.Forms.DataGridView();
            this.colAbsenceEmployeeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAbsenceFromDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAbsenceToDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAbsenceFromTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAbsenceToTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAbsenceName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.chkCollectAtSoftwareStarts = new System.Windows.Forms.CheckBox();
            this.chkCollectInEvery = new System.Windows.Forms.CheckBox();
            this.nudMinutes = new System.Windows.Forms.NumericUpDown();
            this.lblMinutes = new System.Windows.Forms.Label();
            this.chkSendDataPrimeTime = new System.Windows.Forms.CheckBox();
            this.lblUserName = new System.Windows.Forms.Label();
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.btnSaveConfiguration = new System.Windows.Forms.Button();
            this.lblVersionCaption = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.bLabel1 = new System.Windows.Forms.Label();
            this.bLabel21 = new System.Windows.Forms.Label();
            this.bLabel22 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTerminal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEmployee)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvClock)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAbsence)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMinutes)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabTerminal.SuspendLayout();
            this.tabEmployee.SuspendLayout();
            this.tabAttendance.SuspendLayout();
            this.tabAbsence.SuspendLayout();
            this.tabSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabTerminal);
            this.tabControl1.Controls.Add(this.tabEmployee);
            this.tabControl1.Controls.Add(this.tabAttendance);
            this.tabControl1.Controls.Add(this.tabAbsence);
            this.tabControl1.Controls.Add(this.tabSettings);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(984, 661);
            // 
            // tbSearchTerminal
            // 
            this.tbSearchTerminal.Location = new System.Drawing.Point(8, 10);
            this.tbSearchTerminal.Size = new System.Drawing.Size(200, 23);
            this.tbSearchTerminal.Name = "tbSearchTerminal";
            this.tbSearchTerminal.TextChanged += new System.EventHandler(this.tbSearchTerminal_TextChanged);
            // 
            // btnAddNewTerminal
            // 
            this.btnAddNewTerminal.Location = new System.Drawing.Point(220, 9);
            this.btnAddNewTerminal.Size = new System.Drawing.Size(100, 26);
            this.btnAddNewTerminal.Name = "btnAddNewTerminal";
            this.btnAddNewTerminal.Text = "Add new";
            this.btnAddNewTerminal.Click += new System.EventHandler(this.btnAddNewTerminal_Click);
            // 
            // btnRefreshTerminal
            // 
            this.btnRefreshTerminal.Location = new System.Drawing.Point(326, 9);
            this.btnRefreshTerminal.Size = new System.Drawing.Size(100, 26);
            this.btnRefreshTerminal.Name = "btnRefreshTerminal";
            this.btnRefreshTerminal.Text = "Refresh";
            this.btnRefreshTerminal.Click += new System.EventHandler(this.btnRefreshTerminal_Click);
            // 
            // btnExportCsvTerminal
            // 
            this.btnExportCsvTerminal.Location = new System.Drawing.Point(432, 9);
            this.btnExportCsvTerminal.Size = new System.Drawing.Size(100, 26);
            this.btnExportCsvTerminal.Name = "btnExportCsvTerminal";
            this.btnExportCsvTerminal.Text = "Export CSV";
            this.btnExportCsvTerminal.Click += new System.EventHandler(this.btnExportCsvTerminal_Click);
            // 
            // btnExportPdfTerminal
            // 
            this.btnExportPdfTerminal.Location = new System.Drawing.Point(538, 9);
            this.btnExportPdfTerminal.Size = new System.Drawing.Size(100, 26);
            this.btnExportPdfTerminal.Name = "btnExportPdfTerminal";
            this.btnExportPdfTerminal.Text = "Export PDF";
            this.btnExportPdfTerminal.Click += new System.EventHandler(this.btnExportPdfTerminal_Click);
            // 
            // colTerminalName
            // 
            this.colTerminalName.HeaderText = "Name";
            this.colTerminalName.Name = "colTerminalName";
            this.colTerminalName.DataPropertyName = "Name";
            this.colTerminalName.ReadOnly = true;
            // 
            // colTerminalIPAddress
            // 
            this.colTerminalIPAddress.HeaderText = "IP Address";
            this.colTerminalIPAddress.Name = "colTerminalIPAddress";
            this.colTerminalIPAddress.DataPropertyName = "IPAddress";
            this.colTerminalIPAddress.ReadOnly = true;
            // 
            // colTerminalId
            // 
            this.colTerminalId.HeaderText = "Id";
            this.colTerminalId.Name = "colTerminalId";
            this.colTerminalId.DataPropertyName = "Id";
            this.colTerminalId.ReadOnly = true;
            this.colTerminalId.Visible = false;
            // 
            // colTerminalClockType
            // 
            this.colTerminalClockType.HeaderText = "Clock Type";
            this.colTerminalClockType.Name = "colTerminalClockType";
            this.colTerminalClockType.DataPropertyName = "ClockType";
            this.colTerminalClockType.ReadOnly = true;
            // 
            // colTerminalPortNumber
            // 
            this.colTerminalPortNumber.HeaderText = "Port";
            this.colTerminalPortNumber.Name = "colTerminalPortNumber";
            this.colTerminalPortNumber.DataPropertyName = "PortNumber";
            this.colTerminalPortNumber.ReadOnly = true;
            // 
            // colEditTerminal
            // 
            this.colEditTerminal.HeaderText = "Edit";
            this.colEditTerminal.Name = "colEditTerminal";
            this.colEditTerminal.Text = "Edit";
            this.colEditTerminal.UseColumnTextForButtonValue = true;
            // 
            // colDeleteTerminal
            // 
            this.colDeleteTerminal.HeaderText = "Delete";
            this.colDeleteTerminal.Name = "colDeleteTerminal";
            this.colDeleteTerminal.Text = "Delete";
            this.colDeleteTerminal.UseColumnTextForButtonValue = true;
            // 
            // dgvTerminal
            // 
            this.dgvTerminal.AllowUserToAddRows = false;
            this.dgvTerminal.AllowUserToDeleteRows = false;
            this.dgvTerminal.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.dgvTerminal.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvTerminal.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colTerminalName, this.colTerminalIPAddress, this.colTerminalId, this.colTerminalClockType, this.colTerminalPortNumber, this.colEditTerminal, this.colDeleteTerminal });
            this.dgvTerminal.Location = new System.Drawing.Point(8, 44);
            this.dgvTerminal.Size = new System.Drawing.Size(960, 530);
            this.dgvTerminal.Name = "dgvTerminal";
            this.dgvTerminal.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvTerminal_CellContentClick);
            // 
            // tbSearchEmployee
            // 
            this.tbSearchEmployee.Location = new System.Drawing.Point(8, 10);
            this.tbSearchEmployee.Size = new System.Drawing.Size(200, 23);
            this.tbSearchEmployee.Name = "tbSearchEmployee";
            this.tbSearchEmployee.TextChanged += new System.EventHandler(this.tbSearchEmployee_TextChanged);
            // 
            // btnAddNewEmployee
            // 
            this.btnAddNewEmployee.Location = new System.Drawing.Point(220, 9);
            this.btnAddNewEmployee.Size = new System.Drawing.Size(100, 26);
            this.btnAddNewEmployee.Name = "btnAddNewEmployee";
            this.btnAddNewEmployee.Text = "Add new";
            this.btnAddNewEmployee.Click += new System.EventHandler(this.btnAddNewEmployee_Click);
            // 
            // btnRefreshEmployee
            // 
            this.btnRefreshEmployee.Location = new System.Drawing.Point(326, 9);
            this.btnRefreshEmployee.Size = new System.Drawing.Size(100, 26);
            this.btnRefreshEmployee.Name = "btnRefreshEmployee";
            this.btnRefreshEmployee.Text = "Refresh";
            this.btnRefreshEmployee.Click += new System.EventHandler(this.btnRefreshEmployee_Click);
            // 
            // btnExportCsvEmployee
            // 
            this.btnExportCsvEmployee.Location = new System.Drawing.Point(432, 9);
            this.btnExportCsvEmployee.Size = new System.Drawing.Size(100, 26);
            this.btnExportCsvEmployee.Name = "btnExportCsvEmployee";
            this.btnExportCsvEmployee.Text = "Export CSV";
            this.btnExportCsvEmployee.Click += new System.EventHandler(this.btnExportCsvEmployee_Click);
            // 
            // btnExportPdfEmployee
            // 
            this.btnExportPdfEmployee.Location = new System.Drawing.Point(538, 9);
            this.btnExportPdfEmployee.Size = new System.Drawing.Size(100, 26);
            this.btnExportPdfEmployee.Name = "btnExportPdfEmployee";
            this.btnExportPdfEmployee.Text = "Export PDF";
            this.btnExportPdfEmployee.Click += new System.EventHandler(this.btnExportPdfEmployee_Click);
            // 
            // lblPageInfoEmployee
            // 
            this.lblPageInfoEmployee.AutoSize = true;
            this.lblPageInfoEmployee.Location = new System.Drawing.Point(660, 15);
            this.lblPageInfoEmployee.Name = "lblPageInfoEmployee";
            this.lblPageInfoEmployee.Text = "0/0";
            // 
            // colEmployeeName
            // 
            this.colEmployeeName.HeaderText = "Name";
            this.colEmployeeName.Name = "colEmployeeName";
            this.colEmployeeName.DataPropertyName = "Name";
            this.colEmployeeName.ReadOnly = true;
            // 
            // colEmployeeClockId
            // 
            this.colEmployeeClockId.HeaderText = "Clock Id";
            this.colEmployeeClockId.Name = "colEmployeeClockId";
            this.colEmployeeClockId.DataPropertyName = "ClockId";
            this.colEmployeeClockId.ReadOnly = true;
            // 
            // colEmployeeId
            // 
            this.colEmployeeId.HeaderText = "Id";
            this.colEmployeeId.Name = "colEmployeeId";
            this.colEmployeeId.DataPropertyName = "Id";
            this.colEmployeeId.ReadOnly = true;
            this.colEmployeeId.Visible = false;
            // 
            // colEditEmployee
            // 
            this.colEditEmployee.HeaderText = "Edit";
            this.colEditEmployee.Name = "colEditEmployee";
            this.colEditEmployee.Text = "Edit";
            this.colEditEmployee.UseColumnTextForButtonValue = true;
            // 
            // colDeleteEmployee
            // 
            this.colDeleteEmployee.HeaderText = "Delete";
            this.colDeleteEmployee.Name = "colDeleteEmployee";
            this.colDeleteEmployee.Text = "Delete";
            this.colDeleteEmployee.UseColumnTextForButtonValue = true;
            // 
            // dgvEmployee
            // 
            this.dgvEmployee.AllowUserToAddRows = false;
            this.dgvEmployee.AllowUserToDeleteRows = false;
            this.dgvEmployee.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.dgvEmployee.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvEmployee.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colEmployeeName, this.colEmployeeClockId, this.colEmployeeId, this.colEditEmployee, this.colDeleteEmployee });
            this.dgvEmployee.Location = new System.Drawing.Point(8, 44);
            this.dgvEmployee.Size = new System.Drawing.Size(960, 530);
            this.dgvEmployee.Name = "dgvEmployee";
            this.dgvEmployee.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvEmployee_CellContentClick);
            // 
            // btnAddNewClock
            // 
            this.btnAddNewClock.Location = new System.Drawing.Point(8, 9);
            this.btnAddNewClock.Size = new System.Drawing.Size(100, 26);
            this.btnAddNewClock.Name = "btnAddNewClock";
            this.btnAddNewClock.Text = "Add new";
            this.btnAddNewClock.Click += new System.EventHandler(this.btnAddNewClock_Click);
            // 
            // btnRefreshClock
            // 
            this.btnRefreshClock.Location = new System.Drawing.Point(114, 9);
            this.btnRefreshClock.Size = new System.Drawing.Size(100, 26);
            this.btnRefreshClock.Name = "btnRefreshClock";
            this.btnRefreshClock.Text = "Refresh";
            this.btnRefreshClock.Click += new System.EventHandler(this.btnRefreshClock_Click);
            // 
            // btnExportCsvClock
            // 
            this.btnExportCsvClock.Location = new System.Drawing.Point(220, 9);
            this.btnExportCsvClock.Size = new System.Drawing.Size(100, 26);
            this.btnExportCsvClock.Name = "btnExportCsvClock";
            this.btnExportCsvClock.Text = "Export CSV";
            this.btnExportCsvClock.Click += new System.EventHandler(this.btnExportCsvClock_Click);
            // 
            // btnExportPdfClock
            // 
            this.btnExportPdfClock.Location = new System.Drawing.Point(326, 9);
            this.btnExportPdfClock.Size = new System.Drawing.Size(100, 26);
            this.btnExportPdfClock.Name = "btnExportPdfClock";
            this.btnExportPdfClock.Text = "Export PDF";
            this.btnExportPdfClock.Click += new System.EventHandler(this.btnExportPdfClock_Click);
            // 
            // lblPageInfoClock
            // 
            this.lblPageInfoClock.AutoSize = true;
            this.lblPageInfoClock.Location = new System.Drawing.Point(440, 15);
            this.lblPageInfoClock.Name = "lblPageInfoClock";
            this.lblPageInfoClock.Text = "0/0";
            // 
            // dtpReportFromDate
            // 
            this.dtpReportFromDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpReportFromDate.Location = new System.Drawing.Point(500, 10);
            this.dtpReportFromDate.Size = new System.Drawing.Size(110, 23);
            this.dtpReportFromDate.Name = "dtpReportFromDate";
            // 
            // dtpReportToDate
            // 
            this.dtpReportToDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpReportToDate.Location = new System.Drawing.Point(620, 10);
            this.dtpReportToDate.Size = new System.Drawing.Size(110, 23);
            this.dtpReportToDate.Name = "dtpReportToDate";
            // 
            // btnInOutReport
            // 
            this.btnInOutReport.Location = new System.Drawing.Point(740, 9);
            this.btnInOutReport.Size = new System.Drawing.Size(120, 26);
            this.btnInOutReport.Name = "btnInOutReport";
            this.btnInOutReport.Text = "In Out Report";
            this.btnInOutReport.Click += new System.EventHandler(this.btnInOutReport_Click);
            // 
            // colClockName
            // 
            this.colClockName.HeaderText = "Employee Name";
            this.colClockName.Name = "colClockName";
            this.colClockName.DataPropertyName = "Name";
            this.colClockName.ReadOnly = true;
            // 
            // colClockDate
            // 
            this.colClockDate.HeaderText = "Clock Date";
            this.colClockDate.Name = "colClockDate";
            this.colClockDate.DataPropertyName = "ClockDateString";
            this.colClockDate.ReadOnly = true;
            // 
            // colClockTime
            // 
            this.colClockTime.HeaderText = "Clock Time";
            this.colClockTime.Name = "colClockTime";
            this.colClockTime.DataPropertyName = "ClockTimeString";
            this.colClockTime.ReadOnly = true;
            // 
            // colClockStatus
            // 
            this.colClockStatus.HeaderText = "Status";
            this.colClockStatus.Name = "colClockStatus";
            this.colClockStatus.DataPropertyName = "ClockStatus";
            this.colClockStatus.ReadOnly = true;
            // 
            // dgvClock
            // 
            this.dgvClock.AllowUserToAddRows = false;
            this.dgvClock.AllowUserToDeleteRows = false;
            this.dgvClock.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.dgvClock.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvClock.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colClockName, this.colClockDate, this.colClockTime, this.colClockStatus });
            this.dgvClock.Location = new System.Drawing.Point(8, 44);
            this.dgvClock.Size = new System.Drawing.Size(960, 530);
            this.dgvClock.Name = "dgvClock";
            // 
            // btnAddNewAbsence
            // 
            this.btnAddNewAbsence.Location = new System.Drawing.Point(8, 9);
            this.btnAddNewAbsence.Size = new System.Drawing.Size(100, 26);
            this.btnAddNewAbsence.Name = "btnAddNewAbsence";
            this.btnAddNewAbsence.Text = "Add new";
            this.btnAddNewAbsence.Click += new System.EventHandler(this.btnAddNewAbsence_Click);
            // 
            // btnRefreshAbsence
            // 
            this.btnRefreshAbsence.Location = new System.Drawing.Point(114, 9);
            this.btnRefreshAbsence.Size = new System.Drawing.Size(100, 26);
            this.btnRefreshAbsence.Name = "btnRefreshAbsence";
            this.btnRefreshAbsence.Text = "Refresh";
            this.btnRefreshAbsence.Click += new System.EventHandler(this.btnRefreshAbsence_Click);
            // 
            // btnExportCsvAbsence
            // 
            this.btnExportCsvAbsence.Location = new System.Drawing.Point(220, 9);
            this.btnExportCsvAbsence.Size = new System.Drawing.Size(100, 26);
            this.btnExportCsvAbsence.Name = "btnExportCsvAbsence";
            this.btnExportCsvAbsence.Text = "Export CSV";
            this.btnExportCsvAbsence.Click += new System.EventHandler(this.btnExportCsvAbsence_Click);
            // 
            // btnExportPdfAbsence
            // 
            this.btnExportPdfAbsence.Location = new System.Drawing.Point(326, 9);
            this.btnExportPdfAbsence.Size = new System.Drawing.Size(100, 26);
            this.btnExportPdfAbsence.Name = "btnExportPdfAbsence";
            this.btnExportPdfAbsence.Text = "Export PDF";
            this.btnExportPdfAbsence.Click += new System.EventHandler(this.btnExportPdfAbsence_Click);
            // 
            // lblPageInfoAbsence
            // 
            this.lblPageInfoAbsence.AutoSize = true;
            this.lblPageInfoAbsence.Location = new System.Drawing.Point(440, 15);
            this.lblPageInfoAbsence.Name = "lblPageInfoAbsence";
            this.lblPageInfoAbsence.Text = "0/0";
            // 
            // colAbsenceEmployeeName
            // 
            this.colAbsenceEmployeeName.HeaderText = "Employee Name";
            this.colAbsenceEmployeeName.Name = "colAbsenceEmployeeName";
            this.colAbsenceEmployeeName.DataPropertyName = "Name";
            this.colAbsenceEmployeeName.ReadOnly = true;
            // 
            // colAbsenceFromDate
            // 
            this.colAbsenceFromDate.HeaderText = "From Date";
            this.colAbsenceFromDate.Name = "colAbsenceFromDate";
            this.colAbsenceFromDate.DataPropertyName = "FromDateString";
            this.colAbsenceFromDate.ReadOnly = true;
            // 
            // colAbsenceToDate
            // 
            this.colAbsenceToDate.HeaderText = "To Date";
            this.colAbsenceToDate.Name = "colAbsenceToDate";
            this.colAbsenceToDate.DataPropertyName = "ToDateString";
            this.colAbsenceToDate.ReadOnly = true;
            // 
            // colAbsenceFromTime
            // 
            this.colAbsenceFromTime.HeaderText = "From Time";
            this.colAbsenceFromTime.Name = "colAbsenceFromTime";
            this.colAbsenceFromTime.DataPropertyName = "FromTimeString";
            this.colAbsenceFromTime.ReadOnly = true;
            // 
            // colAbsenceToTime
            // 
            this.colAbsenceToTime.HeaderText = "To Time";
            this.colAbsenceToTime.Name = "colAbsenceToTime";
            this.colAbsenceToTime.DataPropertyName = "ToTimeString";
            this.colAbsenceToTime.ReadOnly = true;
            // 
            // colAbsenceName
            // 
            this.colAbsenceName.HeaderText = "Absence Name";
            this.colAbsenceName.Name = "colAbsenceName";
            this.colAbsenceName.DataPropertyName = "AbsenceName";
            this.colAbsenceName.ReadOnly = true;
            // 
            // dgvAbsence
            // 
            this.dgvAbsence.AllowUserToAddRows = false;
            this.dgvAbsence.AllowUserToDeleteRows = false;
            this.dgvAbsence.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.dgvAbsence.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvAbsence.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.colAbsenceEmployeeName, this.colAbsenceFromDate, this.colAbsenceToDate, this.colAbsenceFromTime, this.colAbsenceToTime, this.colAbsenceName });
            this.dgvAbsence.Location = new System.Drawing.Point(8, 44);
            this.dgvAbsence.Size = new System.Drawing.Size(960, 530);
            this.dgvAbsence.Name = "dgvAbsence";
            // 
            // chkCollectAtSoftwareStarts
            // 
            this.chkCollectAtSoftwareStarts.AutoSize = true;
            this.chkCollectAtSoftwareStarts.Location = new System.Drawing.Point(12, 14);
            this.chkCollectAtSoftwareStarts.Name = "chkCollectAtSoftwareStarts";
            this.chkCollectAtSoftwareStarts.Text = "Collect when software starts";
            // 
            // chkCollectInEvery
            // 
            this.chkCollectInEvery.AutoSize = true;
            this.chkCollectInEvery.Location = new System.Drawing.Point(12, 44);
            this.chkCollectInEvery.Name = "chkCollectInEvery";
            this.chkCollectInEvery.Text = "Collect in every";
            // 
            // nudMinutes
            // 
            this.nudMinutes.Location = new System.Drawing.Point(160, 42);
            this.nudMinutes.Size = new System.Drawing.Size(60, 23);
            this.nudMinutes.Minimum = 1;
            this.nudMinutes.Maximum = 1440;
            this.nudMinutes.Value = 5;
            this.nudMinutes.Name = "nudMinutes";
            // 
            // lblMinutes
            // 
            this.lblMinutes.AutoSize = true;
            this.lblMinutes.Location = new System.Drawing.Point(226, 46);
            this.lblMinutes.Name = "lblMinutes";
            this.lblMinutes.Text = "mins";
            // 
            // chkSendDataPrimeTime
            // 
            this.chkSendDataPrimeTime.AutoSize = true;
            this.chkSendDataPrimeTime.Location = new System.Drawing.Point(12, 74);
            this.chkSendDataPrimeTime.Name = "chkSendDataPrimeTime";
            this.chkSendDataPrimeTime.Text = "Send data to Primetime Automatically";
            // 
            // lblUserName
            // 
            this.lblUserName.AutoSize = true;
            this.lblUserName.Location = new System.Drawing.Point(12, 110);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Text = "User Name";
            // 
            // txtUserName
            // 
            this.txtUserName.Location = new System.Drawing.Point(160, 106);
            this.txtUserName.Size = new System.Drawing.Size(200, 23);
            this.txtUserName.Name = "txtUserName";
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(12, 140);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Text = "Password";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(160, 136);
            this.txtPassword.Size = new System.Drawing.Size(200, 23);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.UseSystemPasswordChar = true;
            // 
            // btnSaveConfiguration
            // 
            this.btnSaveConfiguration.Location = new System.Drawing.Point(160, 170);
            this.btnSaveConfiguration.Size = new System.Drawing.Size(150, 26);
            this.btnSaveConfiguration.Name = "btnSaveConfiguration";
            this.btnSaveConfiguration.Text = "Save Configuration";
            this.btnSaveConfiguration.Click += new System.EventHandler(this.btnSaveConfiguration_Click);
            // 
            // lblVersionCaption
            // 
            this.lblVersionCaption.AutoSize = true;
            this.lblVersionCaption.Location = new System.Drawing.Point(12, 214);
            this.lblVersionCaption.Name = "lblVersionCaption";
            this.lblVersionCaption.Text = "Version";
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.Location = new System.Drawing.Point(160, 214);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Text = "";
            // 
            // bLabel1
            // 
            this.bLabel1.AutoSize = true;
            this.bLabel1.Location = new System.Drawing.Point(12, 250);
            this.bLabel1.Name = "bLabel1";
            this.bLabel1.Text = "";
            // 
            // bLabel21
            // 
            this.bLabel21.AutoSize = true;
            this.bLabel21.Location = new System.Drawing.Point(12, 366);
            this.bLabel21.Name = "bLabel21";
            this.bLabel21.Text = "";
            // 
            // bLabel22
            // 
            this.bLabel22.AutoSize = true;
            this.bLabel22.Location = new System.Drawing.Point(12, 396);
            this.bLabel22.Name = "bLabel22";
            this.bLabel22.Text = "";
            // 
            // tabTerminal
            // 
            this.tabTerminal.Controls.Add(this.tbSearchTerminal);
            this.tabTerminal.Controls.Add(this.btnAddNewTerminal);
            this.tabTerminal.Controls.Add(this.btnRefreshTerminal);
            this.tabTerminal.Controls.Add(this.btnExportCsvTerminal);
            this.tabTerminal.Controls.Add(this.btnExportPdfTerminal);
            this.tabTerminal.Controls.Add(this.dgvTerminal);
            this.tabTerminal.Location = new System.Drawing.Point(4, 24);
            this.tabTerminal.Name = "tabTerminal";
            this.tabTerminal.Padding = new System.Windows.Forms.Padding(3);
            this.tabTerminal.Size = new System.Drawing.Size(976, 633);
            this.tabTerminal.Text = "Terminals";
            this.tabTerminal.UseVisualStyleBackColor = true;
            // 
            // tabEmployee
            // 
            this.tabEmployee.Controls.Add(this.tbSearchEmployee);
            this.tabEmployee.Controls.Add(this.btnAddNewEmployee);
            this.tabEmployee.Controls.Add(this.btnRefreshEmployee);
            this.tabEmployee.Controls.Add(this.btnExportCsvEmployee);
            this.tabEmployee.Controls.Add(this.btnExportPdfEmployee);
            this.tabEmployee.Controls.Add(this.lblPageInfoEmployee);
            this.tabEmployee.Controls.Add(this.dgvEmployee);
            this.tabEmployee.Location = new System.Drawing.Point(4, 24);
            this.tabEmployee.Name = "tabEmployee";
            this.tabEmployee.Padding = new System.Windows.Forms.Padding(3);
            this.tabEmployee.Size = new System.Drawing.Size(976, 633);
            this.tabEmployee.Text = "Employees";
            this.tabEmployee.UseVisualStyleBackColor = true;
            // 
            // tabAttendance
            // 
            this.tabAttendance.Controls.Add(this.btnAddNewClock);
            this.tabAttendance.Controls.Add(this.btnRefreshClock);
            this.tabAttendance.Controls.Add(this.btnExportCsvClock);
            this.tabAttendance.Controls.Add(this.btnExportPdfClock);
            this.tabAttendance.Controls.Add(this.lblPageInfoClock);
            this.tabAttendance.Controls.Add(this.dtpReportFromDate);
            this.tabAttendance.Controls.Add(this.dtpReportToDate);
            this.tabAttendance.Controls.Add(this.btnInOutReport);
            this.tabAttendance.Controls.Add(this.dgvClock);
            this.tabAttendance.Location = new System.Drawing.Point(4, 24);
            this.tabAttendance.Name = "tabAttendance";
            this.tabAttendance.Padding = new System.Windows.Forms.Padding(3);
            this.tabAttendance.Size = new System.Drawing.Size(976, 633);
            this.tabAttendance.Text = "Attendance";
            this.tabAttendance.UseVisualStyleBackColor = true;
            // 
            // tabAbsence
            // 
            this.tabAbsence.Controls.Add(this.btnAddNewAbsence);
            this.tabAbsence.Controls.Add(this.btnRefreshAbsence);
            this.tabAbsence.Controls.Add(this.btnExportCsvAbsence);
            this.tabAbsence.Controls.Add(this.btnExportPdfAbsence);
            this.tabAbsence.Controls.Add(this.lblPageInfoAbsence);
            this.tabAbsence.Controls.Add(this.dgvAbsence);
            this.tabAbsence.Location = new System.Drawing.Point(4, 24);
            this.tabAbsence.Name = "tabAbsence";
            this.tabAbsence.Padding = new System.Windows.Forms.Padding(3);
            this.tabAbsence.Size = new System.Drawing.Size(976, 633);
            this.tabAbsence.Text = "Absence";
            this.tabAbsence.UseVisualStyleBackColor = true;
            // 
            // tabSettings
            // 
            this.tabSettings.Controls.Add(this.chkCollectAtSoftwareStarts);
            this.tabSettings.Controls.Add(this.chkCollectInEvery);
            this.tabSettings.Controls.Add(this.nudMinutes);
            this.tabSettings.Controls.Add(this.lblMinutes);
            this.tabSettings.Controls.Add(this.chkSendDataPrimeTime);
            this.tabSettings.Controls.Add(this.lblUserName);
            this.tabSettings.Controls.Add(this.txtUserName);
            this.tabSettings.Controls.Add(this.lblPassword);
            this.tabSettings.Controls.Add(this.txtPassword);
            this.tabSettings.Controls.Add(this.btnSaveConfiguration);
            this.tabSettings.Controls.Add(this.lblVersionCaption);
            this.tabSettings.Controls.Add(this.lblVersion);
            this.tabSettings.Controls.Add(this.bLabel1);
            this.tabSettings.Controls.Add(this.bLabel21);
            this.tabSettings.Controls.Add(this.bLabel22);
            this.tabSettings.Location = new System.Drawing.Point(4, 24);
            this.tabSettings.Name = "tabSettings";
            this.tabSettings.Padding = new System.Windows.Forms.Padding(3);
            this.tabSettings.Size = new System.Drawing.Size(976, 633);
            this.tabSettings.Text = "Settings";
            this.tabSettings.UseVisualStyleBackColor = true;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 661);
            this.Controls.Add(this.tabControl1);
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Time Keeper";
            ((System.ComponentModel.ISupportInitialize)(this.dgvTerminal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEmployee)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvClock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAbsence)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMinutes)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabTerminal.ResumeLayout(false);
            this.tabTerminal.PerformLayout();
            this.tabEmployee.ResumeLayout(false);
            this.tabEmployee.PerformLayout();
            this.tabAttendance.ResumeLayout(false);
            this.tabAttendance.PerformLayout();
            this.tabAbsence.ResumeLayout(false);
            this.tabAbsence.PerformLayout();
            this.tabSettings.ResumeLayout(false);
            this.tabSettings.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabTerminal;
        private System.Windows.Forms.TabPage tabEmployee;
        private System.Windows.Forms.TabPage tabAttendance;
        private System.Windows.Forms.TabPage tabAbsence;
        private System.Windows.Forms.TabPage tabSettings;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.TextBox tbSearchTerminal;
        private System.Windows.Forms.Button btnAddNewTerminal;
        private System.Windows.Forms.Button btnRefreshTerminal;
        private System.Windows.Forms.Button btnExportCsvTerminal;
        private System.Windows.Forms.Button btnExportPdfTerminal;
        private System.Windows.Forms.DataGridView dgvTerminal;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTerminalName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTerminalIPAddress;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTerminalId;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTerminalClockType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTerminalPortNumber;
        private System.Windows.Forms.DataGridViewButtonColumn colEditTerminal;
        private System.Windows.Forms.DataGridViewButtonColumn colDeleteTerminal;
        private System.Windows.Forms.TextBox tbSearchEmployee;
        private System.Windows.Forms.Button btnAddNewEmployee;
        private System.Windows.Forms.Button btnRefreshEmployee;
        private System.Windows.Forms.Button btnExportCsvEmployee;
        private System.Windows.Forms.Button btnExportPdfEmployee;
        private System.Windows.Forms.Label lblPageInfoEmployee;
        private System.Windows.Forms.DataGridView dgvEmployee;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEmployeeName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEmployeeClockId;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEmployeeId;
        private System.Windows.Forms.DataGridViewButtonColumn colEditEmployee;
        private System.Windows.Forms.DataGridViewButtonColumn colDeleteEmployee;
        private System.Windows.Forms.Button btnAddNewClock;
        private System.Windows.Forms.Button btnRefreshClock;
        private System.Windows.Forms.Button btnExportCsvClock;
        private System.Windows.Forms.Button btnExportPdfClock;
        private System.Windows.Forms.Label lblPageInfoClock;
        private System.Windows.Forms.DateTimePicker dtpReportFromDate;
        private System.Windows.Forms.DateTimePicker dtpReportToDate;
        private System.Windows.Forms.Button btnInOutReport;
        private System.Windows.Forms.DataGridView dgvClock;
        private System.Windows.Forms.DataGridViewTextBoxColumn colClockName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colClockDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colClockTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colClockStatus;
        private System.Windows.Forms.Button btnAddNewAbsence;
        private System.Windows.Forms.Button btnRefreshAbsence;
        private System.Windows.Forms.Button btnExportCsvAbsence;
        private System.Windows.Forms.Button btnExportPdfAbsence;
        private System.Windows.Forms.Label lblPageInfoAbsence;
        private System.Windows.Forms.DataGridView dgvAbsence;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAbsenceEmployeeName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAbsenceFromDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAbsenceToDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAbsenceFromTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAbsenceToTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAbsenceName;
        private System.Windows.Forms.CheckBox chkCollectAtSoftwareStarts;
        private System.Windows.Forms.CheckBox chkCollectInEvery;
        private System.Windows.Forms.NumericUpDown nudMinutes;
        private System.Windows.Forms.Label lblMinutes;
        private System.Windows.Forms.CheckBox chkSendDataPrimeTime;
        private System.Windows.Forms.Label lblUserName;
        private System.Windows.Forms.TextBox txtUserName;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Button btnSaveConfiguration;
        private System.Windows.Forms.Label lblVersionCaption;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Label bLabel1;
        private System.Windows.Forms.Label bLabel21;
        private System.Windows.Forms.Label bLabel22;
    }
}
