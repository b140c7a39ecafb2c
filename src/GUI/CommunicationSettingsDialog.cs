using DataFileManager.Globals.Communication;
using DataFileManager.Globals.Functions;
using DataFileManager.Globals.Objects;
using DataFileManager.Globals.ResourceManagement;
using DataFileManager.Serialization;
using DevComponents.DotNetBar;
using DevComponents.Editors;
using System;
using System.Management;
using System.Net;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using System.Xml.XPath;
using static DataFileManager.Globals.Communication.CommunicationSettings;
using static DataFileManager.Globals.Functions.GlobalFunctions;
using static DataFileManager.Globals.Objects.GlobalObjects;
using static DataFileManager.Globals.ResourceManagement.XMLResourceManager;

namespace DataFileManager.GUI
{
    /// <summary>Dialog to confirm the current settings of the HMI communication</summary>
    public partial class CommunicationSettingsDialog : Form
    {
        /// <summary>
        /// A method for configuring settings with numeric up down controls.
        /// </summary>
        private void SetNudValues()
        {
            // These ranges apply from form setup. SwitchingControl later resets nudEthernetTimeOut
            // to 3000..maxEthernetTimeOut (msec) for PLC or 0..20 (minutes) for HMI, so the
            // Ethernet timeout range set here does not hold once a device button is clicked. Retry
            // is 1..3 and packet delay 0..3000 on every connection type.
            nudSerialTimeout.MinValue = minSerialTimeOut;
            nudSerialTimeout.MaxValue = 32767;
            nudSerialRetry.MinValue = 1;
            nudSerialRetry.MaxValue = 3;
            nudEthernetPortNumber.MinValue = 0;
            nudEthernetPortNumber.MaxValue = maxEthernetPortNumber;
            nudEthernetTimeOut.MinValue = CommunicationSettings.Ethernet.MinimumTimeout;
            nudEthernetTimeOut.MaxValue = maxEthernetTimeOut;
            nudEthernetRetry.MinValue = 1;
            nudEthernetRetry.MaxValue = 3;
            nudPacketSize.MinValue = 1;
            nudPacketSize.MaxValue = maxPacketDataSize;
            nudPacketDelay.MinValue = 0;
            nudPacketDelay.MaxValue = 3000;
            nudUSBTimeOut.MinValue = minUSBTimeOut;
            nudUSBTimeOut.MaxValue = 32767;
            nudUSBRetry.MinValue = 1;
            nudUSBRetry.MaxValue = 3;
            nudUSBPacketSize.MinValue = 1;
            nudUSBPacketSize.MaxValue = maxPacketDataSize;
            nudUSBPacketDelay.MinValue = 0;
            nudUSBPacketDelay.MaxValue = 3000;
        }

        /// <summary>
        /// Loads USB communication settings from the provided CommunicationSettings object into the UI controls.
        /// </summary>
        /// <param name="commSettings">The communication settings object from which the USB settings data is to be loaded.</param>
        private void LoadUSBCommunicationData(CommunicationSettings commSettings)
        {
            // IsUSBCdcUsed is forced to true on the caller's settings object only while the values
            // below are read. It is put back to its entry value at the end of the method.
            var commSettingsSerialCommIsUsbCdcUsed = commSettings.SerialComm.IsUSBCdcUsed;
            commSettings.SerialComm.IsUSBCdcUsed = true; // 強制設定為真

            // **Communication Settings
            nudUSBTimeOut.Value = commSettings.SerialComm.TimeOut;
            nudUSBRetry.Value = commSettings.SerialComm.Retry;

            // **USB Network Setting
            nudUSBRetry.Value = commSettings.SerialComm.Retry;

            // There is no default case, so a NetworkSelected value other than OneToOne or OneToN
            // leaves both USB radio buttons as they were.
            switch (commSettings.SerialComm.NetworkSelected)
            {
                case NetWork.OneToOne:
                    rdbUSBOneToOne.Checked = true;
                    break;

                case NetWork.OneToN:
                    rdbUSBOneToN.Checked = true;
                    break;
            }

            nudUSBDeviceNumber.Value = commSettings.SerialComm.DeviceNumber;

            // **USB Advanced Setting
            nudUSBPacketSize.Value = commSettings.SerialComm.PacketSizeNormal;
            nudUSBPacketDelay.Value = commSettings.SerialComm.TimeDelayBetweenPackets_Normal;

            // The device number is enabled only in 1:N mode. This mirrors the CheckedChanged
            // handlers, which do the same when the user clicks.
            rdbUSBOneToOne.Enabled = true;
            rdbUSBOneToN.Enabled = true;
            lblUSBNetworkNo.Enabled = rdbUSBOneToN.Checked;
            nudUSBDeviceNumber.Enabled = rdbUSBOneToN.Checked;
            // This restores the flag saved at the top, so loading the USB tab never changes the
            // stored connection choice.
            commSettings.SerialComm.IsUSBCdcUsed = commSettingsSerialCommIsUsbCdcUsed;
        }

