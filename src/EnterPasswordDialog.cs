using System;
using System.Drawing;
using System.Windows.Forms;
using DataFileManager.Globals.ResourceManagement;

namespace DataFileManager
{
    /// <summary>
    /// Asks for the user and password that a panel wants before a file job. The window keeps one
    /// instance and shows it again on each rejected attempt (PasswordWrapper).
    /// A panel that has the AO command (system version above 4.54, and every Linux-series panel)
    /// takes any user name, so the name is typed. An older panel knows only the users its user
    /// data lists, so the name is chosen from UserList.
    /// </summary>
    public class EnterPasswordDialog : Form
    {
        private Label lblUser;
        private ComboBox cmbUser;
        private Label lblPassword;
        private TextBox txtPassword;
        private Button btnOK;
        private Button btnCancel;

        public EnterPasswordDialog()
        {
            this.InitializeComponent();

            XMLResourceManager res = XMLResourceManager.Default;
            this.Text = res.GetMLString("DATA_FILE_MANAGER_0", "Data File Manager");
            this.lblUser.Text = res.GetMLString("IDS_USER", "User") + ":";
            this.lblPassword.Text = res.GetMLString("IDS_PASSWORD", "Password") + ":";
            this.btnOK.Text = res.GetMLString("OK_0", "OK");
            this.btnCancel.Text = res.GetMLString("CANCEL_0", "Cancel");

            this.User = string.Empty;
            this.Password = string.Empty;
        }

        /// <summary>
        /// True when the panel accepts a typed user name; false when the user is picked from
        /// UserList.
        /// </summary>
        public bool HasImplementedAOcommand { get; set; }

        /// <summary>
        /// The users offered when HasImplementedAOcommand is false. The caller builds it once and
        /// keeps it for later prompts.
        /// </summary>
        public string[] UserList { get; set; }

        /// <summary>
        /// The user entered or chosen, set when the dialog closes with OK.
        /// </summary>
        public string User { get; private set; }

        /// <summary>
        /// The password entered, set when the dialog closes with OK.
        /// </summary>
        public string Password { get; private set; }

        /// <summary>
        /// Each showing starts with an empty password. The user box keeps the last name, and the
        /// list is filled from UserList when the name is to be chosen.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            this.cmbUser.Items.Clear();
            if (this.HasImplementedAOcommand)
            {
                this.cmbUser.DropDownStyle = ComboBoxStyle.DropDown;
                this.cmbUser.Text = this.User;
            }
            else
            {
                this.cmbUser.DropDownStyle = ComboBoxStyle.DropDownList;
                if (this.UserList != null)
                {
                    this.cmbUser.Items.AddRange(this.UserList);
                }
                int index = this.cmbUser.Items.IndexOf(this.User);
                if (this.cmbUser.Items.Count > 0)
                {
                    this.cmbUser.SelectedIndex = index >= 0 ? index : 0;
                }
            }

            this.txtPassword.Text = string.Empty;
            this.ActiveControl = this.HasImplementedAOcommand && string.IsNullOrEmpty(this.cmbUser.Text) ? (Control)this.cmbUser : this.txtPassword;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.User = this.cmbUser.Text;
            this.Password = this.txtPassword.Text;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.lblUser = new Label();
            this.cmbUser = new ComboBox();
            this.lblPassword = new Label();
            this.txtPassword = new TextBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();

            this.lblUser.AutoSize = true;
            this.lblUser.Location = new Point(15, 18);
            this.lblUser.Name = "lblUser";

            this.cmbUser.Location = new Point(100, 15);
            this.cmbUser.MaxLength = 32;
            this.cmbUser.Name = "cmbUser";
            this.cmbUser.Size = new Size(200, 21);
            this.cmbUser.TabIndex = 0;

            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new Point(15, 48);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Text = "Password:";

            this.txtPassword.Location = new Point(100, 45);
            this.txtPassword.MaxLength = 32;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new Size(200, 21);
            this.txtPassword.TabIndex = 1;
            this.txtPassword.UseSystemPasswordChar = true;

            this.btnOK.Location = new Point(134, 82);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(80, 24);
            this.btnOK.TabIndex = 2;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);

            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(220, 82);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(80, 24);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";

            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(315, 118);
            this.Controls.Add(this.lblUser);
            this.Controls.Add(this.cmbUser);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EnterPasswordDialog";
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
