/*
 * Builds a fixed dialog that loads two preference values when it is constructed, lets the user
 * switch logging on or off and pick a folder, and writes both back only after OK passes its check.
 * UpdateControls enables the folder box and the browse button only while the check box is ticked;
 * it runs at load and on every change of the check box. Cancel closes through its DialogResult
 * without touching the INI.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DataFileManager.Globals.Constants;
using DataFileManager.Globals.Functions;
using DataFileManager.Globals.ResourceManagement;

namespace DataFileManager
{
    /// <summary>
    /// The options dialog: whether command-line runs write their history to a log file, and the
    /// folder that file goes to. Both are kept in the preference INI, [Common] "CommandLineLog
    /// Enable" ("1" or "0") and "CommandLineLog SavedFolderPath", where the window's Load handler
    /// and the options buttons read them back.
    /// </summary>
    public class DataFileManagerOption : Form
    {
        private CheckBox chkEnableLog;
        private Label lblFolder;
        private TextBox txtFolderPath;
        private Button btnBrowse;
        private Button btnOK;
        private Button btnCancel;

        public DataFileManagerOption()
        {
            // The controls are created here, so this must run before any of their texts or values
            // are set below.
            this.InitializeComponent();

            XMLResourceManager res = XMLResourceManager.Default;
            this.Text = res.GetMLString("DATA_FILE_MANAGER_0", "Data File Manager");
            this.chkEnableLog.Text = res.GetMLString("COMMAND_LINE_LOG_CHK", "Write the command-line run history to a log file");
            this.lblFolder.Text = res.GetMLString("LOG_FOLDER_0", "Log folder:");
            this.btnOK.Text = res.GetMLString("OK_0", "OK");
            this.btnCancel.Text = res.GetMLString("CANCEL_0", "Cancel");

            // A missing key reads as disabled, and a missing folder as the user's Documents
            // folder, the same defaults the options buttons use when they read the values back.
            this.chkEnableLog.Checked = GlobalFunctions.PreferenceIni.ReadValue(INIContants.Common, INIContants.CommandLineLog, "0") == "1";
            this.txtFolderPath.Text = GlobalFunctions.PreferenceIni.ReadValue(INIContants.Common, INIContants.CommandLineLogFolder,
                Environment.GetFolderPath(Environment.SpecialFolder.Personal));
            // Needed even though CheckedChanged also calls it: a value of "0" leaves Checked
            // false, no event fires, and the folder controls would stay enabled.
            this.UpdateControls();
        }

        private void UpdateControls()
        {
            this.txtFolderPath.Enabled = this.chkEnableLog.Checked;
            this.btnBrowse.Enabled = this.chkEnableLog.Checked;
        }

        private void chkEnableLog_CheckedChanged(object sender, EventArgs e)
        {
            this.UpdateControls();
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (var dlg = new FolderBrowserDialog())
            {
                // Opens the browser at the folder currently typed, so an invalid path simply falls
                // back to the dialog's default.
                dlg.SelectedPath = this.txtFolderPath.Text;
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    this.txtFolderPath.Text = dlg.SelectedPath;
                }
            }
        }

        /// <summary>
        /// An enabled log needs a folder that exists; otherwise the dialog stays open. The values
        /// are written only on OK.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // The trimmed text is both what is checked and what is stored; with logging off the
            // folder is stored without any existence check.
            string folder = this.txtFolderPath.Text.Trim();
            if (this.chkEnableLog.Checked && !System.IO.Directory.Exists(folder))
            {
                MessageBox.Show(XMLResourceManager.Default.GetMLString("INVALID_FOLDER_NAME", "The folder name is invalid."),
                    XMLResourceManager.Default.GetMLString("IDS_ERROR", "Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Puts the cursor back in the folder box so the user can correct it while the
                // dialog stays open.
                this.ActiveControl = this.txtFolderPath;
                return;
            }

            GlobalFunctions.PreferenceIni.WriteValue(INIContants.Common, INIContants.CommandLineLog, this.chkEnableLog.Checked ? "1" : "0");
            GlobalFunctions.PreferenceIni.WriteValue(INIContants.Common, INIContants.CommandLineLogFolder, folder);
            // btnOK has no DialogResult of its own, so OK is set here, and only after both values
            // have been written.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.chkEnableLog = new CheckBox();
            this.lblFolder = new Label();
            this.txtFolderPath = new TextBox();
            this.btnBrowse = new Button();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();

            this.chkEnableLog.AutoSize = true;
            this.chkEnableLog.Location = new Point(15, 15);
            this.chkEnableLog.Name = "chkEnableLog";
            this.chkEnableLog.TabIndex = 0;
            this.chkEnableLog.CheckedChanged += new EventHandler(this.chkEnableLog_CheckedChanged);

            this.lblFolder.AutoSize = true;
            this.lblFolder.Location = new Point(15, 48);
            this.lblFolder.Name = "lblFolder";

            this.txtFolderPath.Location = new Point(90, 45);
            this.txtFolderPath.Name = "txtFolderPath";
            this.txtFolderPath.Size = new Size(270, 21);
            this.txtFolderPath.TabIndex = 1;

            this.btnBrowse.Location = new Point(366, 44);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new Size(30, 23);
            this.btnBrowse.TabIndex = 2;
            this.btnBrowse.Text = "...";
            this.btnBrowse.Click += new EventHandler(this.btnBrowse_Click);

            this.btnOK.Location = new Point(230, 85);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(80, 24);
            this.btnOK.TabIndex = 3;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);

            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(316, 85);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(80, 24);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";

            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(410, 122);
            this.Controls.Add(this.chkEnableLog);
            this.Controls.Add(this.lblFolder);
            this.Controls.Add(this.txtFolderPath);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DataFileManagerOption";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
