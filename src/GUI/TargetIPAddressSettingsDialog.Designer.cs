namespace DataFileManager.GUI
{
    partial class TargetIPAddressSettingsDialog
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
            this.lblTargetIPAddress = new DevComponents.DotNetBar.LabelX();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.styleManager1 = new DevComponents.DotNetBar.StyleManager(this.components);
            this.lblTargetPortNo = new DevComponents.DotNetBar.LabelX();
            this.nudTargetPortNo = new DevComponents.Editors.IntegerInput();
            this.nudPortNo = new DevComponents.Editors.IntegerInput();
            this.checkIPAddress = new System.Windows.Forms.CheckBox();
            this.checkSubnetMask = new System.Windows.Forms.CheckBox();
            this.checkDefaultGateway = new System.Windows.Forms.CheckBox();
            this.checkPortNo = new System.Windows.Forms.CheckBox();
            this.labelChangeNetworkSetting = new DevComponents.DotNetBar.LabelX();
            this.ipAddress = new global::DataFileManager.UserControls.IPAddressControlLib.IPAddressControl();
            this.ipTargetIPAddress = new global::DataFileManager.UserControls.IPAddressControlLib.IPAddressControl();
            this.ipDefaultGateway = new global::DataFileManager.UserControls.IPAddressControlLib.IPAddressControl();
            this.ipSubNetMask = new global::DataFileManager.UserControls.IPAddressControlLib.IPAddressControl();
            this.lblLine1 = new System.Windows.Forms.Label();
            this.rdUseCommunication = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.rdUseSetting = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.lblComm = new DevComponents.DotNetBar.LabelX();
            ((System.ComponentModel.ISupportInitialize)(this.nudTargetPortNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPortNo)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTargetIPAddress
            // 
            // 
            // 
            // 
            this.lblTargetIPAddress.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTargetIPAddress.Location = new System.Drawing.Point(12, 12);
            this.lblTargetIPAddress.Name = "lblTargetIPAddress";
            this.lblTargetIPAddress.Size = new System.Drawing.Size(119, 19);
            this.lblTargetIPAddress.TabIndex = 0;
            this.lblTargetIPAddress.Tag = "TXT=WNV_TARGETIPSETTINGS_TARGETIP_50";
            this.lblTargetIPAddress.Text = "&Target IP Address:";
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(296, 268);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 24);
            this.btnOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnOK.TabIndex = 17;
            this.btnOK.Tag = "TXT=WNV_OK_50";
            this.btnOK.Text = "OK";
            this.btnOK.ThemeAware = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.Office2007WithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(382, 268);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCancel.TabIndex = 18;
            this.btnCancel.Tag = "TXT=WNV_TARGETIP_CANCEL_50";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.ThemeAware = true;
            // 
            // styleManager1
            // 
            this.styleManager1.ManagerStyle = DevComponents.DotNetBar.eStyle.Office2007Black;
            this.styleManager1.MetroColorParameters = new DevComponents.DotNetBar.Metro.ColorTables.MetroColorGeneratorParameters(System.Drawing.Color.White, System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(163)))), ((int)(((byte)(26))))));
            // 
            // lblTargetPortNo
            // 
            // 
            // 
            // 
            this.lblTargetPortNo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblTargetPortNo.Location = new System.Drawing.Point(12, 41);
            this.lblTargetPortNo.Name = "lblTargetPortNo";
            this.lblTargetPortNo.Size = new System.Drawing.Size(119, 19);
            this.lblTargetPortNo.TabIndex = 2;
            this.lblTargetPortNo.Tag = "TXT=CONNECT_PORTNO";
            this.lblTargetPortNo.Text = "Target Port &Number:";
            // 
            // nudTargetPortNo
            // 
            this.nudTargetPortNo.AutoOverwrite = true;
            // 
            // 
            // 
            this.nudTargetPortNo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.nudTargetPortNo.CausesValidation = false;
            this.nudTargetPortNo.Location = new System.Drawing.Point(186, 39);
            this.nudTargetPortNo.MaxValue = 65535;
            this.nudTargetPortNo.MinValue = 1;
            this.nudTargetPortNo.Name = "nudTargetPortNo";
            this.nudTargetPortNo.ShowUpDown = true;
            this.nudTargetPortNo.Size = new System.Drawing.Size(92, 21);
            this.nudTargetPortNo.TabIndex = 3;
            this.nudTargetPortNo.Value = 1;
            // 
            // nudPortNo
            // 
            this.nudPortNo.AutoOverwrite = true;
            // 
            // 
            // 
            this.nudPortNo.BackgroundStyle.Class = "DateTimeInputBackground";
            this.nudPortNo.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.nudPortNo.CausesValidation = false;
            this.nudPortNo.Location = new System.Drawing.Point(202, 216);
            this.nudPortNo.MaxValue = 65535;
            this.nudPortNo.MinValue = 1;
            this.nudPortNo.Name = "nudPortNo";
            this.nudPortNo.ShowUpDown = true;
            this.nudPortNo.Size = new System.Drawing.Size(92, 21);
            this.nudPortNo.TabIndex = 15;
            this.nudPortNo.Value = 1;
            // 
            // checkIPAddress
            // 
            this.checkIPAddress.AutoSize = true;
            this.checkIPAddress.Location = new System.Drawing.Point(28, 139);
            this.checkIPAddress.Name = "checkIPAddress";
            this.checkIPAddress.Size = new System.Drawing.Size(82, 17);
            this.checkIPAddress.TabIndex = 8;
            this.checkIPAddress.Tag = "TXT=WNV_TARGETIPSETTINGS_IPADDRESS_50";
            this.checkIPAddress.Text = "IP &Address:";
            this.checkIPAddress.UseVisualStyleBackColor = true;
            this.checkIPAddress.CheckedChanged += new System.EventHandler(this.checkIPAddress_CheckedChanged);
            // 
            // checkSubnetMask
            // 
            this.checkSubnetMask.AutoSize = true;
            this.checkSubnetMask.Location = new System.Drawing.Point(28, 165);
            this.checkSubnetMask.Name = "checkSubnetMask";
            this.checkSubnetMask.Size = new System.Drawing.Size(91, 17);
            this.checkSubnetMask.TabIndex = 10;
            this.checkSubnetMask.Tag = "TXT=WNV_TARGETIPSETTINGS_SUBNETMASK_50";
            this.checkSubnetMask.Text = "Subnet &Mask:";
            this.checkSubnetMask.UseVisualStyleBackColor = true;
            this.checkSubnetMask.CheckedChanged += new System.EventHandler(this.checkSubnetMask_CheckedChanged);
            // 
            // checkDefaultGateway
            // 
            this.checkDefaultGateway.AutoSize = true;
            this.checkDefaultGateway.Location = new System.Drawing.Point(28, 192);
            this.checkDefaultGateway.Name = "checkDefaultGateway";
            this.checkDefaultGateway.Size = new System.Drawing.Size(111, 17);
            this.checkDefaultGateway.TabIndex = 12;
            this.checkDefaultGateway.Tag = "TXT=WNV_TARGETIPSETTINGS_DEFAULTGATEWAY_50";
            this.checkDefaultGateway.Text = "Default &Gateway:";
            this.checkDefaultGateway.UseVisualStyleBackColor = true;
            this.checkDefaultGateway.CheckedChanged += new System.EventHandler(this.checkDefaultGateway_CheckedChanged);
            // 
            // checkPortNo
            // 
            this.checkPortNo.AutoSize = true;
            this.checkPortNo.Location = new System.Drawing.Point(28, 220);
            this.checkPortNo.Name = "checkPortNo";
            this.checkPortNo.Size = new System.Drawing.Size(90, 17);
            this.checkPortNo.TabIndex = 14;
            this.checkPortNo.Tag = "TXT=PORT_NO";
            this.checkPortNo.Text = "&Port Number:";
            this.checkPortNo.UseVisualStyleBackColor = true;
            this.checkPortNo.CheckedChanged += new System.EventHandler(this.checkPortNo_CheckedChanged);
            // 
            // labelChangeNetworkSetting
            // 
            // 
            // 
            // 
            this.labelChangeNetworkSetting.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelChangeNetworkSetting.Location = new System.Drawing.Point(12, 66);
            this.labelChangeNetworkSetting.Name = "labelChangeNetworkSetting";
            this.labelChangeNetworkSetting.Size = new System.Drawing.Size(265, 19);
            this.labelChangeNetworkSetting.TabIndex = 4;
            this.labelChangeNetworkSetting.Tag = "TXT=WNV_CHANGENETWORK_SETTINGS_50";
            this.labelChangeNetworkSetting.Text = "After downloading, change the settings of Tatarget";
            this.labelChangeNetworkSetting.WordWrap = true;
            // 
            // ipAddress
            // 
            this.ipAddress.BackColor = System.Drawing.SystemColors.Window;
            this.ipAddress.Location = new System.Drawing.Point(202, 137);
            this.ipAddress.MinimumSize = new System.Drawing.Size(118, 21);
            this.ipAddress.Name = "ipAddress";
            this.ipAddress.ReadOnly = false;
            this.ipAddress.Size = new System.Drawing.Size(118, 21);
            this.ipAddress.TabIndex = 9;
            // 
            // ipTargetIPAddress
            // 
            this.ipTargetIPAddress.BackColor = System.Drawing.SystemColors.Window;
            this.ipTargetIPAddress.Location = new System.Drawing.Point(186, 12);
            this.ipTargetIPAddress.MinimumSize = new System.Drawing.Size(118, 21);
            this.ipTargetIPAddress.Name = "ipTargetIPAddress";
            this.ipTargetIPAddress.ReadOnly = false;
            this.ipTargetIPAddress.Size = new System.Drawing.Size(118, 21);
            this.ipTargetIPAddress.TabIndex = 1;
            this.ipTargetIPAddress.FieldChangedEvent += new System.EventHandler<global::DataFileManager.UserControls.IPAddressControlLib.FieldChangedEventArgs>(this.ipTargetIPAddress_FieldChangedEvent);
            // 
            // ipDefaultGateway
            // 
            this.ipDefaultGateway.BackColor = System.Drawing.SystemColors.Window;
            this.ipDefaultGateway.Location = new System.Drawing.Point(202, 190);
            this.ipDefaultGateway.MinimumSize = new System.Drawing.Size(118, 21);
            this.ipDefaultGateway.Name = "ipDefaultGateway";
            this.ipDefaultGateway.ReadOnly = false;
            this.ipDefaultGateway.Size = new System.Drawing.Size(118, 21);
            this.ipDefaultGateway.TabIndex = 13;
            // 
            // ipSubNetMask
            // 
            this.ipSubNetMask.BackColor = System.Drawing.SystemColors.Window;
            this.ipSubNetMask.Location = new System.Drawing.Point(202, 163);
            this.ipSubNetMask.MinimumSize = new System.Drawing.Size(118, 21);
            this.ipSubNetMask.Name = "ipSubNetMask";
            this.ipSubNetMask.ReadOnly = false;
            this.ipSubNetMask.Size = new System.Drawing.Size(118, 21);
            this.ipSubNetMask.TabIndex = 11;
            // 
            // lblLine1
            // 
            this.lblLine1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLine1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblLine1.Location = new System.Drawing.Point(277, 76);
            this.lblLine1.Name = "lblLine1";
            this.lblLine1.Size = new System.Drawing.Size(188, 1);
            this.lblLine1.TabIndex = 5;
            this.lblLine1.Text = "Line1";
            // 
            // rdUseCommunication
            // 
            // 
            // 
            // 
            this.rdUseCommunication.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rdUseCommunication.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdUseCommunication.Location = new System.Drawing.Point(12, 91);
            this.rdUseCommunication.Name = "rdUseCommunication";
            this.rdUseCommunication.Size = new System.Drawing.Size(457, 17);
            this.rdUseCommunication.TabIndex = 6;
            this.rdUseCommunication.TabStop = false;
            this.rdUseCommunication.Tag = "TXT=ZNV_USE_COMM_IP";
            this.rdUseCommunication.Text = "Use the IP Settings in \"Communication Interface\" tab on \"Project Settings\" dialog" +
    " box";
            this.rdUseCommunication.CheckedChanged += new System.EventHandler(this.RdIPSetting_CheckedChanged);
            // 
            // rdUseSetting
            // 
            // 
            // 
            // 
            this.rdUseSetting.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.rdUseSetting.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdUseSetting.Location = new System.Drawing.Point(12, 114);
            this.rdUseSetting.Name = "rdUseSetting";
            this.rdUseSetting.Size = new System.Drawing.Size(280, 17);
            this.rdUseSetting.TabIndex = 7;
            this.rdUseSetting.TabStop = false;
            this.rdUseSetting.Tag = "TXT=ZNV_USE_SETTING_IP";
            this.rdUseSetting.Text = "Use the following settings:";
            this.rdUseSetting.CheckedChanged += new System.EventHandler(this.RdIPSetting_CheckedChanged);
            // 
            // lblComm
            // 
            // 
            // 
            // 
            this.lblComm.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblComm.Location = new System.Drawing.Point(28, 243);
            this.lblComm.Name = "lblComm";
            this.lblComm.Size = new System.Drawing.Size(434, 19);
            this.lblComm.TabIndex = 16;
            this.lblComm.Tag = "TXT=ZNV_IPADDRESSMGR_COMM";
            this.lblComm.Text = "If the check box is clear, the setting of the target is not changed.";
            this.lblComm.WordWrap = true;
            // 
            // TargetIPAddressSettingsDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(474, 304);
            this.Controls.Add(this.lblComm);
            this.Controls.Add(this.rdUseCommunication);
            this.Controls.Add(this.rdUseSetting);
            this.Controls.Add(this.lblLine1);
            this.Controls.Add(this.labelChangeNetworkSetting);
            this.Controls.Add(this.checkPortNo);
            this.Controls.Add(this.checkDefaultGateway);
            this.Controls.Add(this.checkSubnetMask);
            this.Controls.Add(this.checkIPAddress);
            this.Controls.Add(this.nudPortNo);
            this.Controls.Add(this.nudTargetPortNo);
            this.Controls.Add(this.lblTargetPortNo);
            this.Controls.Add(this.ipAddress);
            this.Controls.Add(this.ipTargetIPAddress);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.ipDefaultGateway);
            this.Controls.Add(this.ipSubNetMask);
            this.Controls.Add(this.lblTargetIPAddress);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TargetIPAddressSettingsDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "TXT=WNV_TARGETIPSETTING_TITLE_50";
            this.Text = "Target IP Address Settings";
            this.Load += new System.EventHandler(this.TargetIPAddressSettingsDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nudTargetPortNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPortNo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        public DevComponents.DotNetBar.LabelX lblTargetIPAddress;
        public UserControls.IPAddressControlLib.IPAddressControl ipTargetIPAddress;        
        public UserControls.IPAddressControlLib.IPAddressControl ipAddress;
        public UserControls.IPAddressControlLib.IPAddressControl ipSubNetMask;
        public UserControls.IPAddressControlLib.IPAddressControl ipDefaultGateway;        
        public DevComponents.DotNetBar.ButtonX btnOK;
        public DevComponents.DotNetBar.ButtonX btnCancel;
        private DevComponents.DotNetBar.StyleManager styleManager1;
        public DevComponents.DotNetBar.LabelX lblTargetPortNo;
        private DevComponents.Editors.IntegerInput nudTargetPortNo;
        private DevComponents.Editors.IntegerInput nudPortNo;
        private System.Windows.Forms.CheckBox checkIPAddress;
        private System.Windows.Forms.CheckBox checkSubnetMask;
        private System.Windows.Forms.CheckBox checkDefaultGateway;
        private System.Windows.Forms.CheckBox checkPortNo;
        public DevComponents.DotNetBar.LabelX labelChangeNetworkSetting;
        public System.Windows.Forms.Label lblLine1;
        public DevComponents.DotNetBar.Controls.CheckBoxX rdUseCommunication;
        public DevComponents.DotNetBar.Controls.CheckBoxX rdUseSetting;
        public DevComponents.DotNetBar.LabelX lblComm;
    }
}
