using System;
using System.IO;
using System.Windows.Forms;
using DataFileManager.Globals.INIFileHandler;
using DataFileManager.Globals.Objects;
using DataFileManager.Globals.Functions;
using DataFileManager.Globals.Enums;
using DataFileManager.Serialization;
using DataFileManager.Globals.ResourceManagement;
using DataFileManager.Globals.Communication;
using DataFileManager.Globals.Constants;

namespace DataFileManager.GUI
{
  public partial class IPAddressSettings : Form
  {

    private string portNumber;
    readonly string IPAddressColumn = string.Empty;
    readonly string PortNoColumn = string.Empty;
    readonly string CommentColumn = string.Empty;
    private string iniFilePath { get; set; }

    /// <summary>
    /// This method contains the initialization statement for  <see cref="IPAddressSettings"/> class.  
    /// </summary>
    public IPAddressSettings()
    {
      InitializeComponent();
      // Column names are read from the designer columns, so the cell lookups follow any renaming
      // there.
      IPAddressColumn = webServerUnitSettingsGrid.Columns[0].Name;
      PortNoColumn = webServerUnitSettingsGrid.Columns[1].Name;
      CommentColumn = webServerUnitSettingsGrid.Columns[2].Name;
      // The tags must be set before UpdateStrings, which uses them to translate the column
      // headers.
      AssignTagPropertyToGrid();
		// --------------------------------- Begin - Language Settings ---------------------------------
		MultiLanguage.Default.UpdateStrings(this);
		// ---------------------------------- End - Language Settings ----------------------------------
    }

    /// <summary>
    /// This method contains the logic to assign tag property to grid columns
    /// If not assigned language changing logic does not take effect. 
    /// </summary>
    private void AssignTagPropertyToGrid()
    {
      this.webServerUnitSettingsGrid.Columns[this.IPAddressColumn].Tag = "TXT=IP_ADDRESS_0;";
      this.webServerUnitSettingsGrid.Columns[this.PortNoColumn].Tag = "TXT=PORT_NO_0;";
      this.webServerUnitSettingsGrid.Columns[this.CommentColumn].Tag = "TXT=COMMENT_0;";
    }

    #region  Event handlers

    /// <summary>
    /// This method contains the logic for adding new IP address  to DataGrid.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btnAdd_Click(object sender, EventArgs e)
    {
      InputIpAddress inputIp = new InputIpAddress();
      string MACAddress = "";
      inputIp.txtIPAddress.Text = "192.168.1.5";
      inputIp.txtPortNo.Text = "2101";
      inputIp.txtComment.Text = string.Empty;

      if (inputIp.ShowDialog(this) == DialogResult.OK)
      {
        // A blank first row is the placeholder from an empty list. It is filled in place rather
        // than kept beside the new entry.
        if (this.webServerUnitSettingsGrid.Rows.Count > 0 && IsFirstGridRowEmpty())
        {
          // UpdateExistingRowInGrid writes to SelectedRows[0], so the placeholder must be selected
          // first.
          webServerUnitSettingsGrid.Rows[0].Selected = true;
          UpdateExistingRowInGrid(inputIp.txtIPAddress.Text, MACAddress, inputIp.txtPortNo.Text, inputIp.txtComment.Text);
        }
        else
        {
          // Rows.Add inserts above the new-row placeholder, and AddNewRowToGrid relies on that to
          // find the added row. The placeholder is dropped again straight after.
          this.webServerUnitSettingsGrid.AllowUserToAddRows = true;
          AddNewRowToGrid(inputIp.txtIPAddress.Text, MACAddress, inputIp.txtPortNo.Text, inputIp.txtComment.Text);
          this.webServerUnitSettingsGrid.AllowUserToAddRows = false;
        }
      }
    }

