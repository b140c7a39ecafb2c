namespace DataFileManager.GUI
{
  partial class IPAddressSettings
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
      this.webServerUnitSettingsGrid = new System.Windows.Forms.DataGridView();
      this.dgColIpAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dgColPortNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dgColComment = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.btnNew = new DevComponents.DotNetBar.ButtonX();
      this.btnEdit = new DevComponents.DotNetBar.ButtonX();
      this.btnDelete = new DevComponents.DotNetBar.ButtonX();
      this.btnCancel = new DevComponents.DotNetBar.ButtonX();
      this.btnOk = new DevComponents.DotNetBar.ButtonX();
      this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.styleManager1 = new DevComponents.DotNetBar.StyleManager(this.components);
      ((System.ComponentModel.ISupportInitialize)(this.webServerUnitSettingsGrid)).BeginInit();
      this.SuspendLayout();
      // 
      // webServerUnitSettingsGrid
      // 
      this.webServerUnitSettingsGrid.AllowUserToResizeRows = false;
      this.webServerUnitSettingsGrid.BackgroundColor = System.Drawing.Color.White;
      this.webServerUnitSettingsGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.webServerUnitSettingsGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgColIpAddress,
            this.dgColPortNo,
            this.dgColComment});
      this.webServerUnitSettingsGrid.Location = new System.Drawing.Point(10, 10);
      this.webServerUnitSettingsGrid.MultiSelect = false;
      this.webServerUnitSettingsGrid.Name = "webServerUnitSettingsGrid";
      this.webServerUnitSettingsGrid.RowHeadersVisible = false;
      this.webServerUnitSettingsGrid.RowTemplate.ReadOnly = true;
      this.webServerUnitSettingsGrid.Size = new System.Drawing.Size(454, 210);
      this.webServerUnitSettingsGrid.TabIndex = 2;
      this.webServerUnitSettingsGrid.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.webServerUnitSettingsGrid_RowsAdded);
      this.webServerUnitSettingsGrid.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.webServerUnitSettingsGrid_RowsRemoved);
      this.webServerUnitSettingsGrid.DoubleClick += new System.EventHandler(this.dgWSUSettings_DoubleClick);
      // 
      // dgColIpAddress
      // 
      this.dgColIpAddress.HeaderText = "IP address";
      this.dgColIpAddress.Name = "dgColIpAddress";
      this.dgColIpAddress.ReadOnly = true;
      this.dgColIpAddress.Resizable = System.Windows.Forms.DataGridViewTriState.False;
      this.dgColIpAddress.Width = 150;
      // 
      // dgColPortNo
      // 
      this.dgColPortNo.HeaderText = "Port Number";
      this.dgColPortNo.Name = "dgColPortNo";
      this.dgColPortNo.Width = 115;
      // 
      // dgColComment
      // 
      this.dgColComment.HeaderText = "Comment";
      this.dgColComment.Name = "dgColComment";
      this.dgColComment.ReadOnly = true;
      this.dgColComment.Resizable = System.Windows.Forms.DataGridViewTriState.False;
      this.dgColComment.Width = 185;
      // 
      // btnNew
      // 
      this.btnNew.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.btnNew.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
      this.btnNew.Location = new System.Drawing.Point(474, 10);
      this.btnNew.Name = "btnNew";
      this.btnNew.Size = new System.Drawing.Size(180, 24);
      this.btnNew.TabIndex = 3;
      this.btnNew.Tag = "TXT=ADD_0;";
      this.btnNew.Text = "&Add";
      this.btnNew.ThemeAware = true;
      this.btnNew.Click += new System.EventHandler(this.btnAdd_Click);
      // 
      // btnEdit
      // 
      this.btnEdit.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.btnEdit.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
      this.btnEdit.Location = new System.Drawing.Point(474, 40);
      this.btnEdit.Name = "btnEdit";
      this.btnEdit.Size = new System.Drawing.Size(180, 24);
      this.btnEdit.TabIndex = 4;
      this.btnEdit.Tag = "TXT=EDIT_1;";
      this.btnEdit.Text = "&Edit";
      this.btnEdit.ThemeAware = true;
      this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
      // 
      // btnDelete
      // 
      this.btnDelete.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.btnDelete.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
      this.btnDelete.Location = new System.Drawing.Point(474, 70);
      this.btnDelete.Name = "btnDelete";
      this.btnDelete.Size = new System.Drawing.Size(180, 24);
      this.btnDelete.TabIndex = 5;
      this.btnDelete.Tag = "TXT=DELETE_1;";
      this.btnDelete.Text = "&Delete";
      this.btnDelete.ThemeAware = true;
      this.btnDelete.Click += new System.EventHandler(this.btnRemove_Click);
      // 
      // btnCancel
      // 
      this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.Location = new System.Drawing.Point(573, 250);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(80, 24);
      this.btnCancel.TabIndex = 1;
      this.btnCancel.Tag = "TXT=CANCEL_0;";
      this.btnCancel.Text = "Cancel";
      this.btnCancel.ThemeAware = true;
      this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
      // 
      // btnOk
      // 
      this.btnOk.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
      this.btnOk.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
      this.btnOk.Location = new System.Drawing.Point(487, 250);
      this.btnOk.Name = "btnOk";
      this.btnOk.Size = new System.Drawing.Size(80, 24);
      this.btnOk.TabIndex = 0;
      this.btnOk.Tag = "TXT=OK_0;";
      this.btnOk.Text = "OK";
      this.btnOk.ThemeAware = true;
      this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
      // 
      // dataGridViewTextBoxColumn1
      // 
      this.dataGridViewTextBoxColumn1.HeaderText = "IP address";
      this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
      this.dataGridViewTextBoxColumn1.ReadOnly = true;
      this.dataGridViewTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
      this.dataGridViewTextBoxColumn1.Width = 120;
      // 
      // dataGridViewTextBoxColumn2
      // 
      this.dataGridViewTextBoxColumn2.HeaderText = "Port No.";
      this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
      this.dataGridViewTextBoxColumn2.Width = 75;
      // 
      // dataGridViewTextBoxColumn3
      // 
      this.dataGridViewTextBoxColumn3.HeaderText = "MAC address";
      this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
      this.dataGridViewTextBoxColumn3.ReadOnly = true;
      this.dataGridViewTextBoxColumn3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
      this.dataGridViewTextBoxColumn3.Width = 120;
      // 
      // dataGridViewTextBoxColumn4
      // 
      this.dataGridViewTextBoxColumn4.HeaderText = "Comment";
      this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
      this.dataGridViewTextBoxColumn4.ReadOnly = true;
      this.dataGridViewTextBoxColumn4.Resizable = System.Windows.Forms.DataGridViewTriState.False;
      this.dataGridViewTextBoxColumn4.Width = 135;
      // 
      // styleManager1
      // 
      this.styleManager1.ManagerStyle = DevComponents.DotNetBar.eStyle.Office2007Black;
      this.styleManager1.MetroColorParameters = new DevComponents.DotNetBar.Metro.ColorTables.MetroColorGeneratorParameters(System.Drawing.Color.White, System.Drawing.Color.FromArgb(255, 163, 26));
      // 
      // IPAddressSettings
      // 
      this.AcceptButton = this.btnOk;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btnCancel;
      this.ClientSize = new System.Drawing.Size(663, 286);
      this.Controls.Add(this.btnCancel);
      this.Controls.Add(this.btnOk);
      this.Controls.Add(this.btnDelete);
      this.Controls.Add(this.btnEdit);
      this.Controls.Add(this.btnNew);
      this.Controls.Add(this.webServerUnitSettingsGrid);
      this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "IPAddressSettings";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Tag = "TXT=WNV_TARGETIP_TITLE_50;";
      this.Text = "Target IP Address List";
      this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.IPAddressSettings_HelpButtonClicked);
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.IPAddressSettings_FormClosing);
      this.Load += new System.EventHandler(this.IPAddressSettings_Load);
      this.Shown += new System.EventHandler(this.IPAddressSettings_Shown);
      ((System.ComponentModel.ISupportInitialize)(this.webServerUnitSettingsGrid)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion

    private System.Windows.Forms.DataGridView webServerUnitSettingsGrid;
    private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
    private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
    private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
    private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
    private DevComponents.DotNetBar.ButtonX btnNew;
    private DevComponents.DotNetBar.ButtonX btnEdit;
    private DevComponents.DotNetBar.ButtonX btnDelete;
    private DevComponents.DotNetBar.ButtonX btnCancel;
    private DevComponents.DotNetBar.ButtonX btnOk;
    private System.Windows.Forms.DataGridViewTextBoxColumn dgColIpAddress;
    private System.Windows.Forms.DataGridViewTextBoxColumn dgColPortNo;
    private System.Windows.Forms.DataGridViewTextBoxColumn dgColComment;
    private DevComponents.DotNetBar.StyleManager styleManager1;
  }
}
