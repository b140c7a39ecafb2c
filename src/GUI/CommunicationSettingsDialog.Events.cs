using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.IO.Ports;
using System.Management;
using System.Windows.Forms;
using DataFileManager.Globals.Communication;
using DataFileManager.Globals.Enums;
using DataFileManager.Globals.Functions;
using DataFileManager.Globals.INIFileHandler;
using DataFileManager.Globals.Objects;
using DataFileManager.Globals.ResourceManagement;
using DataFileManager.Serialization;
using DevComponents.DotNetBar;
using DevComponents.Editors;
using WindOINV3.CDC;
using DataFileManager.Globals.Constants;

namespace DataFileManager.GUI
{
    public partial class CommunicationSettingsDialog : Form
    {
        #region Fields

        /// <summary>Upper limit of the 1:N device numbers, as on the Ethernet and USB tabs.</summary>
        private const int maxDeviceNumber = 247;

        /// <summary>Highest TCP port number.</summary>
        private const int maxEthernetPortNumber = 65535;

        /// <summary>Upper limit of the PLC Ethernet timeout in msec, the serial timeout limit of SetNudValues.</summary>
        private const int maxEthernetTimeOut = 32767;

        /// <summary>Packet size limit (x 64 bytes, CommunicationSettings COM_PACKET_SIZE_MAX).</summary>
        private const int maxPacketDataSize = 64;

        /// <summary>Lowest serial timeout in msec (CommunicationSettings COM_TIMEOUT_MIN).</summary>
        private const int minSerialTimeOut = 100;

        /// <summary>Lowest USB timeout in msec (CommunicationSettings.Serial.MinimumUsbCdcTimeout).</summary>
        private const int minUSBTimeOut = 5000;

        /// <summary>Rows of the HMI target grid, bound through bindingSource.</summary>
        private List<IPAddressListBindingBrowser> ipBrowserList = new List<IPAddressListBindingBrowser>();

        /// <summary>Controllers that answered the last network search.</summary>
        private List<IPAddressSearchingCDC> ipSearchingResult = new List<IPAddressSearchingCDC>();

        /// <summary>WMI object of the network adapter the search goes through.</summary>
        private ManagementObject currentAdapter;

        /// <summary>Binding source of dgvTargetList (the designer's iPAddressListBindingBrowserBindingSource).</summary>
        private BindingSource bindingSource;

        /// <summary>The HMI target list file, as InitGlobalkeepByInifile reads it.</summary>
        private static readonly string PDIPAddressIniPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "/Talvinia/DataFileManager/PDIPAddress.ini";

        /// <summary>Parity texts shown in cmbParity, in the order None, Odd, Even that SaveSerialComData reads.</summary>
        private string parityNoneMultilingual;
        private string parityOddMultilingual;
        private string parityEvenMultilingual;

        #endregion

        #region Constructor

        public CommunicationSettingsDialog()
        {
            InitializeComponent();

            XMLResourceManager resource = XMLResourceManager.Default;
            parityNoneMultilingual = resource.GetMLString("NONE_0", "None");
            parityOddMultilingual = resource.GetMLString("IDS_ODD", "Odd");
            parityEvenMultilingual = resource.GetMLString("IDS_EVEN", "Even");

            // The serial combo boxes are filled here; SaveSerialComData reads the number before
            // the first space of the data bits and stop bits texts.
            cmbParity.Items.AddRange(new object[] { parityNoneMultilingual, parityOddMultilingual, parityEvenMultilingual });
            cmbDataBits.Items.AddRange(new object[] { "7 bits", "8 bits" });
            cmbStopBits.Items.AddRange(new object[] { "1 bit", "2 bits" });
            cmbSerialPort.Items.AddRange(SerialPort.GetPortNames());
            if (cmbSerialPort.Items.Count == 0)
            {
                // With no port on the PC, the saved port is listed so that the serial tab can
                // still be filled (LoadSerialCommunicationData selects index 0).
                cmbSerialPort.Items.Add(GlobalObjects.PLCCommSettings.SerialComm.COMPort);
            }

            bindingSource = iPAddressListBindingBrowserBindingSource;
            bindingSource.DataSource = ipBrowserList;

            SetNudValues();

            MultiLanguage.Default.UpdateStrings(this);
        }

