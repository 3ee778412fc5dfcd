/*
 * A dialog that records one absence. The constructor binds the employee combo to every employee
 * from EmployeeRepository. Save checks the input, builds an AbsenceModel from the pickers and the
 * text box, and passes it to AbsenceRepository.InsertOrUpdateAbsence. The caller reads
 * DialogResult to learn the outcome: OK after a save and Cancel from the Cancel button. A failed
 * check shows a message and leaves the dialog open with no result set.
 */
using System;
using System.Windows.Forms;
using TimeKeeperSystem.DataAccess.Master;
using TimeKeeperSystem.DataAccess.Transaction;
using TimeKeeperSystem.DataModels.Transaction;
using TimeKeeperSystem.Extentions;

namespace TimeKeeperSystem.Transaction
{
    public partial class AbsenceDetailForm : Form
    {
        #region Variables - Instantiate
        EmployeeRepository employeeRepository = new EmployeeRepository();
        AbsenceRepository absenceRepository = new AbsenceRepository();
        #endregion

        public AbsenceDetailForm()
        {
            InitializeComponent();
            // The combo shows each employee's Name and gives its Id as SelectedValue, which Save
            // turns into EmployeeId with Convert.ToInt32.
            cmbEmployee.DisplayMember = "Name";
            cmbEmployee.ValueMember = "Id";
            cmbEmployee.DataSource = employeeRepository.GetAllEmployee();
        }

        /// <summary>
        /// Save Button Click
        /// An absence needs an employee and a name
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            string message = null;
            // Checks run in order and only the first failure is reported, so with no employee
            // selected the name is never checked. A name of only spaces trims to empty and is
            // refused.
            if (cmbEmployee.SelectedValue == null)
            {
                message = "Please select Employee!";
            }
            else if (txtAbsenceName.Text.SafeTrim() == string.Empty)
            {
                message = "Please enter Absence Name!";
            }
            if (message != null)
            {
                MessageBox.Show(message, "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // FromDate and ToDate are cut to midnight with .Date. FromTime and ToTime keep the
            // whole picker value, date part included.
            AbsenceModel model = new AbsenceModel
            {
                EmployeeId = Convert.ToInt32(cmbEmployee.SelectedValue),
                FromDate = dtpFromDate.Value.Date,
                ToDate = dtpToDate.Value.Date,
                FromTime = dtpFromTime.Value,
                ToTime = dtpToTime.Value,
                AbsenceName = txtAbsenceName.Text.SafeTrim()
            };
            absenceRepository.InsertOrUpdateAbsence(model);
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
