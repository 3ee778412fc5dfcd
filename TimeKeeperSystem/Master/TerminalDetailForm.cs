/*
 * Dialog that edits one existing terminal, loaded by id in the constructor. Save copies all five
 * fields back into that model, with the port taken from the numeric box. Only the name and IP
 * address must be non-empty, and both are checked for duplicates through the repository. The first
 * failing check is shown and the dialog stays open. Otherwise the model is saved and the dialog
 * closes with OK.
 */
using System;
using System.Windows.Forms;
using TimeKeeperSystem.DataAccess.Master;
using TimeKeeperSystem.DataModels.Master;
using TimeKeeperSystem.Extentions;

namespace TimeKeeperSystem.Master
{
    public partial class TerminalDetailForm : Form
    {
        #region Variables - Instantiate
        TerminalRepository terminalRepository = new TerminalRepository();
        /// <summary>
        /// Set only in the constructor, so every Save works on the terminal loaded there.
        /// </summary>
        TerminalModel terminalModel = null;
        #endregion

        public TerminalDetailForm(int terminalId)
        {
            InitializeComponent();
            terminalModel = terminalRepository.GetTerminalById(terminalId);
            txtName.Text = terminalModel.Name;
            txtIPAddress.Text = terminalModel.IPAddress;
            // Setting Value outside the control's Minimum to Maximum range, 0 to 65535 here, makes
            // WinForms throw ArgumentOutOfRangeException.
            nudPortNumber.Value = terminalModel.PortNumber;
            txtClockType.Text = terminalModel.ClockType;
            txtMacAddress.Text = terminalModel.MacAddress;
        }

        /// <summary>
        /// Save Button Click
        /// A name or IP address that is empty or that another terminal has is refused
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            terminalModel.Name = txtName.Text.SafeTrim();
            terminalModel.IPAddress = txtIPAddress.Text.SafeTrim();
            // Value is a decimal, and with no decimal places it is a whole number, so 4370
            // converts to 4370.
            terminalModel.PortNumber = Convert.ToInt32(nudPortNumber.Value);
            terminalModel.ClockType = txtClockType.Text.SafeTrim();
            terminalModel.MacAddress = txtMacAddress.Text.SafeTrim();

            // Clock type and MAC address are not checked and may be saved empty.
            string message = null;
            if (terminalModel.Name == string.Empty)
            {
                message = "Please enter Terminal Name!";
            }
            else if (terminalModel.IPAddress == string.Empty)
            {
                message = "Please enter IP Address!";
            }
            else if (terminalRepository.IsTerminalNameExist(terminalModel))
            {
                message = "Terminal Name already exists!";
            }
            else if (terminalRepository.IsTerminalIPAddressExist(terminalModel))
            {
                message = "IP Address already exists!";
            }
            // Any message stops the save before InsertOrUpdateTerminal is reached.
            if (message != null)
            {
                MessageBox.Show(message, "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            terminalRepository.InsertOrUpdateTerminal(terminalModel);
            // Set before Close so the caller's ShowDialog returns OK only after a successful save.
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