        #endregion

        #region Form events

        private void CommunicationSettings_Load(object sender, EventArgs e)
        {
            // The HMI target list is read again from its file each time the dialog opens.
            InitGlobalkeepByInifile();
            // SelectedIpNo indexes that list (SetIPAddressPortNo); a row that is no longer in the
            // file, such as a search result of an earlier opening, counts as no selection.
            if (GlobalObjects.SelectedIpNo >= GlobalObjects.KeepIPAddressData.Count)
            {
                GlobalObjects.SelectedIpNo = -1;
            }
            // At the first opening the target saved by an earlier run ("Current Row", 1-based,
            // which the main form connects to) is the checked row; the first row is checked only
            // when none is saved.
            int currentRow = new INIFile(PDIPAddressIniPath).ReadValue("Other Settings", "Current Row", 0);
            if (GlobalObjects.IsFirstOpenDFM && currentRow > 0 && currentRow <= GlobalObjects.KeepIPAddressData.Count)
            {
                GlobalObjects.SelectedIpNo = currentRow - 1;
                GlobalObjects.IsFirstOpenDFM = false;
            }

            // The device and the tab of its saved connection method are shown.
            if (GlobalObjects.MachineType == MachineType.PLC)
            {
                btnPLC.Checked = true;
                btnHMI.Checked = false;
                btnPLC_Click(btnPLC, e);
            }
            else
            {
                btnPLC.Checked = false;
                btnHMI.Checked = true;
                btnPD_Click(btnHMI, e);
            }
        }

        private void CommunicationSettingsDialog_Shown(object sender, EventArgs e)
        {
            btnOK.Focus();
        }

        private void CommunicationSettingsDialog_Closed(object sender, FormClosedEventArgs e)
        {
            // Settings are stored by btnOK_Click only; closing in any other way keeps the saved ones.
        }

        private void CommunicationSettingsDialog_KeyDown(object sender, KeyEventArgs e)
        {
            // F1 is handled in ProcessCmdKey, Escape by CancelButton.
        }

        private void CommunicationSettingsDialog_KeyUp(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Shows the help. Also called from ProcessCmdKey for F1, with null arguments.
        /// </summary>
        private void CommunicationSettingsDialog_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            if (e != null)
            {
                e.Cancel = true;
            }
            GlobalFunctions.ShowHelp(this, HelpFileType.WindLDR, HelpTopicID.DefaultHelpID);
        }

        #endregion

