/*
 * Runs a modal dialog for managing up to 32 target IP entries, each with a target address and port
 * plus optional new IP, subnet mask, gateway and port values. On load it builds one row per entry
 * in GlobalObjects.KeepIPAddressData and keeps a parallel list, addressListForDialog, whose
 * indexes match the ListView rows. Add, Edit and Delete open TargetIPAddressSettingsDialog or
 * remove entries, always changing the list and the rows together so that index stays shared. OK
 * needs a selected row; it replaces the global list with clones, rewrites the ini file under the
 * user's application-data folder, and reports the chosen row through SelectedRow.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DataFileManager.CommonClasses.DataClasses.ErrorLogHandler;
using DataFileManager.Globals;
using DataFileManager.Globals.Constants;
using DataFileManager.Globals.ResourceManagement;
using DataFileManager.Globals.Enums;
using DataFileManager.Globals.Objects;
using DataFileManager.Serialization;

namespace DataFileManager.GUI
{
    /// <summary>
    ///Interface for setting target IP Address
    /// </summary>
    public class TargetIPAddressDialog : Form
    {
        /// <summary>
        /// Backing value for SelectedRow. The caller sets it before showing the form to choose the
        /// zero-based row preselected on load, and btnOK_Click writes the confirmed row's index
        /// back here.
        /// </summary>
        private int selectedRow = 0;
        /// <summary>
        /// Upper bound on entries; Add is disabled once the list holds this many, both on load and
        /// after each add, and Delete re-enables it below the limit.
        /// </summary>
        private const int MAX_IP_COUNT = 32;
        /// <summary>
        /// Working copy of the entries, kept at the same index as the rows of lstTargetList; edit
        /// and delete look entries up by the selected row's index, so every insert or removal must
        /// touch both together.
        /// </summary>
        private List<WindOINV3.CDC.IPAddressDataWithChangeCDC> addressListForDialog;

        private IContainer components = null;
        public DevComponents.DotNetBar.Controls.ListViewEx lstTargetList;
        public DevComponents.DotNetBar.ButtonX btnAdd;
        public DevComponents.DotNetBar.ButtonX btnEdit;
        public DevComponents.DotNetBar.ButtonX btnDelete;
        public DevComponents.DotNetBar.ButtonX btnCancel;
        public DevComponents.DotNetBar.ButtonX btnOK;
        private DevComponents.DotNetBar.StyleManager styleManager1;

        /// <summary>
        /// Set on load and used by btnOK_Click as the file that is deleted and rewritten.
        /// </summary>
        private string iniFilePath { get; set; }

        /// <summary>
        /// Gets and sets the selected IP Address
        /// </summary>
        public string SelectedIP { get; set; }

        /// <summary>
        /// Gets and sets the selected Port Number
        /// </summary>
        public int SelectedPort { get; set; }

        public string SelectedSetIP { get; set; }
        public string SelectedSetSubnetMask { get; set; }
        public string SelectedSetDefaultGateway { get; set; }
        public int SelectedSetPort { get; set; }

        public bool SelectedChangeIP { get; set; }

        public bool SelectedChangeSubnetMask { get; set; }

        public bool SelectedChangeDefaultGateway { get; set; }

        public bool SelectedChangePort { get; set; }

        /// <summary>
        /// Gets and sets the selected Row
        /// </summary>
        public int SelectedRow
        {
            get { return this.selectedRow; }
            set { this.selectedRow = value; }
        }

        /// <summary>
        /// Gets and sets the IpSettingType
        /// </summary>
        public string IpSettingType { get; set; }

        /// <summary>
        /// Gets and sets the Default item
        /// </summary>
        public TargetIPAddressInfo DefaultItem { get; set; }

        /// <summary>
        /// Localized texts shown in the four "set" columns. Stored IpSetting values are compared
        /// against the English literals "Project Settings" and "Do not change", never against these
        /// translated strings.
        /// </summary>
        private string IPSetting_ProjectSetting = global::DataFileManager.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("ZNV_IPADDRESSMGR_PRO_SETTING" , "Project Settings");
        private string IPSetting_NetworkSetting = global::DataFileManager.Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("ZNV_IPADDRESSMGR_NO_CHANGE" , "Do not change");

        #region Constructor
        /// <summary>
        ///To Create New Instance of the class TargetIPAddressDialog
        /// </summary>
        public TargetIPAddressDialog()
        {
            InitializeComponent();

            // Runs after InitializeComponent so every control exists when its strings are updated.
            MultiLanguage.Default.UpdateStrings(this);
        }
        #endregion

        /// <summary>
        /// Method to create the target list
        /// </summary>
        private void CreateTargetList()
        {
            // Column order fixes the subitem indexes 0 to 5 that AddTargetList fills and
            // btnEdit_Click overwrites: target IP, target port, then set IP, subnet mask, gateway
            // and port.
            this.lstTargetList.Columns.Add(XMLResourceManager.Default.GetMLString("WNV_CONNECT_IPADDRESS", "Target IP Address"), 110);
            this.lstTargetList.Columns.Add(XMLResourceManager.Default.GetMLString("WNV_CONNECT_PORTNO", "Target Port Number"), 120);
            this.lstTargetList.Columns.Add(XMLResourceManager.Default.GetMLString("WNV_IPADDRESS_50", "Set IP Address"), 100);
            this.lstTargetList.Columns.Add(XMLResourceManager.Default.GetMLString("WNV_TARGETIP_SUBNETMASK_50", "Set Subnet Mask"), 100);
            this.lstTargetList.Columns.Add(XMLResourceManager.Default.GetMLString("WNV_TARGETIP_DEFAULTGATEWAY_50", "Set Default Gateway"), 120);
            this.lstTargetList.Columns.Add(XMLResourceManager.Default.GetMLString("PORT_NO_0", "Port Number"), 100);
            this.lstTargetList.Refresh();
        }

        private void TargetIPAddressDialog_Load(object sender, EventArgs e)
        {
            try
            {
                // Columns must exist before AddTargetList adds rows with six subitems.
                this.CreateTargetList();
                // Fixed file under the roaming application-data folder; it is only read here as a
                // path and written in btnOK_Click.
                this.iniFilePath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"/Talvinia/DataFileManager/PDIPAddress.ini";
                this.addressListForDialog = new List<WindOINV3.CDC.IPAddressDataWithChangeCDC>();

                // Flags are turned into strings here and parsed back inside AddTargetList, which
                // also serves the Add path with the same string form.
                foreach (var item in GlobalObjects.KeepIPAddressData)
                {
                    string ip = item.IPAddress;
                    string targetPortNo = item.TargetPortNumber.ToString();

                    string setIP = item.SetIPAddress;
                    string setSubnet = item.SubnetMask;
                    string setDefaultGateway = item.DefaultGateWay;
                    string setPortNo = item.SetPortNumber;

                    string changeIP = item.IsChangeIP.ToString();
                    string changeSubnetMask = item.IsChangeSubnetMask.ToString();
                    string changeDefaultGateway = item.IsChangeDefaultGateway.ToString();
                    string changePortNo = item.IsChangePort.ToString();

                    string ipSetting = item.IpSetting;
                    // The dialog's own entry is added right before its row so both stay at the
                    // same index.
                    this.addressListForDialog.Add(new WindOINV3.CDC.IPAddressDataWithChangeCDC(item));

                    this.AddTargetList(ip, targetPortNo, changeIP, setIP, changeSubnetMask, setSubnet, changeDefaultGateway, setDefaultGateway, changePortNo, setPortNo, ipSetting);
                }

                // Preselects only when SelectedRow is a valid index. For example, with 3 entries
                // and SelectedRow 3 nothing is selected and DefaultItem keeps whatever the caller
                // assigned.
                if (this.SelectedRow >= 0 && this.addressListForDialog.Count > this.SelectedRow)
                {
                    // Selecting the row raises SelectedIndexChanged, which enables Edit, Delete
                    // and OK.
                    this.lstTargetList.Items[this.SelectedRow].Selected = true;
                    // The preselected entry becomes the template that btnAdd_Click copies into a
                    // new settings dialog.
                    this.DefaultItem = new TargetIPAddressInfo
                    {
                        IPAddress = this.addressListForDialog[this.SelectedRow].IPAddress,
                        PortNo = this.addressListForDialog[this.SelectedRow].TargetPortNumber,
                        IpSettingType = this.addressListForDialog[this.SelectedRow].IpSetting,
                        SetIPAddress = this.addressListForDialog[this.SelectedRow].SetIPAddress,
                        SetPortNo = this.addressListForDialog[this.SelectedRow].SetPortNumber,
                        SetSubnetMask = this.addressListForDialog[selectedRow].SubnetMask,
                        SetDefaultGateway = this.addressListForDialog[selectedRow].DefaultGateWay,
                        IsChangeIP = this.addressListForDialog[selectedRow].IsChangeIP,
                        IsChangePortNo = this.addressListForDialog[selectedRow].IsChangePort,
                        IsChangeSubnetMask = this.addressListForDialog[selectedRow].IsChangeSubnetMask,
                        IsChangeDefaultGateway = this.addressListForDialog[selectedRow].IsChangeDefaultGateway,
                    };
                }

                // At 32 or more entries Add is disabled; for 1 to 31 entries every button keeps
                // the state set by the designer and the selection handler.
                if (this.addressListForDialog.Count >= MAX_IP_COUNT)
                {
                    this.btnAdd.Enabled = false;
                }
                else if (this.addressListForDialog.Count == 0)
                {
                    // With no entries there is nothing to edit, delete or confirm. OK is disabled
                    // too, matching btnOK_Click's need for a selected row.
                    this.btnAdd.Enabled = true;
                    this.btnCancel.Enabled = true;
                    this.btnEdit.Enabled = false;
                    this.btnDelete.Enabled = false;
                    this.btnOK.Enabled = false;

                    // Built-in values prefill the first Add when no entry exists to copy.
                    this.DefaultItem = new TargetIPAddressInfo
                    {
                        IPAddress = "192.168.1.6",
                        PortNo = "2537",
                        IpSettingType = @"Project Settings",
                        SetIPAddress = "192.168.0.1",
                        SetPortNo = "2537",
                        SetSubnetMask = "255.255.255.0",
                        SetDefaultGateway = "0.0.0.0",
                        IsChangeIP = false,
                        IsChangePortNo = false,
                        IsChangeSubnetMask = false,
                        IsChangeDefaultGateway = false,
                    };
                }
            }
            catch (Exception ex)
            {
                // Any failure during loading is only logged; the form still opens with whatever
                // rows were added before the exception.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// Method to add the items to the target list
        /// </summary>
        /// <param name="downloadIP">Gets or sets the IP Address that is used for downloading</param>
        /// <param name="downloadPortNo">Gets or sets the downloadPortNo</param>
        /// <param name="changeIP">Gets or sets the changed IP</param>
        /// <param name="setIP">Gets or sets the Set IP </param>
        /// <param name="changeSubnetMask">Gets or sets the changed subnetmask</param>
        /// <param name="setSubnetMask">Gets or sets the set subnetmask</param>
        /// <param name="changeDefaultGateway">Gets or sets the changed defaultGateway</param>
        /// <param name="setDefaultGateway">Gets or sets the setDefaultGateway</param>
        /// <param name="changePortNo">Gets or sets the changed portNo</param>
        /// <param name="setPortNo">Gets or sets the setPortNo</param>
        /// <param name="IPSetting">Gets or sets the IPSetting</param>
        private void AddTargetList(string downloadIP, string downloadPortNo, 
            string changeIP, string setIP, string changeSubnetMask, string setSubnetMask, string changeDefaultGateway, string setDefaultGateway, string changePortNo, string setPortNo, string IPSetting)
        {
            // For Converting

            bool tmpChangeIP;
            // Parsing ignores case, so "True" from bool.ToString is accepted; anything else, such
            // as an empty string, counts as false.
            if (!Boolean.TryParse(changeIP, out tmpChangeIP))
            {
                tmpChangeIP = false;
            }

            bool tmpChangeSubnet;
            if (!Boolean.TryParse(changeSubnetMask, out tmpChangeSubnet))
            {
                tmpChangeSubnet = false;
            }

            bool tmpChangeDefGate;
            if (!Boolean.TryParse(changeDefaultGateway, out tmpChangeDefGate))
            {
                tmpChangeDefGate = false;
            }

            bool tmpChangePort;
            if (!Boolean.TryParse(changePortNo, out tmpChangePort))
            {
                tmpChangePort = false;
            }

            // If IPSetting matches neither English literal, this empty row is the one added. It
            // still keeps the row count aligned with addressListForDialog.
            ListViewItem lvi = new ListViewItem();
            if (IPSetting == @"Project Settings")
            {
                // Under project settings, all four set columns show the localized project-settings
                // text and the change flags are ignored.
                lvi = new ListViewItem(new[] { downloadIP, downloadPortNo, IPSetting_ProjectSetting , IPSetting_ProjectSetting , IPSetting_ProjectSetting, IPSetting_ProjectSetting });
            }
            else if (IPSetting == @"Do not change")
            {
                lvi = new ListViewItem(new[] { downloadIP, downloadPortNo, tmpChangeIP ? setIP : IPSetting_NetworkSetting, tmpChangeSubnet ? setSubnetMask : IPSetting_NetworkSetting, tmpChangeDefGate ? setDefaultGateway : IPSetting_NetworkSetting, tmpChangePort ? setPortNo : IPSetting_NetworkSetting});
            }

            // Rows are always appended, matching the Add calls on addressListForDialog.
            this.lstTargetList.Items.Add(lvi);
        }

        /// <summary>
        /// Handles the Click event of the btnAdd control.The System.EventArgs instance containing the event data.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                TargetIPAddressSettingsDialog dlg = new TargetIPAddressSettingsDialog();
                // New entries start from DefaultItem: the preselected row from load, or the
                // built-in values when the list was empty.
                dlg.SelectedIP = this.DefaultItem.IPAddress;
                dlg.SelectedPortNo = this.DefaultItem.PortNo;
                dlg.SelectedSetIP = this.DefaultItem.SetIPAddress;
                dlg.SelectedSetSubnetMask = this.DefaultItem.SetSubnetMask;
                dlg.SelectedSetDefaultGateway = this.DefaultItem.SetDefaultGateway;
                dlg.SelectedSetPortNo = this.DefaultItem.SetPortNo;
                dlg.SelectedChangeIP = this.DefaultItem.IsChangeIP;
                dlg.SelectedChangeSubnetMask = this.DefaultItem.IsChangeSubnetMask;
                dlg.SelectedChangeDefaultGateway = this.DefaultItem.IsChangeDefaultGateway;
                dlg.SelectedChangePortNo = this.DefaultItem.IsChangePortNo;
                dlg.IpSettingType = this.DefaultItem.IpSettingType;

                // Hands the settings dialog every current target IP; IsEdit false marks this as a
                // new entry.
                dlg.UsedIPAddressList = this.addressListForDialog.Select(item => item.IPAddress).ToList();
                dlg.IsEdit = false;
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // Only the fields the settings dialog returns are set here; other properties
                    // of the new entry stay at their defaults.
                    var tmpObj = new WindOINV3.CDC.IPAddressDataWithChangeCDC();
                    tmpObj.IPAddress = dlg.SelectedIP;
                    tmpObj.TargetPortNumber = dlg.SelectedPortNo;
                    tmpObj.IsChangeIP = dlg.SelectedChangeIP;
                    tmpObj.SetIPAddress = dlg.SelectedSetIP;
                    tmpObj.IsChangeSubnetMask = dlg.SelectedChangeSubnetMask;
                    tmpObj.SubnetMask = dlg.SelectedSetSubnetMask;
                    tmpObj.IsChangeDefaultGateway = dlg.SelectedChangeDefaultGateway;
                    tmpObj.DefaultGateWay = dlg.SelectedSetDefaultGateway;
                    tmpObj.IsChangePort = dlg.SelectedChangePortNo;
                    tmpObj.SetPortNumber = dlg.SelectedSetPortNo;
                    tmpObj.IpSetting = dlg.IpSettingType;

                    // Appends to the list and then the row, keeping both at the same index.
                    this.addressListForDialog.Add(tmpObj);
                    this.AddTargetList(dlg.SelectedIP, dlg.SelectedPortNo, dlg.SelectedChangeIP.ToString(), dlg.SelectedSetIP, dlg.SelectedChangeSubnetMask.ToString(), dlg.SelectedSetSubnetMask, dlg.SelectedChangeDefaultGateway.ToString(), dlg.SelectedSetDefaultGateway, dlg.SelectedChangePortNo.ToString(), dlg.SelectedSetPortNo, dlg.IpSettingType);

                    // Disables Add as soon as the 32nd entry is added; for example, going from 31
                    // to 32 entries turns it off.
                    if (this.lstTargetList.Items.Count >= MAX_IP_COUNT)
                    {
                        this.btnAdd.Enabled = false;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// Handles the Click event of the btnEdit control.The System.EventArgs instance containing the event data.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            try
            {
                TargetIPAddressSettingsDialog dlg = new TargetIPAddressSettingsDialog();
                // Without a selected row nothing happens. The list is single-select, so item 0 is
                // the only selected one.
                if (this.lstTargetList.SelectedItems.Count > 0)
                {
                    // The row index is used directly as an index into addressListForDialog,
                    // relying on the two staying aligned.
                    int selRowIndex = this.lstTargetList.SelectedItems[0].Index;
                    dlg.SelectedIP = this.addressListForDialog[selRowIndex].IPAddress;
                    dlg.SelectedPortNo = this.addressListForDialog[selRowIndex].TargetPortNumber;
                    dlg.SelectedSetIP = this.addressListForDialog[selRowIndex].SetIPAddress;
                    dlg.SelectedSetSubnetMask = this.addressListForDialog[selRowIndex].SubnetMask;
                    dlg.SelectedSetDefaultGateway = this.addressListForDialog[selRowIndex].DefaultGateWay;
                    dlg.SelectedSetPortNo = this.addressListForDialog[selRowIndex].SetPortNumber;
                    dlg.SelectedChangeIP = this.addressListForDialog[selRowIndex].IsChangeIP;
                    dlg.SelectedChangeSubnetMask = this.addressListForDialog[selRowIndex].IsChangeSubnetMask;
                    dlg.SelectedChangeDefaultGateway = this.addressListForDialog[selRowIndex].IsChangeDefaultGateway;
                    dlg.SelectedChangePortNo = this.addressListForDialog[selRowIndex].IsChangePort;
                    dlg.IpSettingType = this.addressListForDialog[selRowIndex].IpSetting;

                    // This list includes the edited entry's own IP; IsEdit true tells the settings
                    // dialog this is an edit.
                    dlg.UsedIPAddressList = this.addressListForDialog.Select(item => item.IPAddress).ToList();
                    dlg.IsEdit = true;

                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        // Rows are updated in place, so the row keeps its position and its index
                        // into addressListForDialog.
                        this.lstTargetList.SelectedItems[0].SubItems[0].Text = dlg.SelectedIP;
                        this.lstTargetList.SelectedItems[0].SubItems[1].Text = dlg.SelectedPortNo;

                        // Only the exact literal "Project Settings" shows project text. Every
                        // other setting type, not just "Do not change", gets the per-flag display.
                        if (dlg.IpSettingType == @"Project Settings")
                        {
                            this.lstTargetList.SelectedItems[0].SubItems[2].Text = IPSetting_ProjectSetting;
                            this.lstTargetList.SelectedItems[0].SubItems[3].Text = IPSetting_ProjectSetting;
                            this.lstTargetList.SelectedItems[0].SubItems[4].Text = IPSetting_ProjectSetting;
                            this.lstTargetList.SelectedItems[0].SubItems[5].Text = IPSetting_ProjectSetting;
                        }
                        else
                        {
                            this.lstTargetList.SelectedItems[0].SubItems[2].Text = dlg.SelectedChangeIP ? dlg.SelectedSetIP : IPSetting_NetworkSetting;
                            this.lstTargetList.SelectedItems[0].SubItems[3].Text = dlg.SelectedChangeSubnetMask ? dlg.SelectedSetSubnetMask : IPSetting_NetworkSetting;
                            this.lstTargetList.SelectedItems[0].SubItems[4].Text = dlg.SelectedChangeDefaultGateway ? dlg.SelectedSetDefaultGateway : IPSetting_NetworkSetting;
                            this.lstTargetList.SelectedItems[0].SubItems[5].Text = dlg.SelectedChangePortNo ? dlg.SelectedSetPortNo : IPSetting_NetworkSetting;
                        }

                        // The results pass through tmpObj and are then copied onto the existing
                        // entry field by field. Properties not listed here, such as MACAddress,
                        // keep their earlier values.
                        var tmpObj = new TargetIPAddressInfo();
                        tmpObj.IPAddress = dlg.SelectedIP;
                        tmpObj.PortNo = dlg.SelectedPortNo;
                        tmpObj.SetIPAddress = dlg.SelectedSetIP;
                        tmpObj.SetSubnetMask = dlg.SelectedSetSubnetMask;
                        tmpObj.SetDefaultGateway = dlg.SelectedSetDefaultGateway;
                        tmpObj.SetPortNo = dlg.SelectedSetPortNo;
                        tmpObj.IsChangeIP = dlg.SelectedChangeIP;
                        tmpObj.IsChangeSubnetMask = dlg.SelectedChangeSubnetMask;
                        tmpObj.IsChangeDefaultGateway = dlg.SelectedChangeDefaultGateway;
                        tmpObj.IsChangePortNo = dlg.SelectedChangePortNo;
                        tmpObj.IpSettingType = dlg.IpSettingType;

                        this.addressListForDialog[selRowIndex].IPAddress = tmpObj.IPAddress;
                        this.addressListForDialog[selRowIndex].TargetPortNumber = tmpObj.PortNo;
                        this.addressListForDialog[selRowIndex].SetIPAddress = tmpObj.SetIPAddress;
                        this.addressListForDialog[selRowIndex].SubnetMask = tmpObj.SetSubnetMask;
                        this.addressListForDialog[selRowIndex].DefaultGateWay = tmpObj.SetDefaultGateway;
                        this.addressListForDialog[selRowIndex].SetPortNumber = tmpObj.SetPortNo;
                        this.addressListForDialog[selRowIndex].IsChangeIP = tmpObj.IsChangeIP;
                        this.addressListForDialog[selRowIndex].IsChangeSubnetMask = tmpObj.IsChangeSubnetMask;
                        this.addressListForDialog[selRowIndex].IsChangeDefaultGateway = tmpObj.IsChangeDefaultGateway;
                        this.addressListForDialog[selRowIndex].IsChangePort = tmpObj.IsChangePortNo;
                        this.addressListForDialog[selRowIndex].IpSetting = tmpObj.IpSettingType;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// Handles the Click event of the btnDelete control.The System.EventArgs instance containing the event data.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (this.lstTargetList.SelectedItems.Count > 0)
            {
                // The index is read before Remove, since the selection is gone afterwards; the
                // same index then removes the matching entry.
                int selRowIndex = this.lstTargetList.SelectedItems[0].Index;
                this.lstTargetList.Items.Remove(this.lstTargetList.SelectedItems[0]);

                this.addressListForDialog.RemoveAt(selRowIndex);
            }

            // Runs even when nothing was selected, re-enabling Add whenever the count is below 32.
            if (this.lstTargetList.Items.Count < MAX_IP_COUNT)
            {
                btnAdd.Enabled = true;
            }
        }

        /// <summary>
        /// Method to Handle the MouseMove event
        /// </summary>
        /// <param name="sender">sender object</param>
        /// <param name="e">MouseEventArgs</param>
        private void lstTargetList_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // Forces a full repaint of the list on every mouse move over it.
                this.lstTargetList.Refresh();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// Handles the DoubleClick event of the lstTargetList control.The System.EventArgs instance containing the event data.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void LstTargetList_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                // Double-clicking a row opens the same edit flow; with no selection the edit
                // handler does nothing.
                this.btnEdit_Click(sender, e);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// Handles the Click event of the btnOK control.The System.EventArgs instance containing the event data.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // btnOK carries DialogResult.OK from the designer, which would close the form.
                // Resetting it to None keeps the dialog open when no row is selected and skips all
                // saving.
                if (this.lstTargetList.SelectedItems.Count < 1)
                {
                    this.DialogResult = DialogResult.None;
                    return;
                }

                // The global list is replaced before the file is written. If a later write throws,
                // the exception is logged, the global list stays updated, and DialogResult stays
                // OK.
                this.SetGlobalKeepIPList();

                var serializer = new CommunicationDataSerializer(this.iniFilePath);
                // WriteValue receives the bare file name, while IniFilePath from the serializer is
                // used for the existence check and deletion.
                string filename = Path.GetFileName(this.iniFilePath);

                if (File.Exists(serializer.IniFilePath))
                {
                    // Removing the earlier file first means a shorter list does not leave numbered
                    // sections from a previous save behind.
                    File.Delete(serializer.IniFilePath);
                }

                // Current Row is stored one-based: selecting the first row (index 0) writes "1".
                // Entry Number is the row count.
                serializer.WriteValue(filename, "Other Settings", "Current Row", (this.lstTargetList.SelectedItems[0].Index + 1).ToString());
                serializer.WriteValue(filename, "Other Settings", "Entry Number", this.lstTargetList.Items.Count.ToString());

                // i numbers the sections from 1 while j indexes addressListForDialog from 0. With
                // two entries, "IP Address Settings 1" comes from entry 0 and "IP Address Settings
                // 2" from entry 1.
                for (int i = 1, j = 0; i <= this.lstTargetList.Items.Count; i++, j++)
                {
                    serializer.WriteValue(filename, "IP Address Settings " + i.ToString(), "IP Address", this.addressListForDialog[j].IPAddress);
                    serializer.WriteValue(filename, "IP Address Settings " + i.ToString(), "Port Number", this.addressListForDialog[j].TargetPortNumber);

                    serializer.WriteValue(filename, "IP Address Settings " + i.ToString(), "Set IP Address", this.addressListForDialog[j].SetIPAddress);
                    serializer.WriteValue(filename, "IP Address Settings " + i.ToString(), "Set Subnet Mask", this.addressListForDialog[j].SubnetMask);
                    serializer.WriteValue(filename, "IP Address Settings " + i.ToString(), "Set Default Gateway", this.addressListForDialog[j].DefaultGateWay);
                    serializer.WriteValue(filename, "IP Address Settings " + i.ToString(), "Set Port No", this.addressListForDialog[j].SetPortNumber);

                    // Flags are written as the literal strings "True" and "False", which
                    // bool.TryParse reads back.
                    serializer.WriteValue(filename, "IP Address Settings " + i.ToString(), "Change IPAddress", this.addressListForDialog[j].IsChangeIP ? "True" : "False");
                    serializer.WriteValue(filename, "IP Address Settings " + i.ToString(), "Change SubnetMask", this.addressListForDialog[j].IsChangeSubnetMask ? "True" : "False");
                    serializer.WriteValue(filename, "IP Address Settings " + i.ToString(), "Change DefaultGateway", this.addressListForDialog[j].IsChangeDefaultGateway ? "True" : "False");
                    serializer.WriteValue(filename, "IP Address Settings " + i.ToString(), "Change PortNo", this.addressListForDialog[j].IsChangePort ? "True" : "False");
                    serializer.WriteValue(filename, "IP Address Settings " + i.ToString(), "IP Setting Type", this.addressListForDialog[j].IpSetting);
                }

                // Reported back to the caller zero-based, unlike the one-based value in the file.
                this.SelectedRow = this.lstTargetList.SelectedItems[0].Index;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// Method to set the GlobalKeepIPAddressData
        /// </summary>
        private void SetGlobalKeepIPList()
        {
            // Process the same IP
            var sameIPAddressList = new List<string>();
            // Collects the IPs whose target port differs from a same-IP entry in the current
            // global list. This must run before the Clear below, because it compares against the
            // list being replaced. For example, an entry A with port P in the global list and A
            // with port Q here adds A.
            foreach (WindOINV3.CDC.IPAddressDataWithChangeCDC address in this.addressListForDialog)
            {
                if (GlobalObjects.KeepIPAddressData.Any(item => item.IPAddress == address.IPAddress && item.TargetPortNumber != address.TargetPortNumber))
                {
                    sameIPAddressList.Add(address.IPAddress);
                }
            }

            // The global list is rebuilt entirely from the dialog entries, so deleted entries
            // disappear and edits take effect.
            GlobalObjects.KeepIPAddressData.Clear();
            foreach (WindOINV3.CDC.IPAddressDataWithChangeCDC address in this.addressListForDialog)
            {
                // Clones go into the global list, so the objects stored there are not the ones
                // this dialog edits.
                WindOINV3.CDC.IPAddressDataWithChangeCDC tmpCloneObj = (WindOINV3.CDC.IPAddressDataWithChangeCDC)address.Clone();
                // Entries whose IP had its target port changed get MACAddress and TypeNumber
                // blanked. IPs new to the global list are never in sameIPAddressList, so they keep
                // those values.
                if (sameIPAddressList.Any(item => item.Equals(address.IPAddress)))
                {
                    tmpCloneObj.MACAddress = string.Empty;
                    tmpCloneObj.TypeNumber = string.Empty;
                }
                GlobalObjects.KeepIPAddressData.Add(tmpCloneObj);
            }
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the lstTargetList control.The System.EventArgs instance containing the event data.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void lstTargetList_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Delete, Edit and OK are enabled only while a row is selected; Add is governed by
                // the entry count instead.
                if (this.lstTargetList.SelectedItems.Count > 0)
                {
                    this.btnDelete.Enabled = true;
                    this.btnEdit.Enabled = true;
                    this.btnOK.Enabled = true;
                }
                else
                {
                    this.btnDelete.Enabled = false;
                    this.btnEdit.Enabled = false;
                    this.btnOK.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the components container that owns the style manager, then lets the base
            // form release its controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lstTargetList = new DevComponents.DotNetBar.Controls.ListViewEx();
            this.btnAdd = new DevComponents.DotNetBar.ButtonX();
            this.btnEdit = new DevComponents.DotNetBar.ButtonX();
            this.btnDelete = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.styleManager1 = new DevComponents.DotNetBar.StyleManager(this.components);
            this.SuspendLayout();
            // 
            // lstTargetList
            // 
            this.lstTargetList.Border.Class = "ListViewBorder";
            this.lstTargetList.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lstTargetList.FullRowSelect = true;
            this.lstTargetList.HideSelection = false;
            this.lstTargetList.Location = new System.Drawing.Point(12, 12);
            this.lstTargetList.MultiSelect = false;
            this.lstTargetList.Name = "lstTargetList";
            this.lstTargetList.Size = new System.Drawing.Size(650, 180);
            this.lstTargetList.TabIndex = 2;
            this.lstTargetList.UseCompatibleStateImageBehavior = false;
            this.lstTargetList.View = System.Windows.Forms.View.Details;
            this.lstTargetList.SelectedIndexChanged += new System.EventHandler(this.lstTargetList_SelectedIndexChanged);
            this.lstTargetList.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lstTargetList_MouseMove);
            this.lstTargetList.DoubleClick += new System.EventHandler(this.LstTargetList_DoubleClick);
            // 
            // btnAdd
            // 
            this.btnAdd.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnAdd.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnAdd.Location = new System.Drawing.Point(668, 12);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(80, 24);
            this.btnAdd.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnAdd.TabIndex = 3;
            this.btnAdd.Tag = "TXT=WNV_TARGETIP_ADD_50";
            this.btnAdd.Text = "Add...";
            this.btnAdd.ThemeAware = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnEdit.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnEdit.Location = new System.Drawing.Point(668, 42);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(80, 24);
            this.btnEdit.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnEdit.TabIndex = 4;
            this.btnEdit.Tag = "TXT=WNV_TARGETIP_EDIT_50";
            this.btnEdit.Text = "Edit...";
            this.btnEdit.ThemeAware = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDelete.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnDelete.Location = new System.Drawing.Point(668, 72);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(80, 24);
            this.btnDelete.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnDelete.TabIndex = 5;
            this.btnDelete.Tag = "TXT=WNV_TARGETIP_DELETE_50";
            this.btnDelete.Text = "Delete";
            this.btnDelete.ThemeAware = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(668, 198);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Tag = "TXT=WNV_TARGETIP_CANCEL_50";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.ThemeAware = true;
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(582, 198);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 24);
            this.btnOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnOK.TabIndex = 0;
            this.btnOK.Tag = "TXT=WNV_OK_50";
            this.btnOK.Text = "OK";
            this.btnOK.ThemeAware = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // styleManager1
            // 
            this.styleManager1.ManagerStyle = DevComponents.DotNetBar.eStyle.Office2007Black;
            this.styleManager1.MetroColorParameters = new DevComponents.DotNetBar.Metro.ColorTables.MetroColorGeneratorParameters(System.Drawing.Color.White, System.Drawing.Color.FromArgb(255, 163, 26));
            // 
            // TargetIPAddressDialog
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(755, 228);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.lstTargetList);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TargetIPAddressDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "TXT=WNV_TARGETIP_TITLE_50";
            this.Text = "Target IP Address";
            this.Load += new System.EventHandler(this.TargetIPAddressDialog_Load);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