        /// <summary>
        /// Load settings data for HMI Ethernet communication and displays it on the UI controls
        /// </summary>
        /// <param name="commSettings">Settings object from which Ethernet communication settings will be loaded</param>
        private void LoadEthernetCommunicationData(CommunicationSettings commSettings)
        {
            // **IP Address
            var selectedIpAddress = commSettings.EthernetComm.SelectedIPAddress;
            txtIPAddress.Text = string.IsNullOrEmpty(selectedIpAddress) ? "0.0.0.0" : selectedIpAddress;
            nudEthernetPortNumber.Value = commSettings.EthernetComm.Port;
            // **Communication Settings
            nudEthernetTimeOut.Value = commSettings.EthernetComm.TimeOut;
            nudEthernetRetry.Value = commSettings.EthernetComm.Retry;

            // **Advanced Setting
            nudPacketSize.Value = commSettings.EthernetComm.PacketSize;
            nudPacketDelay.Value = commSettings.EthernetComm.PacketDelay;

            // **Network Setting
            switch (commSettings.EthernetComm.NetworkSelected)
            {
                case NetWork.OneToOne:
                    rdbEthernetOneToOne.Checked = true;
                    break;

                case NetWork.OneToN:
                    rdbEthernetOneToN.Checked = true;
                    break;
            }

            nudEthernetDeviceNumber.Value = commSettings.EthernetComm.DeviceNumber;
        }

        /// <summary>
        /// Loads serial communication settings from the provided CommunicationSettings object into the UI controls.
        /// Options to limit the scope of parameters loaded for port settings only or load all serial communication
        /// settings, including communication, network and advanced options.
        /// </summary>
        /// <param name="commSettings">Object containing serial communication settings.</param>
        /// <param name="portSettingOnly">If true, only the port settings are loaded.</param>
        private void LoadSerialCommunicationData(CommunicationSettings commSettings, bool portSettingOnly = false)
        {
            // IsUSBCdcUsed is forced to false on the caller's object while the serial values are
            // read. It is restored just before the Bluetooth option is loaded.
            var commSettingsSerialCommIsUsbCdcUsed = commSettings.SerialComm.IsUSBCdcUsed;
            commSettings.SerialComm.IsUSBCdcUsed = false; // 強制設定為偽

            var sPort = commSettings.SerialComm.COMPort;
            var comboBoxIndex = cmbSerialPort.FindStringExact(sPort, 0);

            // * When the saved communication settings do not exist in the PC
            comboBoxIndex = comboBoxIndex == -1 ? 0 : comboBoxIndex;
            cmbSerialPort.SelectedIndex = comboBoxIndex;

            // * Set baud rate
            var baudRate = commSettings.SerialComm.BaudRate;
            // FindString is a prefix match that returns -1 when nothing matches, which clears the
            // selection. For example, a stored 9600 selects the first item beginning with "9600",
            // such as "9600bps", which SaveSerialComData parses back.
            cmbBaudRate.SelectedIndex = cmbBaudRate.FindString(baudRate.ToString(), 0);

            // Items are selected by their translated text, so these three strings must equal the
            // entries placed in cmbParity. An unknown parity value shows as None.
            switch (commSettings.SerialComm.ParitySelected)
            {
                case Parity.Even:
                    cmbParity.SelectedItem = parityEvenMultilingual;
                    break;

                case Parity.Odd:
                    cmbParity.SelectedItem = parityOddMultilingual;
                    break;

                case Parity.None:
                default:
                    cmbParity.SelectedItem = parityNoneMultilingual;
                    break;
            }
            // * Set data bits
            var dataBits = commSettings.SerialComm.DataBits;
            cmbDataBits.SelectedIndex = cmbDataBits.FindString(dataBits.ToString(), 0);

            //* Correct set stop bits (use Stop Bits 1 or 2 in the ComboBox, not ControlBit 1 or 2)
            var stopBits = commSettings.SerialComm.StopBits;
            cmbStopBits.SelectedIndex = cmbStopBits.FindString(stopBits.ToString(), 0);

            // A port-only load restores the flag and returns here, skipping the timeout, network,
            // packet and Bluetooth fields.
            if (portSettingOnly)
            {
                commSettings.SerialComm.IsUSBCdcUsed = commSettingsSerialCommIsUsbCdcUsed;
                return;
            }

            nudSerialTimeout.Text = commSettings.SerialComm.TimeOut.ToString();
            nudSerialRetry.Text = commSettings.SerialComm.Retry.ToString();

            var network = commSettings.SerialComm.NetworkSelected;

            // Any value other than OneToOne selects 1:N here, unlike the USB and Ethernet loaders,
            // which leave the radios untouched.
            if (network == NetWork.OneToOne)
            {
                radioOneToOne.Checked = true;
            }
            else
            {
                radioOneToN.Checked = true;
            }
            nudDeviceNumber.Value = commSettings.SerialComm.DeviceNumber;

            // Set packet size
            nudMaxDataSize.Value = commSettings.SerialComm.PacketSizeNormal;

            // Set time delay between packets
            nudTimeDelayBetweenPackets.Value = commSettings.SerialComm.TimeDelayBetweenPackets_Normal;

            commSettings.SerialComm.IsUSBCdcUsed = commSettingsSerialCommIsUsbCdcUsed;

            checkBoxUseBluetoothComOption.Checked = commSettings.SerialComm.IsUseBlueTooth;
        }

