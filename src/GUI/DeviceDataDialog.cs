/*
 * Shows a modal dialog where the user picks a device type, a start address, a data count and, for
 * PD writes, a reset flag; after OK the caller reads the Selected* properties. The caller must set
 * DeviceList before the dialog loads, because Load fills the combo box from it. The Operation
 * passed to the constructor chooses between two modes. In PD mode the combo box lists device
 * names. Otherwise it lists descriptions read from an XML resource, and each handler maps the
 * chosen text back to its device through deviceTypeDescriptions. Changing the combo box or the
 * address recalculates the largest allowed data count through calcDeviceDataMaxDataCount and
 * setMaxFornudDataCount, with device "M" handled in an octal form.
 */
using DataFileManager.CommonClasses.DataClasses.ErrorLogHandler;
using DataFileManager.Globals.Configuration;
using DataFileManager.Globals.Enums;
using DataFileManager.Globals.Functions;
using DataFileManager.Globals.ResourceManagement;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Reflection;

namespace DataFileManager.GUI
{
    /// <summary>
    /// Device data setting dialog
    /// </summary>
    public class DeviceDataDialog : Form
    {
        /// <summary>
        /// Selected device address
        /// </summary>
        public int SelectedAddress { get; set; }

        /// <summary>
        /// Selected data count
        /// </summary>
        public int SelectedDataCount { get; set; }

        /// <summary>
        /// Selected system reset
        /// </summary>
        public Boolean SelectedSystemReset { get; set; }

        /// <summary>
        /// Selected device
        /// </summary>
        public DeviceInfo SelectedDevice { get; set; }

        /// <summary>
        /// Device list from EIO
        /// </summary>
        public List<DeviceInfo> DeviceList { get; set; }

        /// <summary>
        /// Tag comfiguration attribute
        /// </summary>
        private Dictionary<string, string> deviceTypeDescriptions;

        /// <summary>
        /// Fixed at construction; every handler tests it to choose between the PD branch and the
        /// description-based branch.
        /// </summary>
        private DataFileManagerOperation Operation;

        private System.ComponentModel.IContainer components;
        public DevComponents.DotNetBar.ButtonX btnOK;
        public DevComponents.DotNetBar.ButtonX btnCancel;
        private DevComponents.Editors.IntegerInput nudAdressNumber;
        private DevComponents.Editors.IntegerInput nudDataCount;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbDataType;
        private DevComponents.DotNetBar.LabelX lblMessage;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkReset;
        private DevComponents.DotNetBar.StyleManager styleManager1;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="operation"></param>
        public DeviceDataDialog(global::DataFileManager.DataFileManagerOperation operation)
        {
            // InitializeComponent must run first so the controls exist before the strings are
            // localized and the checkbox and button are changed.
            InitializeComponent();
            MultiLanguage.Default.UpdateStrings(this);

            //Reset option is only shown for PD write
            if (operation != DataFileManagerOperation.PDWriteDeviceData)
            {
                chkReset.Visible = false;
            }
            // The OK text below is assigned after UpdateStrings, so this choice is the text that
            // stays on the button.
            Operation = operation;

            //Set 버튼 타이틀( Download / Upload )
            if (Operation == DataFileManagerOperation.PDWriteDeviceData || Operation == DataFileManagerOperation.WriteDeviceData)
            {
                btnOK.Text = XMLResourceManager.Default.GetMLString("DOWNLOAD_0", "Download");
            }
            else
            {
                btnOK.Text = XMLResourceManager.Default.GetMLString("UPLOAD_0", "Upload");
            }
        }

        /// <summary>
        /// Calculate maximum data count for device base on address number
        /// </summary>
        /// <param name="selectedDevice"></param>
        /// <param name="addressNumber"></param>
        /// <returns></returns>
        public static int calcDeviceDataMaxDataCount(DeviceInfo selectedDevice, int addressNumber)
        {

            // Worked example for a plain device: End 9999 and address 100 give 9999 - 100 + 1 =
            // 9900 items; an address past End gives zero or a negative count.
            int lastAddress = selectedDevice.End;
            int currentAddress = addressNumber;

            int retDataCount = lastAddress - currentAddress + 1;

            // For the device M - Idec octal calc
            if (isDeviceInIdecOctetFormat(selectedDevice))
            {
                // For device "M" the same span is passed through
                // GlobalFunctions.IdecOctalToInteger instead of being used as it is.
                retDataCount = (int)(GlobalFunctions.IdecOctalToInteger((uint)(lastAddress - currentAddress + 1)));
            }
            return retDataCount;
        }

