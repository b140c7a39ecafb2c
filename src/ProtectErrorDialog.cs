using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DataFileManager.Globals.Enums;
using DataFileManager.Globals.Functions;
using DataFileManager.Globals.ResourceManagement;
using Communications;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using DataFileManager.Globals.ObfuscatePasswordHelper;

namespace DataFileManager
{
    public class ProtectErrorDialog : Form
    {
        PLCCommunication plcComm;
        EnumPLCTypes plcType;
        /// <summary>
        /// Chooses the caution texts in InvokeDialog and, in btnOk_Click, whether OK checks the
        /// password locally or sends it to the PLC.
        /// </summary>
        ProtectionRemovalMode protectionRemovalMode;
        /// <summary>
        /// Set only by InvokeDialog(string); when true, a successful removal copies the typed
        /// password into Password for the caller.
        /// </summary>
        public bool updatePasswordToPLC;
        int subroutineNumber;
        private IContainer components;
        private TextBoxX txtPassword;
        private ButtonX btnOk;
        private ButtonX btnCancel;
        private PictureBox pictureIcon;
        private LabelX lblCaution1;
        private LabelX lblCaution2;
        private LabelX lblPassword;
        private StyleManager styleManager1;
        XMLResourceManager xmlResourceLoader = XMLResourceManager.Default;
        /// <summary>
        /// The expected password for the local comparison modes, kept apart from the public
        /// Password property, which returns the typed value.
        /// </summary>
        private string password;
        public string Password { get; set; }
        /// <summary>
        /// Used when the password must be checked by the PLC; the PLC type is captured once here
        /// and later drives RemoveProtection's format rules.
        /// </summary>
        public ProtectErrorDialog(PLCCommunication plcComm, ProtectionRemovalMode protectionRemovalMode)
        {
            this.InitializeComponent();
            this.password = string.Empty;
            this.plcComm = plcComm;
            this.plcType = GlobalFunctions.PLCType;
            this.protectionRemovalMode = protectionRemovalMode;
            MultiLanguage.Default.UpdateStrings(this);
        }

        /// <summary>
        /// Used for local comparison only: plcComm stays null and plcType keeps its default, so no
        /// PLC traffic can happen through this instance.
        /// </summary>
        public ProtectErrorDialog(ProtectionRemovalMode protectionRemovalMode, string password, int number)
        {
            this.InitializeComponent();
            this.password = string.Empty;
            this.protectionRemovalMode = protectionRemovalMode;
            this.password = password;
            this.subroutineNumber = number;
            MultiLanguage.Default.UpdateStrings(this);
        }

        #region Form and Control Events
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Also stores the expected password and marks that a successful entry should be reported
        /// back through Password.
        /// </summary>
        public DialogResult InvokeDialog(string password)
        {
            this.password = password;
            updatePasswordToPLC = true;
            return InvokeDialog();
        }

        /// <summary>
        /// The switch has no default case, so any other mode keeps the designer's label texts.
        /// </summary>
        public DialogResult InvokeDialog()
        {
            switch (this.protectionRemovalMode)
            {
                case ProtectionRemovalMode.ProgramTransfer:
                    this.lblCaution1.Text = this.xmlResourceLoader.GetMLString("IDS_WINDLDR_MESSAGE_0016");
                    this.lblCaution2.Text = this.xmlResourceLoader.GetMLString("IDS_WINDLDR_MESSAGE_0017");
                    break;
                case ProtectionRemovalMode.OnlineEdit:
                    this.lblCaution1.Text = this.xmlResourceLoader.GetMLString("IDS_WINDLDR_MESSAGE_0016");
                    this.lblCaution2.Text = this.xmlResourceLoader.GetMLString("IDS_WINDLDR_MESSAGE_0019");
                    break;
                case ProtectionRemovalMode.VerifyPassword:
                    this.lblCaution1.Text = this.xmlResourceLoader.GetMLString("IDS_PASSWORD_DESC_1");
                    this.lblCaution2.Text = this.xmlResourceLoader.GetMLString("IDS_PASSWORD_DESC_2");
                    break;
                case ProtectionRemovalMode.Subroutine:
                    this.lblCaution1.Text = string.Format(this.xmlResourceLoader.GetMLString("DISABLE_SUBROUTINE_PROTECT_DESC_1"), this.subroutineNumber);
                    this.lblCaution2.Text = this.xmlResourceLoader.GetMLString("IDS_PASSWORD_DESC_2");
                    break;
                case ProtectionRemovalMode.SubroutineChangeProtection:
                    this.lblCaution1.Text = this.xmlResourceLoader.GetMLString("CHANGE_SUBROUTINE_PROTECT_DESC_1");
                    this.lblCaution2.Text = string.Empty;
                    break;
            }
            // Limits typing to 16 characters for OpenNet and 8 otherwise; this reads the global
            // PLC type rather than the captured field.
            if (GlobalFunctions.PLCType == EnumPLCTypes.OpenNet)
            {
                this.txtPassword.MaxLength = 16;
            }
            else
            {
                this.txtPassword.MaxLength = 8;
            }
            return ShowDialog();
        }