        /// <summary>
        /// Updates global settings and saves communication configuration to the INI file.
        /// </summary>
        private void UpdateGlobalCommunicationObject()
        {
            // For the PLC, the whole settings object goes through the serializer. For the HMI,
            // only the connection type, Ethernet timeout and USB CDC flag are written, so other
            // HMI fields changed in the dialog live only in the global object.
            if (btnPLC.Checked)
            {
                // Saving the contents of CommunicationSetting to the INI file
                new CommunicationDataSerializer(IniFilePath).Write(PLCCommSettings);
            }
            else
            {
                // **Save HMI connection method
                PreferenceIni.WriteValue("HMI Ethernet", "EtherType", ((int)PDCommSettings.SelectedConnectionType).ToString());
                // For the HMI, this timeout is the value entered in minutes, within the 0..20
                // range that SwitchingControl sets.
                PreferenceIni.WriteValue("HMI Ethernet", "TimeOut", PDCommSettings.EthernetComm.TimeOut.ToString());
                PreferenceIni.WriteValue("HMI USB", "IsUsbCdcUsed", PDCommSettings.SerialComm.IsUSBCdcUsed.ToString());
            }
        }

        /// <summary>
        /// Saves general settings, advanced settings and network settings for connecting via serial port.
        /// </summary>
        private void SaveSerialComData()
        {
            // * Setting COM port, saving settings for default serial connection
            var pdPLC = btnPLC.Checked ? PLCCommSettings : PDCommSettings;
            var baudRateText = string.Empty;
            var dataBitsText = string.Empty;
            var stopBitsText = string.Empty;
            pdPLC.SelectedConnectionType = ConnectionType.Serial;
            // Serial and USB share ConnectionType.Serial. This flag is what tells them apart when
            // the dialog reopens (see btnPLC_Click).
            pdPLC.SerialComm.IsUSBCdcUsed = false;
            pdPLC.SerialComm.COMPort = cmbSerialPort.SelectedItem.ToString();
            pdPLC.SerialComm.DeviceNumber = nudDeviceNumber.Value;

            //* Setting communication speed, character length, parity, and stop bits
            baudRateText = cmbBaudRate.SelectedItem.ToString();
            // The item text must contain "bps". For example, "19200bps" gives Substring(0, 5) =
            // "19200", which becomes 19200. Without "bps", IndexOf returns -1 and Substring
            // throws.
            pdPLC.SerialComm.BaudRate = Convert.ToInt32(baudRateText.Substring(0, baudRateText.IndexOf("bps")));

            dataBitsText = cmbDataBits.SelectedItem.ToString();
            // The number is the text before the first space. For example, "8 bits" gives 8. An
            // item with no space makes Substring throw.
            pdPLC.SerialComm.DataBits = Convert.ToInt32(dataBitsText.Substring(0, dataBitsText.IndexOf(" ")));

            // The index mapping 0 = None, 1 = Odd, 2 = Even must match the order of the cmbParity
            // items. Any other index keeps the previously stored parity.
            switch (cmbParity.SelectedIndex)
            {
                case 0:
                    pdPLC.SerialComm.ParitySelected = Parity.None;
                    break;

                case 1:
                    pdPLC.SerialComm.ParitySelected = Parity.Odd;
                    break;

                case 2:
                    pdPLC.SerialComm.ParitySelected = Parity.Even;
                    break;
            }

            //* Stop Bits (set from ComboBox instead of ControlBit)
            stopBitsText = cmbStopBits.SelectedItem.ToString();
            // As with data bits, the text before the first space is used. For example, "1 bit"
            // gives 1.
            pdPLC.SerialComm.StopBits = Convert.ToInt32(stopBitsText.Substring(0, stopBitsText.IndexOf(" ")));

            // *Save communication settings
            pdPLC.SerialComm.TimeOut = nudSerialTimeout.Value;
            pdPLC.SerialComm.Retry = nudSerialRetry.Value;

            pdPLC.SerialComm.NetworkSelected = radioOneToOne.Checked ? NetWork.OneToOne : NetWork.OneToN;
            pdPLC.SerialComm.IsPassthrough = false;
            pdPLC.SerialComm.PacketSizeNormal = nudMaxDataSize.Value;

            // Modified parse string to receive half-width character control
            var timeDelayBetweenPackets_Normal = pdPLC.SerialComm.TimeDelayBetweenPackets_Normal;
            // The text is parsed rather than Value, so a failed parse keeps the stored delay
            // instead of overwriting it. UInt16 accepts 0..65535, wider than the control's
            // 0..3000.
            if (UInt16.TryParse(nudTimeDelayBetweenPackets.Text, out timeDelayBetweenPackets_Normal))
            {
                pdPLC.SerialComm.TimeDelayBetweenPackets_Normal = timeDelayBetweenPackets_Normal;
            }

            pdPLC.SerialComm.IsUseBlueTooth = checkBoxUseBluetoothComOption.Checked;

            //* Default saving to GlobalObjects
            if (btnPLC.Checked)
            {
                PLCCommSettings = pdPLC;
            }
            else
            {
                PDCommSettings = pdPLC;
            }
        }