        /// <summary>
        /// Is address number valid
        /// Idec octet form validation
        /// </summary>
        /// <param name="selectedDevice"></param>
        /// <param name="addressNumber"></param>
        /// <returns></returns>
        public static bool isAddressNumberValid(DeviceInfo selectedDevice, int addressNumber)
        {
            // Both branches check the inclusive Start..End range; device "M" must also pass the
            // IdecOctal format test on the decimal string of the address.
            bool retFlag = false;

            // For the device M

            // Idec octet form validation
            if (isDeviceInIdecOctetFormat(selectedDevice))
            {
                // If the value is in the range defined by Device spec value, return true
                if (GlobalFunctions.IsInIdecOctalFormat(addressNumber.ToString()) &&
                    selectedDevice.Start <= addressNumber && addressNumber <= selectedDevice.End)
                {
                    retFlag = true;
                }
            }
            else
            {
                // If the value is in the range defined by Device spec value, return true
                if (selectedDevice.Start <= addressNumber && addressNumber <= selectedDevice.End)
                {
                    retFlag = true;
                }
            }

            return retFlag;
        }

        /// <summary>
        /// Whether the device is in idec octet format
        /// </summary>
        /// <param name="selectedDevice"></param>
        /// <returns></returns>
        public static bool isDeviceInIdecOctetFormat(DeviceInfo selectedDevice)
        {
            bool retFlag = false;
            // The match is case-sensitive and exact, so only the abbreviation "M" selects the
            // octal handling; a null Abbreviation throws.
            if (selectedDevice.Abbreviation.Equals("M"))
            {
                retFlag = true;
            }
            return retFlag;
        }

        /// <summary>
        /// Upward correction for idec octal device
        /// </summary>
        /// <param name="addressNumber"></param>
        /// <returns></returns>
        public static int upwardCorrectIdecOctetDevice(int addressNumber)
        {
            // Steps up one at a time until the decimal string of the value passes the format test;
            // a value that already passes is returned unchanged.
            while (!GlobalFunctions.IsInIdecOctalFormat(addressNumber.ToString()))
                addressNumber++;
            return addressNumber;
        }

        /// <summary>
        /// Dialog loaded
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DeviceDataDialog_Load(object sender, EventArgs e)
        {
            // For the PD Device Data
            if ((Operation != DataFileManagerOperation.PDWriteDeviceData && Operation != DataFileManagerOperation.PDReadDeviceData))
            {
                #region Clean
                // Maps device Name to display description and is built only in the non-PD branch;
                // in PD mode it stays null, and every lookup sits behind the same Operation test.
                deviceTypeDescriptions = new Dictionary<string, string>();

                //
                // Get resource device data
                //
                try
                {
                    XMLResourceManager resourceManager = XMLResourceManager.Default;

                    //Add device data from resource
                    var stream = ConfigurationDataManager.Instance.GetConfigurationDataResource(
                        ConfigurationFolder.Tag, resourceManager.GetTCEResourceFileName());

                    //Add device data from resource
                    Assembly _assembly;
                    StreamReader _textStreamReader;

                    _assembly = Assembly.GetExecutingAssembly();


                    // The stream from the Tag configuration folder is read as UTF-8 and parsed as
                    // an XML document whose child elements carry Key and Description attributes.
                    _textStreamReader = new
                      StreamReader(stream, Encoding.GetEncoding("UTF-8"));
                    XmlDocument xmldoc = new XmlDocument();
                    xmldoc.Load(_textStreamReader);

                    string key = "";
                    string description = "";

                    //
                    // Get Node from xml
                    //
                    foreach (XmlNode xmlnode in xmldoc.DocumentElement)
                    {
                        // Non-element children such as comments or whitespace are skipped.
                        if (xmlnode.NodeType == XmlNodeType.Element)
                        {
                            XmlElement el = (XmlElement)xmlnode;
                            key = el.GetAttribute("Key");
                            description = el.GetAttribute("Description");
                            // GetAttribute returns an empty string for a missing attribute, so
                            // elements lacking either attribute are ignored.
                            if (key != "" && description != "")
                            {
                                // A repeated Key makes Add throw, and the catch below then ends
                                // Load.
                                deviceTypeDescriptions.Add(key, description);
                            }
                        }
                    }
                }
                catch
                {
                    // Any failure while reading the resource ends Load here, before the combo box
                    // is filled, so it stays empty with no selection.
                    return;
                }
                #endregion

                #region Fill device types with descriptions
                // initSelected becomes the combo index of the first "D" device; selected_index
                // counts only the items actually added, so it stays aligned with the combo box.
                int initSelected = -1;
                int selected_index = 0;
                foreach (var device in DeviceList)
                {
                    // Write-only devices are skipped for write operations
                    if (device.RWMode != 0 ||
                        (Operation != DataFileManagerOperation.PDWriteDeviceData && Operation != DataFileManagerOperation.WriteDeviceData))
                    {
                        // Devices with no description in the resource never appear, so the
                        // selection can always be mapped back through the dictionary.
                        if (deviceTypeDescriptions.ContainsKey(device.Name))
                        {
                            if (device.Abbreviation == "D" && initSelected == -1)
                                initSelected = selected_index;
                            selected_index++;
                            cmbDataType.Items.Add(deviceTypeDescriptions[device.Name]);
                        }
                    }
                }
                #endregion

                // Default to the first item
                if (initSelected == -1)
                    initSelected = 0;
                // Setting SelectedIndex raises cmbDataType_SelectedIndexChanged, which sets the
                // address range and the data count limit before the address is reset.
                cmbDataType.SelectedIndex = initSelected;
                nudAdressNumber.Value = 0;
            }
            else
            {
                #region PreProcess PD Device
                foreach (DeviceInfo device in DeviceList)
                {
                    // One item per device in list order, so in PD mode the combo index equals the
                    // DeviceList index, which getSelectedDevice relies on.
                    cmbDataType.Items.Add(device.Name);
                }
                #endregion


                cmbDataType.SelectedIndex = 0;
                nudAdressNumber.Value = 0;

            }
        }

