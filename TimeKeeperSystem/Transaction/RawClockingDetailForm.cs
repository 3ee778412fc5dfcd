/*
 * A dialog that adds one raw clocking by hand. The employee combo lists every employee but gives
 * its ClockId rather than its Id, and the status combo offers IN or OUT. Save turns the choices
 * into a RawClockingModel for RawClockingRepository.InsertOrUpdateRawClocking. DialogResult tells
 * the caller whether a save happened.
 */
using System;
using System.Windows.Forms;
using TimeKeeperSystem.DataAccess.Master;
using TimeKeeperSystem.DataAccess.Transaction;
using TimeKeeperSystem.DataModels.Transaction;

namespace TimeKeeperSystem.Transaction
{
    public partial class RawClockingDetailForm : Form
    {
        #region Variables - Instantiate
        EmployeeRepository employeeRepository = new EmployeeRepository();
        RawClockingRepository rawClockingRepository = new RawClockingRepository();
        #endregion

        public RawClockingDetailForm()
        {
            InitializeComponent();
            cmbEmployee.DisplayMember = "Name";
            // The value is the string ClockId, so Save stores SelectedValue.ToString() as
            // EmployeeClockID. This is why the tests select "102" rather than an Id.
            cmbEmployee.ValueMember = "ClockId";
            cmbEmployee.DataSource = employeeRepository.GetAllEmployee();
            // Index 0 is IN in the designer's item list. A new clocking therefore starts as IN,
            // and the status Text is never empty on save.
            cmbClockStatus.SelectedIndex = 0;
        }

        /// <summary>
        /// Save Button Click
        /// The clocking is saved by the employee's clock id; a punch already stored is skipped
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (cmbEmployee.SelectedValue == null)
            {
                MessageBox.Show("Please select Employee!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // The one chosen status fills both ClockStatus and ActualClockStatus. ClockDate keeps
            // only the date, while ClockTime keeps the whole time picker value, whose date part
            // may differ from ClockDate.
            RawClockingModel model = new RawClockingModel
            {
                EmployeeClockID = cmbEmployee.SelectedValue.ToString(),
                ClockDate = dtpClockDate.Value.Date,
                ClockTime = dtpClockTime.Value,
                ClockStatus = cmbClockStatus.Text,
                ActualClockStatus = cmbClockStatus.Text
            };
            rawClockingRepository.InsertOrUpdateRawClocking(model, true);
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