    /// <summary>
    ///  This method contains the logic for Editing IP address  to DataGrid.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btnEdit_Click(object sender, EventArgs e)
    {
      InputIpAddress inputIp = new InputIpAddress();
      DataGridViewRow rowForEdit = null;
      string macAddress = "";

      if (this.webServerUnitSettingsGrid.SelectedRows.Count > 0)
        rowForEdit = this.webServerUnitSettingsGrid.SelectedRows[0];
      else
        rowForEdit = this.webServerUnitSettingsGrid.Rows[0];

      // The dialog is prefilled only when the row has an IP. A blank placeholder opens with empty
      // fields.
      if (rowForEdit != null && rowForEdit.Cells[IPAddressColumn].Value != null && !string.IsNullOrEmpty(rowForEdit.Cells[IPAddressColumn].Value.ToString()))
      {
        inputIp.txtIPAddress.Text = rowForEdit.Cells[IPAddressColumn].Value.ToString();
        inputIp.txtPortNo.Text = rowForEdit.Cells[PortNoColumn].Value.ToString();
        inputIp.txtComment.Text = rowForEdit.Cells[CommentColumn].Value.ToString();
      }

      if (inputIp.ShowDialog(this) == DialogResult.OK)
      {
        // IsNewRow can only be true while AllowUserToAddRows is on. Otherwise the chosen row is
        // overwritten in place.
        if (rowForEdit == null || rowForEdit.IsNewRow)
          AddNewRowToGrid(inputIp.txtIPAddress.Text, macAddress, inputIp.txtPortNo.Text, inputIp.txtComment.Text);
        else
          rowForEdit.SetValues(inputIp.txtIPAddress.Text, inputIp.txtPortNo.Text, inputIp.txtComment.Text);

      }


    }//end: btnEdit_Click


    /// <summary>
    /// This method contains the logic for Removing IP address  from DataGrid.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btnRemove_Click(object sender, EventArgs e)
    {
      bool IsLastRow = false;

      // The grid always keeps at least one row. The last remaining entry is blanked instead of
      // removed, which makes it the empty-list placeholder.
      if (webServerUnitSettingsGrid.Rows.Count > 1 && webServerUnitSettingsGrid.SelectedRows.Count > 0)
      {
        // After removal the next row shifts into this index, so selecting it moves the selection
        // to the following entry.
        int tempRow = webServerUnitSettingsGrid.SelectedRows[0].Index;
        if (webServerUnitSettingsGrid.SelectedRows[0].Index == this.webServerUnitSettingsGrid.Rows.Count - 1)
          IsLastRow = true;

        webServerUnitSettingsGrid.Rows.Remove(webServerUnitSettingsGrid.SelectedRows[0]);

        // For the last row the old index is now past the end, so the new last row is selected
        // instead.
        if (IsLastRow)
        {
          int lastRow = webServerUnitSettingsGrid.Rows.GetLastRow(DataGridViewElementStates.None);
          if (lastRow != -1)
            webServerUnitSettingsGrid.Rows[lastRow].Selected = true;
        }
        else
          webServerUnitSettingsGrid.Rows[tempRow].Selected = true;

      }
      else if (webServerUnitSettingsGrid.SelectedRows.Count > 0)
      {
        System.Windows.Forms.DataGridViewRow oRow = webServerUnitSettingsGrid.SelectedRows[0];
        oRow.Cells["dgColIpAddress"].Value = string.Empty;
        oRow.Cells["dgColPortNo"].Value = string.Empty;
        oRow.Cells["dgColComment"].Value = string.Empty;
      }

    }//end: btnRemove_Click

    private void btnPortNo_Click(object sender, EventArgs e)
    {

      InputPortNo inputPort = new InputPortNo(portNumber);
      if (DialogResult.OK == inputPort.ShowDialog(this))
      {
        portNumber = inputPort.txtPortNo.Text;
      }
    }//end: btnPortNo_Click


