/*
 * Dialog that creates or edits one employee. The constructor either keeps the blank model or swaps
 * in the one loaded by id and shows its two fields. Save writes the trimmed box text back into
 * that same model and runs four checks in a fixed order. Only the first failure is shown, and the
 * dialog then stays open. Otherwise the model goes to InsertOrUpdateEmployee and the dialog closes
 * with OK, which the caller reads from ShowDialog.
 */
using System;
using System.Windows.Forms;
using TimeKeeperSystem.DataAccess.Master;
using TimeKeeperSystem.DataModels.Master;
using TimeKeeperSystem.Extentions;

namespace TimeKeeperSystem.Master
{
    public partial class EmployeeDetailForm : Form
    {
        #region Variables - Instantiate
        EmployeeRepository employeeRepository = new EmployeeRepository();
        /// <summary>
        /// Stays blank for a new employee and is replaced in the constructor when an id is given;
        /// Save always works on whichever instance is held here.
        /// </summary>
        EmployeeModel employeeModel = new EmployeeModel();
        #endregion

        /// <summary>
        /// Null opens an empty form for a new employee; an id loads that employee.
        /// </summary>
        public EmployeeDetailForm(int? employeeId)
        {
            InitializeComponent();
            if (employeeId != null)
            {
                // Save later passes this loaded instance, with whatever the repository filled in,
                // to InsertOrUpdateEmployee.
                employeeModel = employeeRepository.GetEmployeeById(employeeId);
                txtName.Text = employeeModel.Name;
                txtClockId.Text = employeeModel.ClockId;
            }
        }

        /// <summary>
        /// Save Button Click
        /// A name or clock id that is empty or that another employee has is refused
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            employeeModel.Name = txtName.Text.SafeTrim();
            employeeModel.ClockId = txtClockId.Text.SafeTrim();

            // A null message means every check passed; the else-if chain makes the repository
            // lookups run only after both fields are non-empty.
            string message = null;
            if (employeeModel.Name == string.Empty)
            {
                message = "Please enter Employee Name!";
            }
            else if (employeeModel.ClockId == string.Empty)
            {
                message = "Please enter Clock Id!";
            }
            else if (employeeRepository.IsEmployeeNameExist(employeeModel))
            {
                message = "Employee Name already exists!";
            }
            else if (employeeRepository.IsEmployeeClockIdExist(employeeModel))
            {
                message = "Clock Id already exists!";
            }
            if (message != null)
            {
                MessageBox.Show(message, "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // The model already holds the edited values, so the next Save click reads the
                // boxes again from scratch.
                return;
            }

            employeeRepository.InsertOrUpdateEmployee(employeeModel);
            // Set before Close so the caller's ShowDialog returns OK and the caller knows a record
            // was written.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Nothing is sent to the repository on this path.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