        /// <summary>
        /// Setting DialogResult on a modal form starts a close. Cancelling it for Retry keeps the
        /// form open after a wrong password while still recording the attempt.
        /// </summary>
        private void ProtectErrorDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.DialogResult == DialogResult.Retry)
            {
                e.Cancel = true;
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            string pwd = this.txtPassword.Text;
            if (this.protectionRemovalMode == ProtectionRemovalMode.VerifyPassword ||
                this.protectionRemovalMode == ProtectionRemovalMode.Subroutine ||
                this.protectionRemovalMode == ProtectionRemovalMode.SubroutineChangeProtection)
            {
                // An exact, case-sensitive comparison. On a mismatch the Close below is cancelled
                // by the FormClosing handler, so the user can try again.
                if (!pwd.Equals(this.password))
                {
                    MessageBox.Show(this.xmlResourceLoader.GetMLString("PASSWORD_INCORRECT"),
                                    this.xmlResourceLoader.GetMLString("IDS_MESSAGE_102"),
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.DialogResult = DialogResult.Retry;
                }
                else
                {
                    this.DialogResult = DialogResult.OK;
                }
                this.Close();
                return;
            }
            // A false result means RemoveProtection has already shown its error; Retry then keeps
            // the dialog up with the text selected for re-entry.
            if (this.RemoveProtection(pwd))
            {
                if (this.updatePasswordToPLC)
                {
                    this.Password = pwd;
                }
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                this.DialogResult = DialogResult.Retry;
                this.txtPassword.SelectAll();
                this.txtPassword.Focus();
            }
        }
        #endregion 

        /// <summary>
        /// Remove the project protection
        /// </summary>
        /// <param name="password"></param>
        /// <returns></returns>
        public bool RemoveProtection(string password)
        {
            // Holds one value per password unit before it is narrowed to bytes below.
            List<ushort> pwdBinData = new List<ushort>();
            if (GlobalFunctions.IsFC4A(this.plcType) || GlobalFunctions.IsFC5A(this.plcType) ||
                GlobalFunctions.IsFT1A(this.plcType) || GlobalFunctions.IsFC6A(this.plcType))
            {
                // For these families the password is free text of up to 8 characters. An empty
                // string passes and becomes eight zero bytes.
                if (password.Length > 8)
                {
                    MessageBox.Show(this.xmlResourceLoader.GetMLString("IDS_PasswordError01", "Password must be in 16 digits."),
                        this.xmlResourceLoader.GetMLString("IDS_MESSAGE_102"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                for (int i = 0; i <= (password.Length - 1); i++)
                {
                    // Each character is stored as its UTF-16 code; the later byte cast keeps only
                    // its low 8 bits.
                    pwdBinData.Add((ushort)password[i]);
                }
            }
            else
            {
                // Other families need exactly four hex digits, checked here and again by the parse
                // below.
                if (password.Length != 4)
                {
                    MessageBox.Show(this.xmlResourceLoader.GetMLString("IDS_PasswordError02", "Password must be 4-digit hex decimal."),
                        this.xmlResourceLoader.GetMLString("IDS_MESSAGE_102", "Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                for (int i = 0; i < password.Length; i++)
                {
                    if (!Uri.IsHexDigit(password[i]))
                    {
                        MessageBox.Show(this.xmlResourceLoader.GetMLString("IDS_PasswordError02", "Password must be 4-digit hex decimal."),
                         this.xmlResourceLoader.GetMLString("IDS_MESSAGE_102", "Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }

                uint digit;
                if (!uint.TryParse(password, System.Globalization.NumberStyles.HexNumber, null, out digit))
                {
                    MessageBox.Show(this.xmlResourceLoader.GetMLString("IDS_PasswordError02", "Password must be 4-digit hex decimal."),
                     this.xmlResourceLoader.GetMLString("IDS_MESSAGE_102", "Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                // The high byte and then the full value are stored; the byte cast later keeps the
                // low byte. For example, "1A2B" parses to 0x1A2B and yields bytes 0x1A, 0x2B.
                pwdBinData.Add((ushort)((((int)digit) >> 8) & 0xFF));
                pwdBinData.Add((ushort)digit);
            }

            // With no communication object, a password that passes the format checks counts as
            // success without contacting any device.
            if (this.plcComm != null)
            {
                List<byte> pwBinData = new List<byte>();
                // Pads or truncates to exactly eight bytes, zero-filled: "1A2B" becomes 1A 2B 00
                // 00 00 00 00 00.
                for (int i = 0; i < 8; i++)
                {
                    pwBinData.Add(i < pwdBinData.Count ? (byte)pwdBinData[i] : (byte)0);
                }


                int firwareMajorNumber;
                int firwareMinorNumber;
                // A shared failure path that reports the error and clears the text box; each
                // caller still returns false itself.
                Action invokeCommonFailed = new Action(() =>
                {
                    MessageBox.Show(this.xmlResourceLoader.GetMLString("IDS_PasswordError03", "Program protect cancel is failed."),
                        this.xmlResourceLoader.GetMLString("IDS_MESSAGE_102", "Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.txtPassword.Text = string.Empty;
                    this.txtPassword.Focus();
                    return;
                });
                bool bConnectionCreated = false;
                var retStatus = this.plcComm.GetFirmwareVersion(out firwareMajorNumber, out firwareMinorNumber);
                if (ResultCode.SUCCESS != retStatus)
                {
                    invokeCommonFailed();
                    return false;
                }

                PLCState state = new PLCState();
                // The PLC state query must succeed before any protection change is attempted.
                retStatus = this.plcComm.GetPLCState(ref state);
                if (ResultCode.SUCCESS != retStatus)
                {
                    invokeCommonFailed();
                    return false;
                }

                try
                {
                    if (GlobalFunctions.IsSupportedPasswordProtectionObfuscation(this.plcType, firwareMajorNumber))
                    {
                        // USB CPU
                        bConnectionCreated = true;
                        retStatus = this.plcComm.Connect(this.plcType, CommunicationInterface.USB, out _);
                        if (retStatus != ResultCode.SUCCESS)
                        {
                            invokeCommonFailed();
                            return false;
                        }

                        byte[] access_token;
                        retStatus = this.plcComm.GetAccessToken(out access_token);
                        if (ResultCode.SUCCESS != retStatus)
                        {
                            invokeCommonFailed();
                            return false;
                        }

                        // Scrambles the eight bytes with the token just read; a null result is
                        // treated as failure.
                        pwBinData = ObfuscatePasswordHelper.CreateObfuscationPassWordCode(pwBinData, access_token);

                        if (null == pwBinData)
                        {
                            invokeCommonFailed();
                            return false;
                        }
                    }

                    // The last argument tells the call whether this method opened the connection
                    // itself.
                    retStatus = this.plcComm.ChangeUserProgramProtection(false, pwBinData.ToArray(), bConnectionCreated);
                    if (ResultCode.SUCCESS != retStatus)
                    {
                        MessageBox.Show(this.xmlResourceLoader.GetMLString("IDS_PasswordError03", "Program protect cancel is failed."),
                            this.xmlResourceLoader.GetMLString("IDS_MESSAGE_102", "Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.txtPassword.Text = string.Empty;
                        this.txtPassword.Focus();
                        return false;
                    }
                }
                finally
                {
                    // The connection is closed only if this method opened it; an existing
                    // connection owned by the caller is left alone.
                    if (bConnectionCreated)
                    {
                        // Close the connection
                        this.plcComm.ConnectionClose();
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Releases the designer component container, which owns the style manager.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The Tag strings are keys that MultiLanguage.UpdateStrings uses to
        /// replace the default texts set here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.txtPassword = new TextBoxX();
            this.btnOk = new ButtonX();
            this.btnCancel = new ButtonX();
            this.pictureIcon = new PictureBox();
            this.lblCaution1 = new LabelX();
            this.lblCaution2 = new LabelX();
            this.lblPassword = new LabelX();
            this.styleManager1 = new StyleManager(this.components);
            ((ISupportInitialize)(this.pictureIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // txtPassword
            // 
            this.txtPassword.Border.Class = "TextBoxBorder";
            this.txtPassword.Border.CornerType = eCornerType.Square;
            this.txtPassword.Location = new Point(131, 78);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new Size(150, 21);
            this.txtPassword.TabIndex = 0;
            // 
            // btnOk
            // 
            this.btnOk.AccessibleRole = AccessibleRole.PushButton;
            this.btnOk.ColorTable = eButtonColor.OrangeWithBackground;
            this.btnOk.Location = new Point(174, 113);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(80, 24);
            this.btnOk.TabIndex = 1;
            this.btnOk.Tag = "TXT=OK_0;";
            this.btnOk.Text = "OK";
            this.btnOk.ThemeAware = true;
            this.btnOk.Click += new EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = AccessibleRole.PushButton;
            this.btnCancel.ColorTable = eButtonColor.OrangeWithBackground;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(260, 113);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(80, 24);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Tag = "TXT=CANCEL_0;";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.ThemeAware = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // pictureIcon
            // 
            this.pictureIcon.Image = Properties.Resources.Exclamation3D_32bits_32;
            this.pictureIcon.ImeMode = ImeMode.NoControl;
            this.pictureIcon.Location = new Point(9, 9);
            this.pictureIcon.Name = "pictureIcon";
            this.pictureIcon.Size = new Size(38, 36);
            this.pictureIcon.SizeMode = PictureBoxSizeMode.CenterImage;
            this.pictureIcon.TabIndex = 5;
            this.pictureIcon.TabStop = false;
            // 
            // lblCaution1
            // 
            this.lblCaution1.AutoSize = true;
            this.lblCaution1.BackColor = SystemColors.Control;
            this.lblCaution1.BackgroundStyle.CornerType = eCornerType.Square;
            this.lblCaution1.Location = new Point(63, 12);
            this.lblCaution1.Name = "lblCaution1";
            this.lblCaution1.Size = new Size(267, 17);
            this.lblCaution1.TabIndex = 33;
            this.lblCaution1.Tag = "TXT=PART_PROTECT_WARNING_MSG_0;";
            this.lblCaution1.Text = "The user Program in the PLC is Password protected.";
            // 
            // lblCaution2
            // 
            this.lblCaution2.BackColor = SystemColors.Control;
            this.lblCaution2.BackgroundStyle.CornerType = eCornerType.Square;
            this.lblCaution2.Location = new Point(63, 31);
            this.lblCaution2.Name = "lblCaution2";
            this.lblCaution2.Size = new Size(277, 34);
            this.lblCaution2.TabIndex = 34;
            this.lblCaution2.Tag = "TXT=PART_PROTECT_INFO_MSG_0;";
            this.lblCaution2.Text = "Input the password and click OK to transfer the program.";
            this.lblCaution2.WordWrap = true;
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.BackColor = SystemColors.Control;
            this.lblPassword.BackgroundStyle.CornerType = eCornerType.Square;
            this.lblPassword.Location = new Point(63, 83);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new Size(57, 17);
            this.lblPassword.TabIndex = 35;
            this.lblPassword.Tag = "TXT=PASSWORD_0;";
            this.lblPassword.Text = "Password:";
            // 
            // styleManager1
            // 
            this.styleManager1.ManagerStyle = eStyle.Office2007Black;
            this.styleManager1.MetroColorParameters = new DevComponents.DotNetBar.Metro.ColorTables.MetroColorGeneratorParameters(Color.White, Color.FromArgb(255, 163, 26));
            // 
            // ProtectErrorDialog
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoValidate = AutoValidate.EnableAllowFocusChange;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(367, 147);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.lblCaution2);
            this.Controls.Add(this.lblCaution1);
            this.Controls.Add(this.pictureIcon);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.txtPassword);
            this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProtectErrorDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Tag = "TXT=WNV_ENTER_PASSWORD_TITLE_50;";
            this.Text = "Protect Error";
            this.FormClosing += new FormClosingEventHandler(this.ProtectErrorDialog_FormClosing);
            ((ISupportInitialize)(this.pictureIcon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