    /// <summary>
    /// This method contains the logic for saving the IP address changes to ini file. 
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btnOk_Click(object sender, EventArgs e)
    {
      XMLResourceManager currentResourceManager = XMLResourceManager.Default;

      CommunicationDataSerializer serializer = new CommunicationDataSerializer(this.iniFilePath);

      // The serializer gets the full path in its constructor and only the file name on each write.
      string fileName = Path.GetFileName(iniFilePath);

      // The file is rebuilt from scratch so sections from a longer earlier list do not remain.
      if (File.Exists(serializer.IniFilePath))
      {
        File.Delete(serializer.IniFilePath);
      }

      int selectedRowIndex = 0;
      if (webServerUnitSettingsGrid.SelectedRows.Count > 0)
      {
        // "Current Row" is stored 1-based. Example: the third row (index 2) is saved as "3".
        selectedRowIndex = webServerUnitSettingsGrid.SelectedRows[0].Index + 1;
        serializer.WriteValue(fileName, "Other Settings", "Current Row", selectedRowIndex.ToString());
      }

      if (webServerUnitSettingsGrid.Rows.Count > 0)
      {
        // Load reads exactly this many "IP Address Settings N" sections.
        serializer.WriteValue(fileName, "Other Settings", "Entry Number", webServerUnitSettingsGrid.Rows.Count.ToString());
      }

      // Section numbers are 1-based (iterator1) while grid rows are 0-based (iterator2). Row 0 is
      // written as "IP Address Settings 1".
      for (int iterator1 = 1, iterator2 = 0; iterator1 <= webServerUnitSettingsGrid.Rows.Count; iterator1++, iterator2++)
      {
        if (webServerUnitSettingsGrid.Rows[iterator2].Cells[0].Value != null)
        {
          string ipAddress = webServerUnitSettingsGrid.Rows[iterator2].Cells[0].Value.ToString();
          serializer.WriteValue(fileName, "IP Address Settings " + iterator1.ToString(), "IP Address", ipAddress);

          string portNo = webServerUnitSettingsGrid.Rows[iterator2].Cells[1].Value.ToString();
          serializer.WriteValue(fileName, "IP Address Settings " + iterator1.ToString(), "Port Number", portNo);

          string comment = webServerUnitSettingsGrid.Rows[iterator2].Cells[2].Value.ToString();
          serializer.WriteValue(fileName, "IP Address Settings " + iterator1.ToString(), "Comment", comment);
        }
      }
      // The active Ethernet target is taken from the row of the selected cell. If that cell is
      // blank, the defaults of a new Ethernet settings object are used. The caller sees OK only
      // when a cell is selected, but the INI file is rewritten either way.
      if (webServerUnitSettingsGrid.SelectedCells.Count >= 1)
      {
        DataGridViewCell cell = webServerUnitSettingsGrid.SelectedCells[0];
        if (!string.IsNullOrEmpty(cell.Value.ToString()))
        {
          GlobalObjects.PLCCommSettings.EthernetComm.SelectedIPAddress = webServerUnitSettingsGrid.Rows[cell.RowIndex].Cells[0].Value.ToString();
          GlobalObjects.PLCCommSettings.EthernetComm.Port = Convert.ToInt32(webServerUnitSettingsGrid.Rows[cell.RowIndex].Cells[1].Value);
        }
        else
        {
          CommunicationSettings.Ethernet settings = new CommunicationSettings.Ethernet();
          GlobalObjects.PLCCommSettings.EthernetComm.SelectedIPAddress = settings.SelectedIPAddress;
          GlobalObjects.PLCCommSettings.EthernetComm.Port = settings.Port;
        }
        this.DialogResult = DialogResult.OK;
      }
      this.Close();
    }

    /// <summary>
    /// This method reads the IP address from the ini file and loads to DataGrid. 
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void IPAddressSettings_Load(object sender, EventArgs e)
    {
      string currDir = Path.GetDirectoryName(GlobalObjects.IniFilePath);
      // The list file sits in the same folder as the main INI file.
      this.iniFilePath = currDir + Path.DirectorySeparatorChar.ToString() + "PLCIPAddress.ini";
      INIFile iniFile = new INIFile(iniFilePath);
      iniFile.ReadSections();

      // -1 means no "Entry Number" key was found. That case adds one blank row below, so the grid
      // is never empty.
      int entryNo = iniFile.ReadValue("Other Settings", "Entry Number", -1);
      int selectedRow = iniFile.ReadValue("Other Settings", "Current Row", 0);
      // This turns the stored 1-based row back into an index. A stored 0 or a missing key stays 0.
      if (entryNo > 0 && selectedRow != 0)
      {
        selectedRow--;
      }
      // The placeholder row must exist while rows are added, for the index rule in
      // AddNewRowToGrid.
      this.webServerUnitSettingsGrid.AllowUserToAddRows = true;
      // At most 32 sections are read, and Add is disabled at the limit.
      if (entryNo >= 32)
      {
        entryNo = 32;
        btnNew.Enabled = false;
      }

      for (int i = 1; i <= entryNo; i++)
      {
        string ipValue = iniFile.ReadValue("IP Address Settings " + i.ToString(), "IP Address", string.Empty);
        string portNo = iniFile.ReadValue("IP Address Settings " + i.ToString(), "Port Number", string.Empty);
        string macAddress = iniFile.ReadValue("IP Address Settings " + i.ToString(), "MAC Address", string.Empty);
        string comment = iniFile.ReadValue("IP Address Settings " + i.ToString(), "Comment", string.Empty);
        AddNewRowToGrid(ipValue, macAddress, portNo, comment);
        // The global target IP follows the stored current row as soon as the dialog loads, before
        // OK is pressed.
        if (selectedRow == (i - 1))
        {
          GlobalObjects.PLCCommSettings.EthernetComm.SelectedIPAddress = ipValue;
        }
      }

      if (entryNo == -1)
      {
        AddNewRowToGrid(string.Empty, string.Empty, string.Empty, string.Empty);
        if (webServerUnitSettingsGrid.Rows.Count > 0)
        {
          webServerUnitSettingsGrid.Rows[0].Selected = false;
        }
      }
      webServerUnitSettingsGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
      webServerUnitSettingsGrid.Rows[selectedRow].Selected = true;
      // Removing the placeholder here leaves only real entries, so the 32 limit and Rows.Count
      // count entries only.
      this.webServerUnitSettingsGrid.AllowUserToAddRows = false;
      // A blank first row is the empty-list placeholder. It stays unselected so Add fills it
      // instead of appending.
      if (IsFirstGridRowEmpty())
      {
        webServerUnitSettingsGrid.Rows[0].Selected = false;
      }
    }//end: IPAddressSettings_Load