        /// <summary>
        /// Saves general settings, advanced settings and network settings for connecting via TCP/IP.
        /// </summary>
        private void SaveEthernateData()
        {
            var pdPLC = btnPLC.Checked ? PLCCommSettings : PDCommSettings;
            pdPLC.SelectedConnectionType = ConnectionType.Ethernet;

            if (btnHMI.Checked)
            {
                // For the HMI, the address and port come from the entry at SelectedIpNo in
                // KeepIPAddressData, not from txtIPAddress. int.Parse throws if TargetPortNumber
                // is not numeric.
                pdPLC.EthernetComm.SelectedIPAddress = KeepIPAddressData[SelectedIpNo].IPAddress;
                pdPLC.EthernetComm.Port = int.Parse(KeepIPAddressData[SelectedIpNo].TargetPortNumber);
                pdPLC.EthernetComm.TimeOut = nudEthernetTimeOut.Value;
                pdPLC.EthernetComm.Retry = nudEthernetRetry.Value;
                pdPLC.EthernetComm.PacketSize = nudPacketSize.Value;
                pdPLC.EthernetComm.PacketDelay = nudPacketDelay.Value;
                pdPLC.EthernetComm.IsPassthrough = false;
                pdPLC.EthernetComm.NetworkSelected = rdbEthernetOneToOne.Checked ? NetWork.OneToOne : NetWork.OneToN;
                pdPLC.EthernetComm.DeviceNumber = nudEthernetDeviceNumber.Value;
                pdPLC.EthernetComm.MaintenanceCommunicationOverModbusTCP = false;
                // This branch always stores to PDCommSettings, whichever device button the pdPLC
                // choice above was based on.
                PDCommSettings = pdPLC;
            }
            else
            {
                pdPLC.EthernetComm.SelectedIPAddress = txtIPAddress.Text;
                pdPLC.EthernetComm.Port = nudEthernetPortNumber.Value;
                pdPLC.EthernetComm.TimeOut = nudEthernetTimeOut.Value;
                pdPLC.EthernetComm.Retry = nudEthernetRetry.Value;
                pdPLC.EthernetComm.PacketSize = nudPacketSize.Value;
                pdPLC.EthernetComm.PacketDelay = nudPacketDelay.Value;
                pdPLC.EthernetComm.IsPassthrough = false;
                pdPLC.EthernetComm.NetworkSelected = rdbEthernetOneToOne.Checked ? NetWork.OneToOne : NetWork.OneToN;
                pdPLC.EthernetComm.DeviceNumber = nudEthernetDeviceNumber.Value;
                pdPLC.EthernetComm.MaintenanceCommunicationOverModbusTCP = false;

                //* Default saving to GlobalObjects
                if (btnPLC.Checked)
                {
                    PLCCommSettings = pdPLC;
                }
                else
                {
                    PDCommSettings = pdPLC;
                }
            }
        }