        /// <summary>
        /// OK button clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // btnOK has DialogResult.OK, so the dialog closes after this handler even when an
                // exception is logged below.
                SelectedAddress = nudAdressNumber.Value;
                SelectedDataCount = nudDataCount.Value;
                SelectedSystemReset = chkReset.Checked;

                #region Clean
                // Selected Device
                if ((Operation != DataFileManagerOperation.PDWriteDeviceData && Operation != DataFileManagerOperation.PDReadDeviceData))
                {
                    // The combo box shows descriptions here, so the device is found by comparing
                    // its description with the selected text; with no match SelectedDevice keeps
                    // its earlier value.
                    foreach (DeviceInfo device in DeviceList)
                    {
                        string key;
                        if (deviceTypeDescriptions.TryGetValue(device.Name, out key) && this.cmbDataType.Text == key)
                        {
                            SelectedDevice = device;
                            break;
                        }
                    }
                }
                #endregion
                else
                {
                    // For new PD logic
                    foreach (DeviceInfo device in DeviceList)
                    {
                        // In PD mode the combo text is the device name itself.
                        if (this.cmbDataType.Text == device.Name)
                        {
                            SelectedDevice = device;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// Address number value changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void nudAdressNumber_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.nudDataCount.Enabled)
                {
                    // Recomputes the limit for every new address so that nudDataCount never allows
                    // reading past the device End.
                    DeviceInfo selectedDevice = getSelectedDevice();
                    int selectedDevMaxDataCount = calcDeviceDataMaxDataCount(selectedDevice, nudAdressNumber.Value);

                    setMaxFornudDataCount(selectedDevMaxDataCount, selectedDevice);
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// Address number lost focus
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void nudAdressNumber_LostFocus(object sender, EventArgs e)
        {
            try
            {
                if (this.nudDataCount.Enabled)
                {
                    DeviceInfo selectedDevice = getSelectedDevice();

                    // Idec octet form calc handling
                    if (isDeviceInIdecOctetFormat(selectedDevice))
                    {
                        // For device "M", an address that fails the octal format test is moved up
                        // to the next value that passes. The assignment raises ValueChanged, and
                        // the lines below then recompute the limit for the corrected address.
                        nudAdressNumber.Value = upwardCorrectIdecOctetDevice(nudAdressNumber.Value);
                    }

                    int selectedDevMaxDataCount = calcDeviceDataMaxDataCount(selectedDevice, this.nudAdressNumber.Value);

                    setMaxFornudDataCount(selectedDevMaxDataCount, selectedDevice);
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// Combo box selected index changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbDataType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                #region Clean
                if ((Operation != DataFileManagerOperation.PDWriteDeviceData && Operation != DataFileManagerOperation.PDReadDeviceData))
                {
                    #region Clean
                    foreach (DeviceInfo device in DeviceList)
                    {
                        string key;
                        if (deviceTypeDescriptions.TryGetValue(device.Name, out key) && this.cmbDataType.Text == key)
                        {
                            // The address range follows the device's inclusive Start..End bounds.
                            nudAdressNumber.MinValue = device.Start;
                            nudAdressNumber.MaxValue = device.End;
                            break;
                        }
                    }
                    #endregion

                }
                #endregion
                else
                {
                    // For new PD logic
                    foreach (DeviceInfo device in DeviceList)
                    {
                        if (this.cmbDataType.Text == device.Name)
                        {
                            nudAdressNumber.MinValue = device.Start;
                            nudAdressNumber.MaxValue = device.End;
                            break;
                        }
                    }
                }

                DeviceInfo selectedDevice = getSelectedDevice();
                // The limit is first computed from the new MinValue, the device Start, so it
                // covers the whole device; the address reset below raises ValueChanged, which
                // recomputes it for the actual address.
                int selectedDevMaxDataCount = calcDeviceDataMaxDataCount(selectedDevice, nudAdressNumber.MinValue);

                // For initialize
                setMaxFornudDataCount(selectedDevMaxDataCount, selectedDevice);
                this.nudAdressNumber.Value = 0;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// Set max value for number of data nudDataCount
        /// </summary>
        /// <param name="maxCount"></param>
        /// <param name="device"></param>
        private void setMaxFornudDataCount(int maxCount, DeviceInfo device)
        {
            // The current value is lowered before MaxValue changes so it never sits above the new
            // maximum.
            if (maxCount < this.nudDataCount.Value)
                this.nudDataCount.Value = maxCount;

            // For the PD Device Logic
            if (Operation == DataFileManagerOperation.PDWriteDeviceData || Operation == DataFileManagerOperation.PDReadDeviceData)
            {
                // Convert to selected device's max count
                int maxDataCountInPlc = GetMaxDataCountForPD(device);
                // PD devices are further capped at End + 1. Example: maxCount 300 and End 255 give
                // a maximum of 256.
                this.nudDataCount.MaxValue = (maxCount > maxDataCountInPlc) ? maxDataCountInPlc : maxCount;
            }
            else
            {
                // Outside PD mode the limit depends only on the address span from
                // calcDeviceDataMaxDataCount.
                this.nudDataCount.MaxValue = maxCount;
            }
        }

        /// <summary>
        /// Maximum data count for a PD device
        /// </summary>
        /// <returns></returns>
        private int GetMaxDataCountForPD(DeviceInfo device)
        {
            // End + 1 is the item count from address 0 through End inclusive.
            return device.End + 1;
        }

        /// <summary>
        /// Device shown in the combo box
        /// </summary>
        /// <returns></returns>
        private DeviceInfo getSelectedDevice()
        {
            // Non-PD mode matches the device by its description first; in PD mode it goes straight
            // to the index lookup below.
            if (Operation != DataFileManagerOperation.PDWriteDeviceData && Operation != DataFileManagerOperation.PDReadDeviceData)
            {
                foreach (DeviceInfo device in DeviceList)
                {
                    string key;
                    if (deviceTypeDescriptions.TryGetValue(device.Name, out key) && this.cmbDataType.Text == key)
                        return device;
                }
            }
            // Falls back to indexing DeviceList by the combo position, which throws when nothing
            // is selected (SelectedIndex -1).
            return DeviceList[cmbDataType.SelectedIndex];
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components holds styleManager1, so disposing it releases the style manager with the
            // form.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and places the controls and wires the handlers. nudAdressNumber starts at
        /// 0..99999999 and nudDataCount at 1..2000 with value 1, until the handlers narrow them for
        /// the chosen device. btnOK and btnCancel carry DialogResult values, so either one closes
        /// the dialog when it is shown modally.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.nudAdressNumber = new DevComponents.Editors.IntegerInput();
            this.nudDataCount = new DevComponents.Editors.IntegerInput();
            this.cmbDataType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.lblMessage = new DevComponents.DotNetBar.LabelX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.chkReset = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.styleManager1 = new DevComponents.DotNetBar.StyleManager(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.nudAdressNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDataCount)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(279, 131);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 24);
            this.btnOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnOK.TabIndex = 4;
            this.btnOK.Tag = "TXT=DOWNLOAD_0";
            this.btnOK.Text = "Download";
            this.btnOK.ThemeAware = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(365, 131);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Tag = "TXT=WNV_CANCEL_50";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.ThemeAware = true;
            // 
            // nudAdressNumber
            // 
            this.nudAdressNumber.AutoOverwrite = true;
            this.nudAdressNumber.BackgroundStyle.Class = "DateTimeInputBackground";
            this.nudAdressNumber.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.nudAdressNumber.CausesValidation = false;
            this.nudAdressNumber.InputHorizontalAlignment = DevComponents.Editors.eHorizontalAlignment.Left;
            this.nudAdressNumber.Location = new System.Drawing.Point(128, 38);
            this.nudAdressNumber.MaxValue = 99999999;
            this.nudAdressNumber.MinValue = 0;
            this.nudAdressNumber.Name = "nudAdressNumber";
            this.nudAdressNumber.ShowUpDown = true;
            this.nudAdressNumber.Size = new System.Drawing.Size(128, 19);
            this.nudAdressNumber.TabIndex = 2;
            this.nudAdressNumber.ValueChanged += new System.EventHandler(this.nudAdressNumber_ValueChanged);
            this.nudAdressNumber.LostFocus += new System.EventHandler(this.nudAdressNumber_LostFocus);
            // 
            // nudDataCount
            // 
            this.nudDataCount.AutoOverwrite = true;
            this.nudDataCount.BackgroundStyle.Class = "DateTimeInputBackground";
            this.nudDataCount.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.nudDataCount.CausesValidation = false;
            this.nudDataCount.InputHorizontalAlignment = DevComponents.Editors.eHorizontalAlignment.Left;
            this.nudDataCount.Location = new System.Drawing.Point(128, 63);
            this.nudDataCount.MaxValue = 2000;
            this.nudDataCount.MinValue = 1;
            this.nudDataCount.Name = "nudDataCount";
            this.nudDataCount.ShowUpDown = true;
            this.nudDataCount.Size = new System.Drawing.Size(128, 19);
            this.nudDataCount.TabIndex = 3;
            this.nudDataCount.Value = 1;
            // 
            // cmbDataType
            // 
            this.cmbDataType.DisplayMember = "Text";
            this.cmbDataType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbDataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDataType.FormattingEnabled = true;
            this.cmbDataType.ItemHeight = 15;
            this.cmbDataType.Location = new System.Drawing.Point(128, 12);
            this.cmbDataType.MaxDropDownItems = 10;
            this.cmbDataType.Name = "cmbDataType";
            this.cmbDataType.Size = new System.Drawing.Size(332, 21);
            this.cmbDataType.TabIndex = 1;
            this.cmbDataType.SelectedIndexChanged += new System.EventHandler(this.cmbDataType_SelectedIndexChanged);
            // 
            // lblMessage
            // 
            this.lblMessage.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblMessage.Location = new System.Drawing.Point(12, 14);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(110, 19);
            this.lblMessage.TabIndex = 1;
            this.lblMessage.Tag = "TXT=WNV_SHCTAB_DEVICETYPE";
            this.lblMessage.Text = "De&vice Type:";
            // 
            // labelX1
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(12, 39);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(110, 19);
            this.labelX1.TabIndex = 2;
            this.labelX1.Tag = "TXT=WNV_SHCTAB_ADDRESS";
            this.labelX1.Text = "&Address Number:";
            // 
            // labelX2
            // 
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Location = new System.Drawing.Point(12, 63);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(110, 19);
            this.labelX2.TabIndex = 3;
            this.labelX2.Tag = "TXT=WNV_INDIVIDUAL_RECIPE_NUMBER_DATA_50";
            this.labelX2.Text = "&Number of Data:";
            // 
            // chkReset
            // 
            this.chkReset.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkReset.Location = new System.Drawing.Point(13, 92);
            this.chkReset.Name = "chkReset";
            this.chkReset.Size = new System.Drawing.Size(447, 23);
            this.chkReset.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.chkReset.TabIndex = 4;
            this.chkReset.Tag = "TXT=RESET_AFTER_DEVICE_DATA";
            this.chkReset.Text = "&Reset the target device after writing the Device Address Data";
            // 
            // styleManager1
            // 
            this.styleManager1.ManagerStyle = DevComponents.DotNetBar.eStyle.Office2007Black;
            this.styleManager1.MetroColorParameters = new DevComponents.DotNetBar.Metro.ColorTables.MetroColorGeneratorParameters(System.Drawing.Color.White, System.Drawing.Color.FromArgb(255, 163, 26));
            // 
            // DeviceDataDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(467, 167);
            this.Controls.Add(this.chkReset);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.labelX1);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.cmbDataType);
            this.Controls.Add(this.nudDataCount);
            this.Controls.Add(this.nudAdressNumber);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DeviceDataDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "TXT=WNV_DEVICE_DATA_SETTING;";
            this.Text = "Device Data Setting";
            this.Load += new System.EventHandler(this.DeviceDataDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nudAdressNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDataCount)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
