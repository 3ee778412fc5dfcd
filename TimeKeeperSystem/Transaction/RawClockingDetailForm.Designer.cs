namespace TimeKeeperSystem.Transaction
{
    partial class RawClockingDetailForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.lblEmployee = new System.Windows.Forms.Label();
            this.cmbEmployee = new System.Windows.Forms.ComboBox();
            this.lblClockDate = new System.Windows.Forms.Label();
            this.dtpClockDate = new System.Windows.Forms.DateTimePicker();
            this.lblClockTime = new System.Windows.Forms.Label();
            this.dtpClockTime = new System.Windows.Forms.DateTimePicker();
            this.lblClockStatus = new System.Windows.Forms.Label();
            this.cmbClockStatus = new System.Windows.Forms.ComboBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblEmployee
            // 
            this.lblEmployee.AutoSize = true;
            this.lblEmployee.Location = new System.Drawing.Point(12, 18);
            this.lblEmployee.Name = "lblEmployee";
            this.lblEmployee.Text = "Employee";
            // 
            // cmbEmployee
            // 
            this.cmbEmployee.Location = new System.Drawing.Point(130, 15);
            this.cmbEmployee.Name = "cmbEmployee";
            this.cmbEmployee.Size = new System.Drawing.Size(220, 23);
            this.cmbEmployee.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lblClockDate
            // 
            this.lblClockDate.AutoSize = true;
            this.lblClockDate.Location = new System.Drawing.Point(12, 50);
            this.lblClockDate.Name = "lblClockDate";
            this.lblClockDate.Text = "Clock Date";
            // 
            // dtpClockDate
            // 
            this.dtpClockDate.Location = new System.Drawing.Point(130, 47);
            this.dtpClockDate.Name = "dtpClockDate";
            this.dtpClockDate.Size = new System.Drawing.Size(220, 23);
            this.dtpClockDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpClockDate.CustomFormat = "dd/MM/yyyy";
            // 
            // lblClockTime
            // 
            this.lblClockTime.AutoSize = true;
            this.lblClockTime.Location = new System.Drawing.Point(12, 82);
            this.lblClockTime.Name = "lblClockTime";
            this.lblClockTime.Text = "Clock Time";
            // 
            // dtpClockTime
            // 
            this.dtpClockTime.Location = new System.Drawing.Point(130, 79);
            this.dtpClockTime.Name = "dtpClockTime";
            this.dtpClockTime.Size = new System.Drawing.Size(220, 23);
            this.dtpClockTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpClockTime.CustomFormat = "HH:mm";
            this.dtpClockTime.ShowUpDown = true;
            // 
            // lblClockStatus
            // 
            this.lblClockStatus.AutoSize = true;
            this.lblClockStatus.Location = new System.Drawing.Point(12, 114);
            this.lblClockStatus.Name = "lblClockStatus";
            this.lblClockStatus.Text = "Status";
            // 
            // cmbClockStatus
            // 
            this.cmbClockStatus.Location = new System.Drawing.Point(130, 111);
            this.cmbClockStatus.Name = "cmbClockStatus";
            this.cmbClockStatus.Size = new System.Drawing.Size(220, 23);
            this.cmbClockStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbClockStatus.Items.AddRange(new object[] { "IN", "OUT" });
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(130, 151);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 26);
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(250, 151);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 26);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // RawClockingDetailForm
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(370, 193);
            this.Controls.Add(this.lblEmployee);
            this.Controls.Add(this.cmbEmployee);
            this.Controls.Add(this.lblClockDate);
            this.Controls.Add(this.dtpClockDate);
            this.Controls.Add(this.lblClockTime);
            this.Controls.Add(this.dtpClockTime);
            this.Controls.Add(this.lblClockStatus);
            this.Controls.Add(this.cmbClockStatus);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RawClockingDetailForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Attendance Clock Detail";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblEmployee;
        private System.Windows.Forms.ComboBox cmbEmployee;
        private System.Windows.Forms.Label lblClockDate;
        private System.Windows.Forms.DateTimePicker dtpClockDate;
        private System.Windows.Forms.Label lblClockTime;
        private System.Windows.Forms.DateTimePicker dtpClockTime;
        private System.Windows.Forms.Label lblClockStatus;
        private System.Windows.Forms.ComboBox cmbClockStatus;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
    }
}
