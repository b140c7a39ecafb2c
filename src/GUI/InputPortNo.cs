/*
 * Shows a fixed dialog for a port number that accepts only digits and control keys, and closes
 * with OK only when the text parses to 0 to 65535.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DataFileManager.Globals.ResourceManagement;

namespace DataFileManager.GUI
{
    /// <summary>
    /// Asks for one port number (0 to 65535). The caller reads txtPortNo after OK.
    /// </summary>
    public class InputPortNo : Form
    {
        private const int minPortNo = 0;
        private const int maxPortNo = 65535;

        private Label lblPortNo;
        public TextBox txtPortNo;
        private Button btnOK;
        private Button btnCancel;

        public InputPortNo(string port)
        {
            this.InitializeComponent();

            XMLResourceManager res = XMLResourceManager.Default;
            this.Text = res.GetMLString("DATA_FILE_MANAGER_0", "Data File Manager");
            this.btnCancel.Text = res.GetMLString("CANCEL_0", "Cancel");
            // A null port shows an empty field.
            this.txtPortNo.Text = port ?? string.Empty;
        }

        /// <summary>
        /// A blank or out-of-range number keeps the dialog open with the range message.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            int portNo;
            // The field holds 5 digits, so 65536 to 99999 reach the range check, and a blank field
            // fails the parse.
            if (!int.TryParse(this.txtPortNo.Text, out portNo) || portNo < minPortNo || portNo > maxPortNo)
            {
                XMLResourceManager res = XMLResourceManager.Default;
                string message = res.GetMLString("IDS_RANGE_ERROR", "Please specify a value between $Min and $Max.")
                    .Replace("$Min", minPortNo.ToString()).Replace("$Max", maxPortNo.ToString());
                // Focus is set first so that the field is active again once the message box
                // closes.
                this.txtPortNo.Focus();
                MessageBox.Show(message, res.GetMLString("IDS_Error", "Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The OK button has no DialogResult of its own, so the form stays open until this
            // line.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void txtPortNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Control keys pass so Backspace still works; setting Handled drops any other
            // non-digit.
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void InitializeComponent()
        {
            this.lblPortNo = new Label();
            this.txtPortNo = new TextBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();

            this.lblPortNo.AutoSize = true;
            this.lblPortNo.Location = new Point(15, 18);
            this.lblPortNo.Name = "lblPortNo";
            this.lblPortNo.Text = "Port No.:";

            this.txtPortNo.Location = new Point(95, 15);
            this.txtPortNo.MaxLength = 5;
            this.txtPortNo.Name = "txtPortNo";
            this.txtPortNo.Size = new Size(122, 21);
            this.txtPortNo.TabIndex = 0;
            this.txtPortNo.KeyPress += new KeyPressEventHandler(this.txtPortNo_KeyPress);

            this.btnOK.Location = new Point(51, 50);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(80, 24);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);

            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(137, 50);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(80, 24);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";

            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(232, 86);
            this.Controls.Add(this.lblPortNo);
            this.Controls.Add(this.txtPortNo);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InputPortNo";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