    /// <summary>
    /// This method contains the logic for searching web server unit.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btnSearchWebServerUnit_Click(object sender, EventArgs e)
    {
    }//end: btnSearchWebServerUnit_Click

    /// <summary>
    /// This method invokes Ethernet Configuration tool from web browser.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btnConfigureWebServerUnit_Click(object sender, EventArgs e)
    {
      try
      {
        System.Diagnostics.Process browserProcess = new System.Diagnostics.Process();
        browserProcess.StartInfo.FileName = "http://";

        if (webServerUnitSettingsGrid.SelectedCells.Count >= 1)
        {
          DataGridViewCell cell = webServerUnitSettingsGrid.SelectedCells[0];
          browserProcess.StartInfo.FileName += webServerUnitSettingsGrid.Rows[cell.RowIndex].Cells[0].Value?.ToString();
        }

        browserProcess.Start();
      }
      catch (Exception ex)
      {
        MessageBox.Show(ex.Message);
      }
    }

    #endregion 

    #region UI Functions


    /// <summary>
    /// This method invokes help text for IP Address settings form. 
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void IPAddressSettings_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
    {
      // Show Help
      GlobalFunctions.ShowHelp(this, HelpFileType.WindLDR, HelpTopicID.IPAddressSettings);
    }//end: IPAddressSettings_HelpButtonClicked

    #endregion

    /// <summary>
    /// This method handles the form Shown event
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void IPAddressSettings_Shown(object sender, EventArgs e)
    {
      this.btnOk.Focus();
    }

    protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
    {
      switch (keyData)
      {
        case Keys.F1:
          {
            // Handling F1 here shows help whichever control has focus.
            IPAddressSettings_HelpButtonClicked(null, null);
            return true;
          }
      }
      return base.ProcessCmdKey(ref msg, keyData);
    }

    /// <summary>
    /// This method contains the logic for Editing IP address  to DataGrid.
    /// </summary>
    /// <param name="sender"></param>
    private void dgWSUSettings_DoubleClick(object sender, EventArgs e)
    {
      DataGridViewRow oCurrentRow = this.webServerUnitSettingsGrid.Rows[this.webServerUnitSettingsGrid.CurrentCell.RowIndex];
      string MACAddress = "";
      // The current row's values prefill the dialog. The result is written back through the
      // selected row.
      InputIpAddress inputIp = new InputIpAddress(oCurrentRow.Cells["dgColIpAddress"].Value.ToString(), oCurrentRow.Cells["dgColPortNo"].Value.ToString(), oCurrentRow.Cells["dgColComment"].Value.ToString());
      if (inputIp.ShowDialog(this) == DialogResult.OK)
      {
        this.webServerUnitSettingsGrid.AllowUserToAddRows = true;
        UpdateExistingRowInGrid(inputIp.txtIPAddress.Text, MACAddress, inputIp.txtPortNo.Text, inputIp.txtComment.Text);
        this.webServerUnitSettingsGrid.AllowUserToAddRows = false;
      }
    }//end: dgWSUSettings_DoubleClick