        /// <summary>
        /// Saves communication settings for USB connections by reading values from the form controls and storing them
        /// in the global object for HMI or PLC based on the checked button.
        /// </summary>
        private void SaveUSBData()
        {
            // * Setting COM port, saving settings for default serial connection
            var pdPLC = btnPLC.Checked ? PLCCommSettings : PDCommSettings;
            pdPLC.SelectedConnectionType = ConnectionType.Serial;
            // Setting the flag to true marks this Serial-type connection as USB, so reopening the
            // dialog shows the USB tab.
            pdPLC.SerialComm.IsUSBCdcUsed = true;

            // *Save communication settings
            pdPLC.SerialComm.TimeOut = nudUSBTimeOut.Value;
            pdPLC.SerialComm.Retry = nudUSBRetry.Value;

            pdPLC.SerialComm.NetworkSelected = rdbUSBOneToOne.Checked ? NetWork.OneToOne : NetWork.OneToN;
            pdPLC.SerialComm.DeviceNumber = nudUSBDeviceNumber.Value;

            // **USB Advanced Settings
            pdPLC.SerialComm.PacketSizeNormal = nudUSBPacketSize.Value;
            // The cast to ushort holds values within the control's 0..3000 range set in
            // SetNudValues.
            pdPLC.SerialComm.TimeDelayBetweenPackets_Normal = (ushort)nudUSBPacketDelay.Value;

            pdPLC.SerialComm.IsPassthrough = false;

            // ** Default saving to GlobalObjects
            if (btnPLC.Checked)
            {
                PLCCommSettings = pdPLC;
            }
            else
            {
                PDCommSettings = pdPLC;
            }
        }