        #region Buttons

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (btnSerial.Checked)
            {
                if (!CheckForValidRange(nudSerialTimeout, nudSerialTimeout.MinValue, nudSerialTimeout.MaxValue)
                    || !CheckForValidRange(nudSerialRetry, nudSerialRetry.MinValue, nudSerialRetry.MaxValue)
                    || !CheckForValidRange(nudMaxDataSize, nudMaxDataSize.MinValue, nudMaxDataSize.MaxValue)
                    || !CheckForValidRange(nudTimeDelayBetweenPackets, nudTimeDelayBetweenPackets.MinValue, nudTimeDelayBetweenPackets.MaxValue))
                {
                    DialogResult = DialogResult.None;
                    return;
                }
                SaveSerialComData();
            }
            else if (btnEthernet.Checked)
            {
                if (!CheckForValidRange(nudEthernetTimeOut, nudEthernetTimeOut.MinValue, nudEthernetTimeOut.MaxValue))
                {
                    DialogResult = DialogResult.None;
                    return;
                }
                if (btnPLC.Checked)
                {
                    if (!CheckForValidRange(nudEthernetPortNumber, nudEthernetPortNumber.MinValue, nudEthernetPortNumber.MaxValue)
                        || !CheckForValidRange(nudEthernetRetry, nudEthernetRetry.MinValue, nudEthernetRetry.MaxValue)
                        || !CheckForValidRange(nudPacketSize, nudPacketSize.MinValue, nudPacketSize.MaxValue)
                        || !CheckForValidRange(nudPacketDelay, nudPacketDelay.MinValue, nudPacketDelay.MaxValue))
                    {
                        DialogResult = DialogResult.None;
                        return;
                    }
                }
                else
                {
                    // The HMI target is the checked row of the grid, which lists KeepIPAddressData
                    // in the same order (SaveEthernateData reads KeepIPAddressData[SelectedIpNo]).
                    int selectedIndex = ipBrowserList.FindIndex(item => item.IsSelected);
                    if (selectedIndex < 0 || selectedIndex >= GlobalObjects.KeepIPAddressData.Count)
                    {
                        XMLResourceManager resource = XMLResourceManager.Default;
                        MessageBox.Show(this, resource.GetMLString("WNV_SELECT_TARGET_IP_ERRMSG", "Select the target IP address."),
                            resource.GetMLString("DATA_FILE_MANAGER_0", "Data File Manager"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        DialogResult = DialogResult.None;
                        return;
                    }
                    GlobalObjects.SelectedIpNo = selectedIndex;
                }
                SaveEthernateData();

                if (btnHMI.Checked)
                {
                    // The chosen row is stored as the file's 1-based "Current Row", as the target
                    // list dialog does, so the next start reads the same target.
                    new CommunicationDataSerializer(PDIPAddressIniPath).WriteValue(Path.GetFileName(PDIPAddressIniPath), "Other Settings", "Current Row", (GlobalObjects.SelectedIpNo + 1).ToString());
                    // The download takes the chosen entry's change settings from here, as the start reads them.
                    GlobalObjects.PDCommSettings.EthernetComm = new CommunicationDataSerializer(PDIPAddressIniPath).ReadIPAddress(PDIPAddressIniPath, GlobalObjects.PDCommSettings.EthernetComm, true);
                    if (cmbNetworkAdapter.SelectedItem != null)
                    {
                        GlobalFunctions.PreferenceIni.WriteValue("HMI Ethernet", "Network Adapter", cmbNetworkAdapter.SelectedItem.ToString());
                    }
                }
            }
            else
            {
                if (!CheckForValidRange(nudUSBTimeOut, nudUSBTimeOut.MinValue, nudUSBTimeOut.MaxValue))
                {
                    DialogResult = DialogResult.None;
                    return;
                }
                if (btnPLC.Checked
                    && (!CheckForValidRange(nudUSBRetry, nudUSBRetry.MinValue, nudUSBRetry.MaxValue)
                    || !CheckForValidRange(nudUSBPacketSize, nudUSBPacketSize.MinValue, nudUSBPacketSize.MaxValue)
                    || !CheckForValidRange(nudUSBPacketDelay, nudUSBPacketDelay.MinValue, nudUSBPacketDelay.MaxValue)))
                {
                    DialogResult = DialogResult.None;
                    return;
                }
                SaveUSBData();
            }

            // The device choice is kept where the main form reads it: 0 = PLC, otherwise PD.
            GlobalObjects.MachineType = btnPLC.Checked ? MachineType.PLC : MachineType.PD;
            GlobalFunctions.PreferenceIni.WriteValue("Common", "MachineType", btnPLC.Checked ? "0" : "1");

            UpdateGlobalCommunicationObject();

            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Puts the default values of the shown connection method into the controls.
        /// </summary>
        private void btnDefault_Click(object sender, EventArgs e)
        {
            CommunicationSettings defaults = new CommunicationSettings();
            if (btnSerial.Checked)
            {
                LoadSerialCommunicationData(defaults);
            }
            else if (btnEthernet.Checked)
            {
                // The target address is chosen from the target list, not reset.
                defaults.EthernetComm.SelectedIPAddress = txtIPAddress.Text;
                defaults.EthernetComm.Port = nudEthernetPortNumber.Value;
                if (btnHMI.Checked)
                {
                    // The HMI timeout is in minutes; the main form reads 0 when none is saved.
                    defaults.EthernetComm.TimeOut = 0;
                }
                LoadEthernetCommunicationData(defaults);
            }
            else
            {
                LoadUSBCommunicationData(defaults);
            }
        }

        private void btnUSB_Click(object sender, EventArgs e)
        {
            btnUSB.Checked = true;
            btnEthernet.Checked = false;
            btnSerial.Checked = false;
            tabControlMain.SelectedTabIndex = 2;
            SwitchingConnectionTargetGroupBox();
        }

        private void btnEthernet_Click(object sender, EventArgs e)
        {
            btnUSB.Checked = false;
            btnEthernet.Checked = true;
            btnSerial.Checked = false;
            tabControlMain.SelectedTabIndex = 1;
            SwitchingConnectionTargetGroupBox();

            if (btnHMI.Checked)
            {
                // The HMI targets are listed from KeepIPAddressData; a network search runs only
                // once an adapter is chosen (btnSearch_Click).
                SetIPAddressPortNo();
            }
        }

        private void btnSerial_Click(object sender, EventArgs e)
        {
            btnUSB.Checked = false;
            btnEthernet.Checked = false;
            btnSerial.Checked = true;
            tabControlMain.SelectedTabIndex = 0;
            SwitchingConnectionTargetGroupBox();
        }

        /// <summary>
        /// Tries the serial settings on the PC's ports (CommunicationAutoDetection) and shows the
        /// port settings it found.
        /// </summary>
        private void btnAutomaticDetection_Click(object sender, EventArgs e)
        {
            // The detection stores into PLCCommSettings.SerialComm, whose port fields depend on
            // this flag; the serial tab is the one shown.
            GlobalObjects.PLCCommSettings.SerialComm.IsUSBCdcUsed = false;

            using (PLCCommunicationDetection.CommunicationAutoDetection autoDetection = new PLCCommunicationDetection.CommunicationAutoDetection())
            {
                autoDetection.ShowDialog(this);
                if (autoDetection.IsAutodetectionSuccessfull)
                {
                    string port = GlobalObjects.PLCCommSettings.SerialComm.COMPort;
                    if (cmbSerialPort.FindStringExact(port) < 0)
                    {
                        cmbSerialPort.Items.Add(port);
                    }
                    LoadSerialCommunicationData(GlobalObjects.PLCCommSettings, true);

                    // The detection also sets a 1:1 link.
                    radioOneToOne.Checked = true;
                }
            }
        }

        /// <summary>
        /// Searches the network for HMI targets through the chosen adapter.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            if (cmbNetworkAdapter.Items.Count == 0)
            {
                // Choosing the adapter starts the search (cmbNetworkAdapter_SelectedChanged).
                SetAdapterCmboBox();
            }
            else
            {
                SetIPAddressPortNo();
            }
        }

        /// <summary>
        /// Searches the network for PLCs through the chosen adapter and lists those that answer.
        /// </summary>
        private void btnSearchPLC_Click(object sender, EventArgs e)
        {
            if (cmbNetworkAdapter.Items.Count == 0)
            {
                SetAdapterCmboBox();
            }

            XMLResourceManager resource = XMLResourceManager.Default;
            string title = resource.GetMLString("DATA_FILE_MANAGER_0", "Data File Manager");
            if (cmbNetworkAdapter.SelectedItem == null || !IsSelectedAdapterAlive(cmbNetworkAdapter.SelectedItem.ToString()))
            {
                MessageBox.Show(this, resource.GetMLString("WNV_NETWORK_ADAPTER_INVLID_ERRMSG_50", "Network adapter is not present or invalid.\nPlease check the network settings from the Control Panel."),
                    title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            DoSearch();
            string found = string.Empty;
            foreach (IPAddressSearchingCDC result in ipSearchingResult)
            {
                found += result.IPAddress + ":" + result.TargetPortNumber + "  " + result.TypeNumber + "\n";
            }
            MessageBox.Show(this, string.IsNullOrEmpty(found) ? resource.GetMLString("NO_DEVICE_FOUND_0", "No device was found.") : found,
                title, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Opens the target list of the chosen device: IPAddressSettings (PLCIPAddress.ini) for the
        /// PLC, TargetIPAddressDialog (PDIPAddress.ini) for the HMI.
        /// </summary>
        private void btnTargetList_Click(object sender, EventArgs e)
        {
            if (btnPLC.Checked)
            {
                using (IPAddressSettings dlg = new IPAddressSettings())
                {
                    if (dlg.ShowDialog(this) == DialogResult.OK)
                    {
                        // The dialog sets the target of PLCCommSettings.EthernetComm.
                        txtIPAddress.Text = GlobalObjects.PLCCommSettings.EthernetComm.SelectedIPAddress;
                        nudEthernetPortNumber.Value = GlobalObjects.PLCCommSettings.EthernetComm.Port;
                    }
                }
            }
            else
            {
                using (TargetIPAddressDialog dlg = new TargetIPAddressDialog())
                {
                    dlg.SelectedRow = GlobalObjects.SelectedIpNo;
                    if (dlg.ShowDialog(this) == DialogResult.OK)
                    {
                        // The dialog has replaced KeepIPAddressData and the file; the grid is rebuilt
                        // from it with the chosen row checked, and the chosen entry's settings are taken.
                        GlobalObjects.SelectedIpNo = dlg.SelectedRow;
                        GlobalObjects.PDCommSettings.EthernetComm = new CommunicationDataSerializer(PDIPAddressIniPath).ReadIPAddress(PDIPAddressIniPath, GlobalObjects.PDCommSettings.EthernetComm, true);
                        SetIPAddressPortNo();
                    }
                }
            }
        }

        #endregion

        #region Controls

        private void cmbPort_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The chosen port is read on OK (SaveSerialComData).
        }

        private void cmbNetworkAdapter_SelectedChanged(object sender, EventArgs e)
        {
            // Another adapter reaches other targets: the list is searched again through it.
            SetIPAddressPortNo();
        }

        private void dgvTargetList_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= ipBrowserList.Count || e.ColumnIndex != isSelectedDataGridViewCheckBoxColumn.Index)
            {
                return;
            }
            SelectTargetRow(e.RowIndex);
        }

        private void dgvTargetList_SelectionChanged(object sender, EventArgs e)
        {
            // Only a row the user picks changes the target; binding also moves the selection.
            if (!dgvTargetList.Focused || dgvTargetList.CurrentRow == null || dgvTargetList.CurrentRow.Index >= ipBrowserList.Count)
            {
                return;
            }
            SelectTargetRow(dgvTargetList.CurrentRow.Index);
        }

        /// <summary>
        /// Checks one row of the target grid, unchecks the others and keeps its index in SelectedIpNo.
        /// </summary>
        private void SelectTargetRow(int rowIndex)
        {
            dgvTargetList.CellValueChanged -= dgvTargetList_CellValueChanged;
            for (int i = 0; i < ipBrowserList.Count; i++)
            {
                ipBrowserList[i].IsSelected = i == rowIndex;
            }
            GlobalObjects.SelectedIpNo = rowIndex;
            // The bound cells show the rows' new values when repainted; rebinding here, inside the
            // grid's own click, would rebuild the rows under it.
            dgvTargetList.Invalidate();
            dgvTargetList.CellValueChanged += dgvTargetList_CellValueChanged;
        }

        /// <summary>
        /// Number boxes take digits, Backspace, Delete and the arrow keys only.
        /// </summary>
        private void NumericUpDown_KeyDown(object sender, KeyEventArgs e)
        {
            bool isDigit = (e.KeyCode >= Keys.D0 && e.KeyCode <= Keys.D9 && !e.Shift) || (e.KeyCode >= Keys.NumPad0 && e.KeyCode <= Keys.NumPad9);
            bool isEdit = e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete || (e.KeyCode >= Keys.Left && e.KeyCode <= Keys.Down)
                || e.KeyCode == Keys.Tab || e.KeyCode == Keys.Enter || e.KeyCode == Keys.Escape;
            if (!isDigit && !isEdit && !e.Alt && !e.Control)
            {
                e.SuppressKeyPress = true;
            }
        }

        private void radioOneToOne_CheckedChanged(object sender, CheckBoxChangeEventArgs e)
        {
            // As for the Ethernet and USB radios: exclusive by hand, device number only in 1:N.
            if (radioOneToOne.Checked)
            {
                radioOneToN.Checked = false;
                lblDeviceNumber.Enabled = false;
                nudDeviceNumber.Enabled = false;
            }
        }

        private void radioOneToN_CheckedChanged(object sender, CheckBoxChangeEventArgs e)
        {
            if (radioOneToN.Checked)
            {
                radioOneToOne.Checked = false;
                lblDeviceNumber.Enabled = true;
                nudDeviceNumber.Enabled = true;
            }
        }

        #endregion
    }
}
