using DataFileManager.UserControls.IPAddressControlLib;
namespace DataFileManager.GUI
{
    partial class InputIpAddress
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
            this.components = new System.ComponentModel.Container();
            this.txtComment = new MaxByteLengthTextBox();
            this.txtPortNo = new System.Windows.Forms.TextBox();
            this.lblIpAddress = new DevComponents.DotNetBar.LabelX();
            this.lblPortNo = new DevComponents.DotNetBar.LabelX();
            this.lblComment = new DevComponents.DotNetBar.LabelX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.btnDefault = new DevComponents.DotNetBar.ButtonX();
            this.txtIPAddress = new global::DataFileManager.UserControls.IPAddressControlLib.IPAddressControl();
            this.styleManager1 = new DevComponents.DotNetBar.StyleManager(this.components);
            this.SuspendLayout();
            // 
            // txtComment
            // 
            this.txtComment.Location = new System.Drawing.Point(95, 65);
            this.txtComment.MaxLengthByte = 80;
            this.txtComment.Name = "txtComment";
            this.txtComment.Size = new System.Drawing.Size(122, 21);
            this.txtComment.TabIndex = 3;
            this.txtComment.Enter += new System.EventHandler(this.textBox_Enter);
            // 
            // txtPortNo
            // 
            this.txtPortNo.Location = new System.Drawing.Point(95, 38);
            this.txtPortNo.MaxLength = 5;
            this.txtPortNo.Name = "txtPortNo";
            this.txtPortNo.Size = new System.Drawing.Size(122, 21);
            this.txtPortNo.TabIndex = 2;
            this.txtPortNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPortNo_KeyDown);
            // 
            // lblIpAddress
            // 
            this.lblIpAddress.BackColor = System.Drawing.Color.Transparent;
            this.lblIpAddress.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rectangular;
            this.lblIpAddress.Location = new System.Drawing.Point(10, 14);
            this.lblIpAddress.Name = "lblIpAddress";
            this.lblIpAddress.Size = new System.Drawing.Size(79, 20);
            this.lblIpAddress.TabIndex = 1;
            this.lblIpAddress.Tag = "TXT=IP_ADDRESS_1;";
            this.lblIpAddress.Text = "&IP address:";
            // 
            // lblPortNo
            // 
            this.lblPortNo.BackColor = System.Drawing.Color.Transparent;
            this.lblPortNo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rectangular;
            this.lblPortNo.Location = new System.Drawing.Point(10, 40);
            this.lblPortNo.Name = "lblPortNo";
            this.lblPortNo.Size = new System.Drawing.Size(79, 20);
            this.lblPortNo.TabIndex = 2;
            this.lblPortNo.Tag = "TXT=PORT_NO_1;";
            this.lblPortNo.Text = "&Port Number:";
            // 
            // lblComment
            // 
            this.lblComment.BackColor = System.Drawing.Color.Transparent;
            this.lblComment.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Rectangular;
            this.lblComment.Location = new System.Drawing.Point(10, 66);
            this.lblComment.Name = "lblComment";
            this.lblComment.Size = new System.Drawing.Size(79, 20);
            this.lblComment.TabIndex = 3;
            this.lblComment.Tag = "TXT=COMMENT_1;";
            this.lblComment.Text = "&Comment:";
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.Orange;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(236, 41);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Tag = "TXT=CANCEL_0;";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.ThemeAware = true;
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.Orange;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(236, 11);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 24);
            this.btnOK.TabIndex = 4;
            this.btnOK.Tag = "TXT=OK_0;";
            this.btnOK.Text = "OK";
            this.btnOK.ThemeAware = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnDefault
            // 
            this.btnDefault.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDefault.ColorTable = DevComponents.DotNetBar.eButtonColor.Orange;
            this.btnDefault.Location = new System.Drawing.Point(236, 71);
            this.btnDefault.Name = "btnDefault";
            this.btnDefault.Size = new System.Drawing.Size(80, 24);
            this.btnDefault.TabIndex = 6;
            this.btnDefault.Tag = "TXT=DEFAULT_1;";
            this.btnDefault.Text = "&Default";
            this.btnDefault.ThemeAware = true;
            this.btnDefault.Click += new System.EventHandler(this.btnDefault_Click);
            // 
            // txtIPAddress
            // 
            this.txtIPAddress.AutoSize = false;
            this.txtIPAddress.BackColor = System.Drawing.SystemColors.Window;
            this.txtIPAddress.Location = new System.Drawing.Point(95, 15);
            this.txtIPAddress.MinimumSize = new System.Drawing.Size(118, 21);
            this.txtIPAddress.Name = "txtIPAddress";
            this.txtIPAddress.ReadOnly = false;
            this.txtIPAddress.Size = new System.Drawing.Size(122, 21);
            this.txtIPAddress.TabIndex = 1;
            this.txtIPAddress.Enter += new System.EventHandler(this.textBox_Enter);
            // 
            // styleManager1
            // 
            this.styleManager1.ManagerStyle = DevComponents.DotNetBar.eStyle.Office2010Black;
            this.styleManager1.MetroColorParameters = new DevComponents.DotNetBar.Metro.ColorTables.MetroColorGeneratorParameters(System.Drawing.Color.White, System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(163)))), ((int)(((byte)(26)))))); // DevComponents.DotNetBar.Metro.ColorTables.BaseColors.Amber
            // 
            // InputIpAddress
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(327, 102);
            this.Controls.Add(this.btnDefault);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblComment);
            this.Controls.Add(this.lblPortNo);
            this.Controls.Add(this.lblIpAddress);
            this.Controls.Add(this.txtPortNo);
            this.Controls.Add(this.txtComment);
            this.Controls.Add(this.txtIPAddress);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InputIpAddress";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "TXT=WNV_TARGETIPSETTING_TITLE_50";
            this.Text = "Target IP Address Settings";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.InputIpAddress_FormClosing);
            this.Shown += new System.EventHandler(this.InputIpAddress_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public IPAddressControl txtIPAddress;
        public MaxByteLengthTextBox txtComment;
        public System.Windows.Forms.TextBox txtPortNo;
        private DevComponents.DotNetBar.LabelX lblIpAddress;
        private DevComponents.DotNetBar.LabelX lblPortNo;
        private DevComponents.DotNetBar.LabelX lblComment;
        private DevComponents.DotNetBar.ButtonX btnCancel;
        private DevComponents.DotNetBar.ButtonX btnOK;
        private DevComponents.DotNetBar.ButtonX btnDefault;
        private DevComponents.DotNetBar.StyleManager styleManager1;
    }
}