    #region Cancel button logic
    private void IPAddressSettings_FormClosing(object sender, FormClosingEventArgs e)
    {
      if (e.CloseReason == CloseReason.None)
        e.Cancel = true;
    }

    private void btnCancel_Click(object sender, EventArgs e)
    {
      this.Close();
    }
    #endregion

    #region Logic to manage DataGridView rows


    /// <summary>
    /// This method contains the logic to add a new entry to grid.
    /// </summary>
    /// <param name="ipAddress">IP Address entered by user</param>
    /// <param name="macAddress">Hardware address of Computer</param>
    /// <param name="port">Port Number</param>
    /// <param name="comment">Description for IP Address</param>
    public void AddNewRowToGrid(string ipAddress, string macAddress, string port, string comment)
    {
      // This index is taken before Add, while the placeholder row is last. Add inserts above it,
      // so this index is the added row. Example: 2 entries plus placeholder give Count 3, lastRow
      // 2; the new entry lands at 2 and the placeholder moves to 3. Callers must set
      // AllowUserToAddRows to true first.
      int lastRow = this.webServerUnitSettingsGrid.Rows.Count - 1;
      this.webServerUnitSettingsGrid.Rows.Add();
      this.webServerUnitSettingsGrid.Rows[lastRow].Cells[this.IPAddressColumn].Value = ipAddress;
      this.webServerUnitSettingsGrid.Rows[lastRow].Cells[this.PortNoColumn].Value = port;
      this.webServerUnitSettingsGrid.Rows[lastRow].Cells[this.CommentColumn].Value = comment;
      this.webServerUnitSettingsGrid.Rows[lastRow].Selected = true;
    }


    /// <summary>
    /// This method contains the logic to update existing entry in the grid.
    /// </summary>
    /// <param name="ipAddress">IP Address entered by user</param>
    /// <param name="macAddress">Hardware address of Computer</param>
    /// <param name="portNo">Port Number</param>
    /// <param name="comment">Description for IP Address</param>
    public void UpdateExistingRowInGrid(string ipAddress, string macAddress, string portNo, string comment)
    {
      this.webServerUnitSettingsGrid.SelectedRows[0].Cells[IPAddressColumn].Value = ipAddress;
      this.webServerUnitSettingsGrid.SelectedRows[0].Cells[this.PortNoColumn].Value = portNo;
      this.webServerUnitSettingsGrid.SelectedRows[0].Cells[this.CommentColumn].Value = comment;

    }

    /// <summary>
    /// The method contains the logic to disable the ADD button when grid has 32 entries.
    /// </summary>
    /// <param name="sender">DataGridView which raised this event</param>
    /// <param name="e">event arguments</param>
    private void webServerUnitSettingsGrid_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
    {
      // Add stays disabled while the grid holds 32 rows. RowsRemoved turns it back on below 32.
      if (this.webServerUnitSettingsGrid.RowCount >= 32)
      {
        btnNew.Enabled = false;
      }
    }

    /// <summary>
    /// The method contains the logic to enable the ADD button after deleting a row from grid.( I.e when grid row count < 32
    /// </summary>
    /// <param name="sender">DataGridView which raised this event</param>
    /// <param name="e">event arguments</param>
    private void webServerUnitSettingsGrid_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
    {
      if (this.webServerUnitSettingsGrid.RowCount < 32)
      {
        btnNew.Enabled = true;
      }
    }

    /// <summary>
    /// This method contains the logic to verify first row of grid is empty.
    /// </summary>
    /// <returns>True if grid's first row is empty else returns False</returns>
    private bool IsFirstGridRowEmpty()
    {
      bool isEmpty = false;
      if (webServerUnitSettingsGrid.Rows.Count > 0)
      {
        DataGridViewRow firstRow = webServerUnitSettingsGrid.Rows[0];
        if (string.IsNullOrEmpty(firstRow.Cells[this.IPAddressColumn].Value.ToString()) &&
          string.IsNullOrEmpty(firstRow.Cells[PortNoColumn].Value.ToString()) &&
          string.IsNullOrEmpty(firstRow.Cells[CommentColumn].Value.ToString())
          )
        {
          isEmpty = true;
        }
      }
      return isEmpty;
    }
    #endregion

  }// class-end
}// namespace-end
