/*
 * Edits a target IP address, port number and comment in a modal dialog whose text boxes are
 * public, so the caller can read them after it closes. The OK click handler sets DialogResult to
 * Retry before validating and switches it to OK only when the address and port pass. The
 * FormClosing handler cancels any close while the result is Retry, which keeps the dialog open
 * after an error. Reset supplies defaults for the parameterless constructor and the Default
 * button, with the port depending on whether GlobalFunctions reports a display-type PLC. Port
 * keystrokes are filtered to digits and editing keys.
 */
using System;
using System.Windows;
using System.Windows.Forms;
using DataFileManager.Globals.ResourceManagement;
using DataFileManager.Globals.Functions;
using DataFileManager.Globals.Constants;

namespace DataFileManager.GUI
{
    public partial class InputIpAddress : Form
    {
        // For Validation
        private const int minPortNo = 0;
        /// <summary>
        /// Inclusive bounds for the port check in btnOK_Click.
        /// </summary>
        private const int maxPortNo = 65535;

        public InputIpAddress()
        {
            this.InitializeComponent();
            this.Reset();
            MultiLanguage.Default.UpdateStrings(this);
            
        }
        public InputIpAddress(string ipAddress, string portNo, string comment)
        {
            this.InitializeComponent();
            txtIPAddress.Text = ipAddress;
            txtPortNo.Text = portNo;
            txtComment.Text = comment;
            if (string.IsNullOrEmpty(portNo))
            {
                if (GlobalFunctions.IsFT1ADisplay(GlobalFunctions.PLCType))
                    txtPortNo.Text = Constant.EtherPortNumForMaintenanceOfDisplay.ToString();
                else
                    txtPortNo.Text = Constant.EtherPortNumForMaintenance.ToString();
            }
            if (string.IsNullOrEmpty(ipAddress))
            {
                txtIPAddress.Text = "0.0.0.0";
            }
            MultiLanguage.Default.UpdateStrings(this);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Set first so every early return below leaves Retry in place and blocks the close.
            this.DialogResult = System.Windows.Forms.DialogResult.Retry;
            string ipAddress = string.Empty;
            this.txtIPAddress.GetAddressBytes();
            XMLResourceManager resMgr = XMLResourceManager.Default;  
   
            // Children 0, 2, 4 and 6 of the IP control are tested for empty text; any empty one
            // triggers the 0 to 255 range message.
            if (this.txtIPAddress.Controls[0].Text.Equals(string.Empty) || 
                this.txtIPAddress.Controls[2].Text.Equals(string.Empty) ||         
                this.txtIPAddress.Controls[4].Text.Equals(string.Empty) ||
                this.txtIPAddress.Controls[6].Text.Equals(string.Empty) )
            {
                string message = resMgr.GetMLString("IDS_RANGE_ERROR", "Please specify a value between $Min and $Max.").Replace("$Min", "0").Replace("$Max", "255");
                string caption = resMgr.GetMLString("IDS_Error", "Error");

                this.txtIPAddress.Focus();
                MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Check port no
            int portNo = -1;
            // Non-numeric text such as "abc" becomes -1, which falls below minPortNo; "70000"
            // parses but exceeds maxPortNo, so both reach the range error.
            if (!int.TryParse(this.txtPortNo.Text, out portNo))
                portNo = -1;
            if (string.IsNullOrEmpty(txtPortNo.Text) || portNo < InputIpAddress.minPortNo || portNo > InputIpAddress.maxPortNo)
            {
                if(!string.IsNullOrEmpty(txtPortNo.Text))
                resMgr.GetMLString("IDS_INVALID_VALUE_ERROR", "$CurrentValue is not a valid entry.").Replace("$CurrentValue", txtPortNo.Text);

                string message1 = resMgr.GetMLString("IDS_RANGE_ERROR", "Please specify a value between $Min and $Max.").Replace("$Min", "0").Replace("$Max", "65535");
                string caption1 = resMgr.GetMLString("IDS_Error", "Error");

                this.txtPortNo.Focus();
                MessageBox.Show(message1, caption1, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Reached only when every check passes, letting the close go through.
            this.DialogResult = DialogResult.OK;
        }

        private void btnDefault_Click(object sender, EventArgs e)
        {
            this.Reset();
        }

        private void textBox_Enter(object sender, EventArgs e)
        {
        }

        private void Reset()
        {
            if (GlobalFunctions.IsFT1ADisplay(GlobalFunctions.PLCType))
                txtPortNo.Text = Constant.EtherPortNumForMaintenanceOfDisplay.ToString();
            else
                txtPortNo.Text = Constant.EtherPortNumForMaintenance.ToString();

            txtIPAddress.Text = "192.168.1.5";
            txtComment.Text = string.Empty;
        }

        private void txtPortNo_KeyDown(object sender, KeyEventArgs e)
        {
            // Only the suppression that Nud_KeyDown applies to the event matters here; its
            // returned flag is not used.
            Nud_KeyDown(sender, e);
        }
        public bool Nud_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter (13) returns before any filtering, so it is never suppressed.
            if (e.KeyValue == 13) return false;
            try
            {
                if (!e.Shift)
                {
                    // Without Shift, keys outside the digit row (48–57), the keypad digits
                    // (96–105), Backspace (8), Delete (46) and the arrow keys (37–40) are
                    // suppressed unless Alt is held, so shortcuts such as Ctrl+V are blocked as
                    // well. With Shift, every key except Alt combinations is suppressed.
                    if ((e.KeyValue < 48 || e.KeyValue > 57)
                            && (e.KeyValue < 96 || e.KeyValue > 105)
                            && e.KeyValue != 8 && e.KeyValue != 46 
                            && (e.KeyValue < 37 || e.KeyValue > 40) 
                            && !e.Alt)
                    {
                        e.SuppressKeyPress = true;
                    }
                }
                else if (!e.Alt)
                    e.SuppressKeyPress = true;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private void InputIpAddress_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.DialogResult == DialogResult.Retry)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Focuses the IP control once the dialog is displayed, so typing starts with the address.
        /// </summary>
        private void InputIpAddress_Shown(object sender, EventArgs e)
        {
            this.txtIPAddress.Focus();
        }

    }
}