        /// <summary>
        /// Checks whether the values entered in nud are within the specified range. If not, a message is displayed.
        /// </summary>
        /// <param name="nud">Parameter representing a control, such as a numeric input component in a UI.</param>
        /// <param name="minValue">Minimum value of the range, which defines the range of acceptable input.</param>
        /// <param name="maxValue">Upper bound of the value specified in the nud field.</param>
        /// <returns>A bool indicating whether the input value is within the specified range or not.</returns>
        private bool CheckForValidRange(IntegerInput nud, int minValue, int maxValue)
        {
            // Input is rejected when the text is empty, outside minValue..maxValue inclusive, or
            // shows a fractional part. On rejection, focus moves back to the offending control so
            // the user can correct it.
            if (string.IsNullOrEmpty(nud.Text) || nud.Value < minValue || nud.Value > maxValue || IsDecimalValue((decimal)nud.Value))
            {
                var resource = XMLResourceManager.Default;
                var message = string.Format(resource.GetMLString("IDS_PRESET_VALUE_OUT_OF_RANGE", "Preset value is out of range: Enter a value between {0} and {1}"), minValue, maxValue);
                var caption = resource.GetMLString("IDS_Error", "Error");
                MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                nud.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Checks whether the string representation of a numeric value contains a period as a decimal separator.
        /// </summary>
        /// <param name="value">numeric value that we want to check to see if it contains a decimal point.</param>
        /// <returns>A Boolean value indicating whether the string representation of the value is decimal or integer.</returns>
        private bool IsDecimalValue(decimal value)
        {
            // The check returns true only when the string form contains a period. Cultures that
            // write decimals with a comma are not detected.
            if (value.ToString().Contains("."))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Processes a command in response to a key being pressed on the form, allowing for custom handling of
        /// certain key combinations.
        /// </summary>
        /// <param name="msg">Windows message that occurred.</param>
        /// <param name="keyData">Key code and modifier flags associated with the keystroke triggering this method.</param>
        /// <returns>A boolean indicating whether the base class should handle the key press or not.</returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // F1 opens the same help as the title-bar help button. The sender and event args are
            // passed as null, so the handler must not depend on them.
            if (keyData == Keys.F1)
            {
                // ** In .NET, ProcessCmdKey is a method that has different meanings for its return values:
                //  ** Returns true: This method handles keyboard shortcuts.No further processing is performed.

                //  ** Returns false base. ProcessCmdKey By calling, the system's standard keyboard shortcut
                //  **                         processing will be executed.
                CommunicationSettingsDialog_HelpButtonClicked(null, null);
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// This returns the currentAdapter field as it stands; it may be null if no adapter has
        /// been assigned.
        /// </summary>
        public ManagementObject getCurrentAdapter()
        {
            return currentAdapter;
        }

        private void rdbEthernetOneToN_CheckedChanged(object sender, CheckBoxChangeEventArgs e)
        {
            // The buttons are made exclusive by hand. Acting only when this one becomes checked
            // means that unchecking the partner from the other handler does not bounce back into
            // it.
            if (rdbEthernetOneToN.Checked)
            {
                rdbEthernetOneToOne.Checked = false;
                lblEthernetNetworkNo.Enabled = true;
                // The device number matters only in 1:N mode, so it is enabled together with its
                // label.
                nudEthernetDeviceNumber.Enabled = true;
            }
        }

        private void rdbEthernetOneToOne_CheckedChanged(object sender, CheckBoxChangeEventArgs e)
        {
            if (rdbEthernetOneToOne.Checked)
            {
                rdbEthernetOneToN.Checked = false;
                lblEthernetNetworkNo.Enabled = false;
                nudEthernetDeviceNumber.Enabled = false;
            }
        }

        private void rdbUSBOneToOne_CheckedChanged(object sender, CheckBoxChangeEventArgs e)
        {
            if (rdbUSBOneToOne.Checked)
            {
                rdbUSBOneToN.Checked = false;
                lblUSBNetworkNo.Enabled = false;
                nudUSBDeviceNumber.Enabled = false;
            }
        }

        private void rdbUSBOneToN_CheckedChanged(object sender, CheckBoxChangeEventArgs e)
        {
            if (rdbUSBOneToN.Checked)
            {
                rdbUSBOneToOne.Checked = false;
                lblUSBNetworkNo.Enabled = true;
                nudUSBDeviceNumber.Enabled = true;
            }
        }

        private void btnPLC_Click(object sender, EventArgs e)
        {
            // SwitchingControl runs first so the ranges and values are in place before the tab for
            // the stored connection type is shown.
            SwitchingControl();

            // **Clicking the connection method to the PLC will update the display of the currently selected connection method
            if (PLCCommSettings.SelectedConnectionType == ConnectionType.Ethernet)
            {
                btnEthernet_Click(btnEthernet, null);
            }
            else
            {
                // Serial and USB both use ConnectionType.Serial, so IsUSBCdcUsed decides which tab
                // opens.
                if (PLCCommSettings.SerialComm.IsUSBCdcUsed)
                {
                    btnUSB_Click(btnUSB, null);
                }
                else
                {
                    btnSerial_Click(btnSerial, null);
                }
            }
        }

        private void btnPD_Click(object sender, EventArgs e)
        {
            SwitchingControl();

            // **Clicking the connection method to the HMI will update the display of the currently selected connection method
            if (PDCommSettings.SelectedConnectionType == ConnectionType.Ethernet)
            {
                btnEthernet_Click(btnEthernet, null);
            }
            else
            {
                // The HMI has no serial tab (SwitchingControl disables btnSerial), so every
                // non-Ethernet type opens the USB tab.
                btnUSB_Click(btnUSB, null);
            }
        }

        private void btnLinuxHMI_Click(object sender, EventArgs e)
        {
            SwitchingControl();

            // This target offers only Ethernet, so the Ethernet tab is always shown.
            btnEthernet_Click(btnEthernet, null);
        }

        /// <summary>
        /// Introducing changes to a dialog's GUI by adjusting visibility, enabling states, and updating controls
        /// based on selected buttons.
        /// </summary>
        private void SwitchingControl()
        {
            if (btnPLC.Checked)
            {
                btnUSB.Enabled = true;
                btnSerial.Enabled = true;

                chartTypes.Refresh();

                // **Ethernet settings
                lblPLCNetworkSetting.Visible = false;
                itemContainerEthernetAdSetEnablePackets.Visible = true;
                itemContainerEthernetAdSetMaxdatasize.Visible = true;
                itemContainerPLCNetworkSetting.Visible = false;
                lblEthernetAdvancedSettings.Visible = true;
                itemContainerEthernetAdSetTimedelay.Visible = true;
                itemContainerEthernetRetry.Visible = true;
                itemContainerNetworkAdapter.Visible = false;
                controlContainerItem55.Visible = true;

                // For the PLC, the timeout is in milliseconds, 3000..maxEthernetTimeOut, and the
                // unit label says msec. The range is set before the values load, so loaded values
                // meet the range for this device.
                nudEthernetTimeOut.MinValue = CommunicationSettings.Ethernet.MinimumTimeout;
                nudEthernetTimeOut.MaxValue = maxEthernetTimeOut;
                labelX17.Text = XMLResourceManager.Default.GetMLString("MS_1", "msec");

                // **USB Network Setting
                lblUSBNetworkSetting.Visible = false;
                containerUSBNetworkSetting.Visible = false;
                lblUSBAdvancedSettings.Visible = true;
                containerUSBPacketDelay.Visible = true;
                containerUSBPacketSize.Visible = true;
                containerUSBRetry.Visible = true;

                tabControlMain.Refresh();

                // The target list is rebuilt before the loaders run. It depends only on which
                // buttons are checked, not on the loaded values.
                SwitchingConnectionTargetGroupBox();

                // * Update the connection method between PLC and PC
                LoadSerialCommunicationData(PLCCommSettings);

                LoadEthernetCommunicationData(PLCCommSettings);
                LoadUSBCommunicationData(PLCCommSettings);
            }
            else
            {
                // Serial is disabled for the HMI, but btnUSB is not re-enabled here. Its state is
                // carried over from the PLC branch or the designer.
                btnSerial.Enabled = false;

                chartTypes.Refresh();

                // **Ethernet Network Setting
                lblPLCNetworkSetting.Visible = false;
                itemContainerEthernetAdSetEnablePackets.Visible = false;
                itemContainerEthernetAdSetMaxdatasize.Visible = false;
                itemContainerPLCNetworkSetting.Visible = false;
                lblEthernetAdvancedSettings.Visible = false;
                itemContainerEthernetAdSetTimedelay.Visible = false;
                itemContainerEthernetRetry.Visible = false;
                itemContainerNetworkAdapter.Visible = true;
                controlContainerItem55.Visible = false;

                // For the HMI, the same control holds a timeout in minutes, 0..20, and the label
                // switches to the minute unit.
                nudEthernetTimeOut.MinValue = 0;
                nudEthernetTimeOut.MaxValue = 20;
                labelX17.Text = XMLResourceManager.Default.GetMLString("MINUTE_1", "分");

                // **USB Network Setting
                lblUSBNetworkSetting.Visible = false;
                containerUSBNetworkSetting.Visible = false;
                lblUSBAdvancedSettings.Visible = false;
                containerUSBPacketDelay.Visible = false;
                containerUSBPacketSize.Visible = false;
                containerUSBRetry.Visible = false;

                tabControlMain.Refresh();

                SwitchingConnectionTargetGroupBox();

                // * Update the connection method between HMI and PC
                LoadSerialCommunicationData(PDCommSettings);

                LoadEthernetCommunicationData(PDCommSettings);
                LoadUSBCommunicationData(PDCommSettings);
            }
        }

        /// <summary>Function that switches the Connection Target group box depending on the situation</summary>
        private void SwitchingConnectionTargetGroupBox()
        {
            // The list is cleared first, so an HMI selection with neither USB nor Ethernet
            // checked, or a target that is neither PLC nor HMI, leaves it empty.
            listBoxConnTarget.Items.Clear();

            if (btnPLC.Checked)
            {
                itemContainerPort.Visible = true;
                itemContainerEthenetIP.Visible = true;
                itemContainerEthernetIPList.Visible = false;

                // The second argument selects the port: 0 = USB, 1 = Ethernet, 2 = serial, as
                // decoded in SwitchConnTargetOfListBox.
                if (btnUSB.Checked)
                {
                    SwitchConnTargetOfListBox(0, 0);
                }
                else if (btnEthernet.Checked)
                {
                    SwitchConnTargetOfListBox(0, 1);
                }
                else if (btnSerial.Checked)
                {
                    SwitchConnTargetOfListBox(0, 2);
                }
            }
            else
            {
                itemContainerEthernetIPList.Visible = true;
                itemContainerEthenetIP.Visible = false;
                itemContainerPort.Visible = false;

                if (btnHMI.Checked)
                {
                    if (btnUSB.Checked)
                    {
                        SwitchConnTargetOfListBox(1, 0);
                    }
                    else if (btnEthernet.Checked)
                    {
                        SwitchConnTargetOfListBox(1, 1);
                    }
                }
            }
            tabControlMain.Refresh();
        }

        /// <summary>Set items in the connection destination ListBox based on the selected device type and port.</summary>
        /// <param name="d_type">Parameter that indicates the type of device: 0 for PLC, 1 for PD</param>
        /// <param name="d_port">Connection port: 0 for USB, 1 for Ethernet, otherwise serial.</param>
        private void SwitchConnTargetOfListBox(int d_type, int d_port)
        {
            // Any exception ends filling silently, leaving the list with whatever items were added
            // before it.
            try
            {
                listBoxConnTarget.Items.Clear();
                if (d_type == 0) //PLC
                {
                    var ft1aProLite = XMLResourceManager.Default.GetMLString("CONNECTION_TARGET_FT1APROLITE_0", "FT1A Pro/Lite");
                    var ft1a24 = XMLResourceManager.Default.GetMLString("CONNECTION_TARGET_FT1A24_0", "FT1A-24");
                    var ft1a40 = XMLResourceManager.Default.GetMLString("CONNECTION_TARGET_FT1A40_0", "FT1A-40");
                    var ft1a48 = XMLResourceManager.Default.GetMLString("CONNECTION_TARGET_FT1A48_0", "FT1A-48");
                    var fc6a = XMLResourceManager.Default.GetMLString("CONNECTION_TARGET_FC6A_0", "FC6A Series");
                    var fc5a = XMLResourceManager.Default.GetMLString("CONNECTION_TARGET_FC5A_0", "FC5A Series");
                    var fc5aD12 = XMLResourceManager.Default.GetMLString("CONNECTION_TARGET_FC5AD12_0", "FC5A-D12X1E");
                    var fc4a = XMLResourceManager.Default.GetMLString("CONNECTION_TARGET_FC4A_0", "FC4A Series");
                    switch (d_port)
                    {
                        //* USB
                        case 0:
                            // Empty strings are added as spacer rows between model names. Code
                            // that reads the selection must skip them.
                            listBoxConnTarget.Items.Add(fc6a);
                            listBoxConnTarget.Items.Add("");
                            listBoxConnTarget.Items.Add(ft1aProLite);
                            listBoxConnTarget.Items.Add("");
                            listBoxConnTarget.Items.Add(fc5aD12);
                            break;
                        //* ethernet
                        case 1:
                            listBoxConnTarget.Items.Add(fc6a);
                            listBoxConnTarget.Items.Add("");
                            listBoxConnTarget.Items.Add(ft1a24);
                            listBoxConnTarget.Items.Add("");
                            listBoxConnTarget.Items.Add(ft1a40);
                            listBoxConnTarget.Items.Add("");
                            listBoxConnTarget.Items.Add(ft1a48);
                            listBoxConnTarget.Items.Add("");
                            listBoxConnTarget.Items.Add(fc5aD12);
                            break;
                        //* Serial
                        default:
                            listBoxConnTarget.Items.Add(fc6a);
                            listBoxConnTarget.Items.Add("");
                            listBoxConnTarget.Items.Add(ft1a24);
                            listBoxConnTarget.Items.Add("");
                            listBoxConnTarget.Items.Add(ft1a40);
                            listBoxConnTarget.Items.Add("");
                            listBoxConnTarget.Items.Add(ft1a48);
                            listBoxConnTarget.Items.Add("");
                            listBoxConnTarget.Items.Add(fc5a);
                            listBoxConnTarget.Items.Add("");
                            listBoxConnTarget.Items.Add(fc4a);
                            break;
                    }
                }
                else if (d_type == 1) //PD
                {
                    var ft2j1j = XMLResourceManager.Default.GetMLString("CONNECTION_TARGET_FT2J1J_0", "FT2J/1J Series");
                    var hg2j1j = XMLResourceManager.Default.GetMLString("CONNECTION_TARGET_HG2J1J_0", "HG2J/1J Series");
                    var hg5g_v = XMLResourceManager.Default.GetMLString("CONNECTION_TARGET_HG5G4G3G2G_V_0", "HG5G/4G/3G/2G-V Series");
                    var hg4g3g = XMLResourceManager.Default.GetMLString("CONNECTION_TARGET_HG4G3G_0", "HG4G/3G Series");
                    var hg2f5t = XMLResourceManager.Default.GetMLString("CONNECTION_TARGET_HG2G5F5T_0", "HG2G-5F/5T Series");
                    var hg1g1p = XMLResourceManager.Default.GetMLString("CONNECTION_TARGET_HG1G1P_0", "HG1G/1P Series");
                    switch (d_port)
                    {
                        case 0:
                            listBoxConnTarget.Items.Add(hg5g_v);
                            listBoxConnTarget.Items.Add("");
                            listBoxConnTarget.Items.Add(hg4g3g);
                            listBoxConnTarget.Items.Add("");
                            listBoxConnTarget.Items.Add(hg2f5t);
                            listBoxConnTarget.Items.Add("");
                            listBoxConnTarget.Items.Add(hg1g1p);
                            break;

                        // Every d_port value other than 0 lists the Ethernet targets for the HMI,
                        // a longer list than USB that adds the two J/1J series first.
                        default:
                            listBoxConnTarget.Items.Add(ft2j1j);
                            listBoxConnTarget.Items.Add("");
                            listBoxConnTarget.Items.Add(hg2j1j);
                            listBoxConnTarget.Items.Add("");
                            listBoxConnTarget.Items.Add(hg5g_v);
                            listBoxConnTarget.Items.Add("");
                            listBoxConnTarget.Items.Add(hg4g3g);
                            listBoxConnTarget.Items.Add("");
                            listBoxConnTarget.Items.Add(hg2f5t);
                            listBoxConnTarget.Items.Add("");
                            listBoxConnTarget.Items.Add(hg1g1p);
                            break;
                    }
                }
            }
            catch
            {
            }
        }
    }
}
