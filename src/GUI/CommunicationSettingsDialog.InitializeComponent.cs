using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DataFileManager.GUI
{
    /// <summary>
    /// Communication Settings
    /// </summary>
    public partial class CommunicationSettingsDialog : Form
    {
        /// <summary>
        /// Initialization
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommunicationSettingsDialog));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.chartTypes = new DevComponents.DotNetBar.ItemPanel();
            this.labelItem4 = new DevComponents.DotNetBar.LabelItem();
            this.btnUSB = new DevComponents.DotNetBar.ButtonItem();
            this.btnEthernet = new DevComponents.DotNetBar.ButtonItem();
            this.btnSerial = new DevComponents.DotNetBar.ButtonItem();
            this.tabControlMain = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanelSerial = new DevComponents.DotNetBar.TabControlPanel();
            this.itemPanel1 = new DevComponents.DotNetBar.ItemPanel();
            this.dgvTargetList = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.isSelectedDataGridViewCheckBoxColumn = new DevComponents.DotNetBar.Controls.DataGridViewCheckBoxXColumn();
            this.strIPAddressDataGridViewTextBoxColumn = new DevComponents.DotNetBar.Controls.DataGridViewIpAddressInputColumn();
            this.strPortNoDataGridViewTextBoxColumn = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.strTypeNoDataGridViewTextBoxColumn = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.strMacAddressDataGridViewTextBoxColumn = new DevComponents.DotNetBar.Controls.DataGridViewLabelXColumn();
            this.iPAddressListBindingBrowserBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btnSearch = new DevComponents.DotNetBar.ButtonX();
            this.btnPDTargetList = new DevComponents.DotNetBar.ButtonX();
            this.labelX19 = new DevComponents.DotNetBar.LabelX();
            this.txtIPAddress = new global::DataFileManager.UserControls.IPAddressControlLib.IPAddressControl();
            this.labelX20 = new DevComponents.DotNetBar.LabelX();
            this.nudEthernetPortNumber = new DevComponents.Editors.IntegerInput();
            this.labelX11 = new DevComponents.DotNetBar.LabelX();
            this.nudEthernetTimeOut = new DevComponents.Editors.IntegerInput();
            this.labelX17 = new DevComponents.DotNetBar.LabelX();
            this.lblEthernetRetry = new DevComponents.DotNetBar.LabelX();
            this.nudEthernetRetry = new DevComponents.Editors.IntegerInput();
            this.lblNetworkAdapter = new DevComponents.DotNetBar.LabelX();
            this.btnPLCTargetList = new DevComponents.DotNetBar.ButtonX();
            this.btnSearchPLC = new DevComponents.DotNetBar.ButtonX();
            this.cmbNetworkAdapter = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.nudEthernetDeviceNumber = new DevComponents.Editors.IntegerInput();
            this.labelPacketSize = new DevComponents.DotNetBar.LabelX();
            this.nudPacketSize = new DevComponents.Editors.IntegerInput();
            this.labelPacketSizeUnit = new DevComponents.DotNetBar.LabelX();
            this.labelPacketInterval = new DevComponents.DotNetBar.LabelX();
            this.nudPacketDelay = new DevComponents.Editors.IntegerInput();
            this.labelPacketIntervalUnit = new DevComponents.DotNetBar.LabelX();
            this.labelItem1 = new DevComponents.DotNetBar.LabelItem();
            this.itemContainerEthernetIPList = new DevComponents.DotNetBar.ItemContainer();
            this.controlContainerItem31 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem32 = new DevComponents.DotNetBar.ControlContainerItem();
            this.itemContainerEthenetIP = new DevComponents.DotNetBar.ItemContainer();
            this.controlContainerItem19 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem6 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem5 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem55 = new DevComponents.DotNetBar.ControlContainerItem();
            this.itemContainerPort = new DevComponents.DotNetBar.ItemContainer();
            this.controlContainerItem23 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem24 = new DevComponents.DotNetBar.ControlContainerItem();
            this.itemContainerTimeout = new DevComponents.DotNetBar.ItemContainer();
            this.controlContainerItem36 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem37 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem38 = new DevComponents.DotNetBar.ControlContainerItem();
            this.itemContainerEthernetRetry = new DevComponents.DotNetBar.ItemContainer();
            this.itemContainerEthernetRetry1 = new DevComponents.DotNetBar.ControlContainerItem();
            this.itemContainerEthernetRetry2 = new DevComponents.DotNetBar.ControlContainerItem();
            this.itemContainerNetworkAdapter = new DevComponents.DotNetBar.ItemContainer();
            this.controlContainerItem52 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem53 = new DevComponents.DotNetBar.ControlContainerItem();
            this.itemContainer13 = new DevComponents.DotNetBar.ItemContainer();
            this.labelItem5 = new DevComponents.DotNetBar.LabelItem();
            this.lblPLCNetworkSetting = new DevComponents.DotNetBar.LabelItem();
            this.itemContainerPLCNetworkSetting = new DevComponents.DotNetBar.ItemContainer();
            this.itemContainer22 = new DevComponents.DotNetBar.ItemContainer();
            this.rdbEthernetOneToOne = new DevComponents.DotNetBar.CheckBoxItem();
            this.itemContainer23 = new DevComponents.DotNetBar.ItemContainer();
            this.rdbEthernetOneToN = new DevComponents.DotNetBar.CheckBoxItem();
            this.lblEthernetNetworkNo = new DevComponents.DotNetBar.LabelItem();
            this.controlContainerItem10 = new DevComponents.DotNetBar.ControlContainerItem();
            this.lblEthernetAdvancedSettings = new DevComponents.DotNetBar.LabelItem();
            this.itemContainerEthernetAdSetEnablePackets = new DevComponents.DotNetBar.ItemContainer();
            this.chkEnableTCPPacket = new DevComponents.DotNetBar.CheckBoxItem();
            this.itemContainerEthernetAdSetMaxdatasize = new DevComponents.DotNetBar.ItemContainer();
            this.controlContainerItem9 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem13 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem14 = new DevComponents.DotNetBar.ControlContainerItem();
            this.itemContainerEthernetAdSetTimedelay = new DevComponents.DotNetBar.ItemContainer();
            this.controlContainerItem15 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem16 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem18 = new DevComponents.DotNetBar.ControlContainerItem();
            this.tabEthernet = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanelEthernet = new DevComponents.DotNetBar.TabControlPanel();
            this.itemPanel2 = new DevComponents.DotNetBar.ItemPanel();
            this.checkBoxUseBluetoothComOption = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.cmbSerialPort = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cmbBaudRate = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboItem22 = new DevComponents.Editors.ComboItem();
            this.comboItem15 = new DevComponents.Editors.ComboItem();
            this.comboItem16 = new DevComponents.Editors.ComboItem();
            this.comboItem17 = new DevComponents.Editors.ComboItem();
            this.comboItem18 = new DevComponents.Editors.ComboItem();
            this.comboItem19 = new DevComponents.Editors.ComboItem();
            this.comboItem20 = new DevComponents.Editors.ComboItem();
            this.comboItem21 = new DevComponents.Editors.ComboItem();
            this.cmbDataBits = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cmbParity = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.cmbStopBits = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.labelX7 = new DevComponents.DotNetBar.LabelX();
            this.labelX8 = new DevComponents.DotNetBar.LabelX();
            this.labelX9 = new DevComponents.DotNetBar.LabelX();
            this.labelX12 = new DevComponents.DotNetBar.LabelX();
            this.nudSerialTimeout = new DevComponents.Editors.IntegerInput();
            this.labelX15 = new DevComponents.DotNetBar.LabelX();
            this.lblSerialRetry = new DevComponents.DotNetBar.LabelX();
            this.nudSerialRetry = new DevComponents.Editors.IntegerInput();
            this.labelX16 = new DevComponents.DotNetBar.LabelX();
            this.btnAutomaticDetection = new DevComponents.DotNetBar.ButtonX();
            this.nudDeviceNumber = new DevComponents.Editors.IntegerInput();
            this.nudMaxDataSize = new DevComponents.Editors.IntegerInput();
            this.nudTimeDelayBetweenPackets = new DevComponents.Editors.IntegerInput();
            this.labelItem2 = new DevComponents.DotNetBar.LabelItem();
            this.itemContainerSerialPort = new DevComponents.DotNetBar.ItemContainer();
            this.controlContainerItem1 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem2 = new DevComponents.DotNetBar.ControlContainerItem();
            this.itemContainerSerialBaudrate = new DevComponents.DotNetBar.ItemContainer();
            this.controlContainerItem3 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem4 = new DevComponents.DotNetBar.ControlContainerItem();
            this.itemContainerSerialDataBits = new DevComponents.DotNetBar.ItemContainer();
            this.controlContainerItem7 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem8 = new DevComponents.DotNetBar.ControlContainerItem();
            this.itemContainerSerialParity = new DevComponents.DotNetBar.ItemContainer();
            this.controlContainerItem17 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem20 = new DevComponents.DotNetBar.ControlContainerItem();
            this.itemContainerSerialStopBits = new DevComponents.DotNetBar.ItemContainer();
            this.controlContainerItem22 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem29 = new DevComponents.DotNetBar.ControlContainerItem();
            this.itemContainerSerialTimeout = new DevComponents.DotNetBar.ItemContainer();
            this.controlContainerItem21 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem25 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem26 = new DevComponents.DotNetBar.ControlContainerItem();
            this.itemContainerSerialRetry = new DevComponents.DotNetBar.ItemContainer();
            this.controlContainerItmSerialRetry1 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItmSerialRetry2 = new DevComponents.DotNetBar.ControlContainerItem();
            this.itemContainerSerialAutoDetect = new DevComponents.DotNetBar.ItemContainer();
            this.controlContainerItem33 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem34 = new DevComponents.DotNetBar.ControlContainerItem();
            this.labelItem3 = new DevComponents.DotNetBar.LabelItem();
            this.itemContainerSerialLinkCom = new DevComponents.DotNetBar.ItemContainer();
            this.itemContainer15 = new DevComponents.DotNetBar.ItemContainer();
            this.radioOneToOne = new DevComponents.DotNetBar.CheckBoxItem();
            this.itemContainer8 = new DevComponents.DotNetBar.ItemContainer();
            this.radioOneToN = new DevComponents.DotNetBar.CheckBoxItem();
            this.lblDeviceNumber = new DevComponents.DotNetBar.LabelItem();
            this.controlContainerItem28 = new DevComponents.DotNetBar.ControlContainerItem();
            this.lblAdvancedSettings = new DevComponents.DotNetBar.LabelItem();
            this.labelItem7 = new DevComponents.DotNetBar.LabelItem();
            this.itemContainerSerialDownloadSet = new DevComponents.DotNetBar.ItemContainer();
            this.itemContainer17 = new DevComponents.DotNetBar.ItemContainer();
            this.lblMaxDataSize = new DevComponents.DotNetBar.LabelItem();
            this.controlContainerItem11 = new DevComponents.DotNetBar.ControlContainerItem();
            this.lblMaxDataSizeUnit = new DevComponents.DotNetBar.LabelItem();
            this.itemContainer20 = new DevComponents.DotNetBar.ItemContainer();
            this.lblTimeDelayBetweenPackets = new DevComponents.DotNetBar.LabelItem();
            this.controlContainerItem27 = new DevComponents.DotNetBar.ControlContainerItem();
            this.lblTimeDelayUnit = new DevComponents.DotNetBar.LabelItem();
            this.labelControlContainerItem = new DevComponents.DotNetBar.LabelItem();
            this.labelItem9 = new DevComponents.DotNetBar.LabelItem();
            this.itemContainerSerialComOption = new DevComponents.DotNetBar.ItemContainer();
            this.tabSerial = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanelUSB = new DevComponents.DotNetBar.TabControlPanel();
            this.itemPanelUSB = new DevComponents.DotNetBar.ItemPanel();
            this.lblUSBTimeout = new DevComponents.DotNetBar.LabelX();
            this.nudUSBTimeOut = new DevComponents.Editors.IntegerInput();
            this.lblUSBTimeoutUnit = new DevComponents.DotNetBar.LabelX();
            this.lblUSBRetry = new DevComponents.DotNetBar.LabelX();
            this.nudUSBRetry = new DevComponents.Editors.IntegerInput();
            this.nudUSBDeviceNumber = new DevComponents.Editors.IntegerInput();
            this.lblUSBPacketDataSize = new DevComponents.DotNetBar.LabelX();
            this.nudUSBPacketSize = new DevComponents.Editors.IntegerInput();
            this.lblUSBPacketDataSizeUnit = new DevComponents.DotNetBar.LabelX();
            this.lblUSBPacketDelay = new DevComponents.DotNetBar.LabelX();
            this.nudUSBPacketDelay = new DevComponents.Editors.IntegerInput();
            this.lblUSBPacketDelayUnit = new DevComponents.DotNetBar.LabelX();
            this.lblUSBPortSetting = new DevComponents.DotNetBar.LabelItem();
            this.containerUSBTimeout = new DevComponents.DotNetBar.ItemContainer();
            this.controlContainerItem41 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem42 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem43 = new DevComponents.DotNetBar.ControlContainerItem();
            this.containerUSBRetry = new DevComponents.DotNetBar.ItemContainer();
            this.controlContainerUSBRetry1 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerUSBRetry2 = new DevComponents.DotNetBar.ControlContainerItem();
            this.lblUSBNetworkSetting = new DevComponents.DotNetBar.LabelItem();
            this.containerUSBNetworkSetting = new DevComponents.DotNetBar.ItemContainer();
            this.containerUSB1to1 = new DevComponents.DotNetBar.ItemContainer();
            this.rdbUSBOneToOne = new DevComponents.DotNetBar.CheckBoxItem();
            this.containerUSB1toN = new DevComponents.DotNetBar.ItemContainer();
            this.rdbUSBOneToN = new DevComponents.DotNetBar.CheckBoxItem();
            this.lblUSBNetworkNo = new DevComponents.DotNetBar.LabelItem();
            this.controlContainerItem44 = new DevComponents.DotNetBar.ControlContainerItem();
            this.lblUSBAdvancedSettings = new DevComponents.DotNetBar.LabelItem();
            this.containerUSBPacketSize = new DevComponents.DotNetBar.ItemContainer();
            this.controlContainerItem45 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem46 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem47 = new DevComponents.DotNetBar.ControlContainerItem();
            this.containerUSBPacketDelay = new DevComponents.DotNetBar.ItemContainer();
            this.controlContainerItem48 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem49 = new DevComponents.DotNetBar.ControlContainerItem();
            this.controlContainerItem50 = new DevComponents.DotNetBar.ControlContainerItem();
            this.tabUSB = new DevComponents.DotNetBar.TabItem(this.components);
            this.btnDefault = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.machineTypes = new DevComponents.DotNetBar.ItemPanel();
            this.labelItem6 = new DevComponents.DotNetBar.LabelItem();
            this.btnPLC = new DevComponents.DotNetBar.ButtonItem();
            this.btnHMI = new DevComponents.DotNetBar.ButtonItem();
            this.buttonX1 = new DevComponents.DotNetBar.ButtonX();
            this.controlContainerItem30 = new DevComponents.DotNetBar.ControlContainerItem();
            this.buttonX2 = new DevComponents.DotNetBar.ButtonX();
            this.grpBoxConnTarget = new System.Windows.Forms.GroupBox();
            this.listBoxConnTarget = new System.Windows.Forms.ListBox();
            ((System.ComponentModel.ISupportInitialize)(this.tabControlMain)).BeginInit();
            this.tabControlMain.SuspendLayout();
            this.tabControlPanelSerial.SuspendLayout();
            this.itemPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTargetList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iPAddressListBindingBrowserBindingSource)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudEthernetPortNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudEthernetTimeOut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudEthernetRetry)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudEthernetDeviceNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPacketSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPacketDelay)).BeginInit();
            this.tabControlPanelEthernet.SuspendLayout();
            this.itemPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudSerialTimeout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSerialRetry)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDeviceNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxDataSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTimeDelayBetweenPackets)).BeginInit();
            this.tabControlPanelUSB.SuspendLayout();
            this.itemPanelUSB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudUSBTimeOut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudUSBRetry)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudUSBDeviceNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudUSBPacketSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudUSBPacketDelay)).BeginInit();
            this.grpBoxConnTarget.SuspendLayout();
            this.SuspendLayout();
            // 
            // chartTypes
            // 
            // 
            // 
            // 
            this.chartTypes.BackgroundStyle.BackColor = System.Drawing.Color.White;
            this.chartTypes.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.chartTypes.BackgroundStyle.BorderBottomWidth = 1;
            this.chartTypes.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.chartTypes.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.chartTypes.BackgroundStyle.BorderLeftWidth = 1;
            this.chartTypes.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.chartTypes.BackgroundStyle.BorderRightWidth = 1;
            this.chartTypes.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.chartTypes.BackgroundStyle.BorderTopWidth = 1;
            this.chartTypes.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chartTypes.BackgroundStyle.PaddingBottom = 1;
            this.chartTypes.BackgroundStyle.PaddingLeft = 1;
            this.chartTypes.BackgroundStyle.PaddingRight = 1;
            this.chartTypes.BackgroundStyle.PaddingTop = 1;
            this.chartTypes.ContainerControlProcessDialogKey = true;
            this.chartTypes.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chartTypes.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem4,
            this.btnUSB,
            this.btnEthernet,
            this.btnSerial});
            this.chartTypes.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.chartTypes.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.chartTypes.Location = new System.Drawing.Point(12, 83);
            this.chartTypes.Name = "chartTypes";
            this.chartTypes.Size = new System.Drawing.Size(139, 114);
            this.chartTypes.TabIndex = 2;
            this.chartTypes.Text = "Customize";
            // 
            // labelItem4
            // 
            this.labelItem4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.labelItem4.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem4.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelItem4.Name = "labelItem4";
            this.labelItem4.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.labelItem4.Tag = "TXT=COMMUNICATION_METHOD_0;";
            this.labelItem4.Text = "Port";
            // 
            // btnUSB
            // 
            this.btnUSB.Checked = true;
            this.btnUSB.Name = "btnUSB";
            this.btnUSB.OptionGroup = "charts";
            this.btnUSB.Tag = "TXT=USB_0;";
            this.btnUSB.Text = "USB";
            this.btnUSB.Click += new System.EventHandler(this.btnUSB_Click);
            // 
            // btnEthernet
            // 
            this.btnEthernet.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnEthernet.Name = "btnEthernet";
            this.btnEthernet.OptionGroup = "charts";
            this.btnEthernet.Tag = "TXT=ETHERNET_0;";
            this.btnEthernet.Text = "Ethernet";
            this.btnEthernet.Click += new System.EventHandler(this.btnEthernet_Click);
            // 
            // btnSerial
            // 
            this.btnSerial.ImagePaddingHorizontal = 6;
            this.btnSerial.Name = "btnSerial";
            this.btnSerial.OptionGroup = "charts";
            this.btnSerial.Tag = "TXT=SERIAL_0;";
            this.btnSerial.Text = "Serial Port";
            this.btnSerial.Click += new System.EventHandler(this.btnSerial_Click);
            // 
            // tabControlMain
            // 
            this.tabControlMain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.tabControlMain.CanReorderTabs = true;
            this.tabControlMain.Controls.Add(this.tabControlPanelSerial);
            this.tabControlMain.Controls.Add(this.tabControlPanelUSB);
            this.tabControlMain.Controls.Add(this.tabControlPanelEthernet);
            this.tabControlMain.Location = new System.Drawing.Point(157, 83);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedTabFont = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.tabControlMain.SelectedTabIndex = 0;
            this.tabControlMain.Size = new System.Drawing.Size(557, 514);
            this.tabControlMain.TabIndex = 3;
            this.tabControlMain.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.tabControlMain.Tabs.Add(this.tabSerial);
            this.tabControlMain.Tabs.Add(this.tabEthernet);
            this.tabControlMain.Tabs.Add(this.tabUSB);
            this.tabControlMain.TabsVisible = false;
            this.tabControlMain.Text = "tabControl1";
            // 
            // tabControlPanelSerial
            // 
            this.tabControlPanelSerial.Controls.Add(this.itemPanel1);
            this.tabControlPanelSerial.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanelSerial.Location = new System.Drawing.Point(0, 26);
            this.tabControlPanelSerial.Name = "tabControlPanelSerial";
            this.tabControlPanelSerial.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanelSerial.Size = new System.Drawing.Size(557, 488);
            this.tabControlPanelSerial.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(179)))), ((int)(((byte)(231)))));
            this.tabControlPanelSerial.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(237)))), ((int)(((byte)(254)))));
            this.tabControlPanelSerial.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanelSerial.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(97)))), ((int)(((byte)(156)))));
            this.tabControlPanelSerial.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanelSerial.Style.GradientAngle = 90;
            this.tabControlPanelSerial.TabIndex = 1;
            this.tabControlPanelSerial.TabItem = this.tabEthernet;
            // 
            // itemPanel1
            // 
            this.itemPanel1.AutoScroll = true;
            this.itemPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            // 
            // 
            // 
            this.itemPanel1.BackgroundStyle.BackColor = System.Drawing.Color.White;
            this.itemPanel1.BackgroundStyle.BorderBottomWidth = 1;
            this.itemPanel1.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.itemPanel1.BackgroundStyle.BorderLeftWidth = 1;
            this.itemPanel1.BackgroundStyle.BorderRightWidth = 1;
            this.itemPanel1.BackgroundStyle.BorderTopWidth = 1;
            this.itemPanel1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemPanel1.BackgroundStyle.PaddingBottom = 1;
            this.itemPanel1.BackgroundStyle.PaddingLeft = 1;
            this.itemPanel1.BackgroundStyle.PaddingRight = 1;
            this.itemPanel1.BackgroundStyle.PaddingTop = 1;
            this.itemPanel1.ContainerControlProcessDialogKey = true;
            this.itemPanel1.Controls.Add(this.dgvTargetList);
            this.itemPanel1.Controls.Add(this.tableLayoutPanel1);
            this.itemPanel1.Controls.Add(this.labelX19);
            this.itemPanel1.Controls.Add(this.txtIPAddress);
            this.itemPanel1.Controls.Add(this.labelX20);
            this.itemPanel1.Controls.Add(this.nudEthernetPortNumber);
            this.itemPanel1.Controls.Add(this.labelX11);
            this.itemPanel1.Controls.Add(this.nudEthernetTimeOut);
            this.itemPanel1.Controls.Add(this.labelX17);
            this.itemPanel1.Controls.Add(this.lblEthernetRetry);
            this.itemPanel1.Controls.Add(this.nudEthernetRetry);
            this.itemPanel1.Controls.Add(this.lblNetworkAdapter);
            this.itemPanel1.Controls.Add(this.btnPLCTargetList);
            this.itemPanel1.Controls.Add(this.btnSearchPLC);
            this.itemPanel1.Controls.Add(this.cmbNetworkAdapter);
            this.itemPanel1.Controls.Add(this.nudEthernetDeviceNumber);
            this.itemPanel1.Controls.Add(this.labelPacketSize);
            this.itemPanel1.Controls.Add(this.nudPacketSize);
            this.itemPanel1.Controls.Add(this.labelPacketSizeUnit);
            this.itemPanel1.Controls.Add(this.labelPacketInterval);
            this.itemPanel1.Controls.Add(this.nudPacketDelay);
            this.itemPanel1.Controls.Add(this.labelPacketIntervalUnit);
            this.itemPanel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.itemPanel1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem1,
            this.itemContainerEthernetIPList,
            this.itemContainerEthenetIP,
            this.itemContainerPort,
            this.itemContainerTimeout,
            this.itemContainerEthernetRetry,
            this.itemContainerNetworkAdapter,
            this.itemContainer13,
            this.lblPLCNetworkSetting,
            this.itemContainerPLCNetworkSetting,
            this.lblEthernetAdvancedSettings,
            this.itemContainerEthernetAdSetEnablePackets,
            this.itemContainerEthernetAdSetMaxdatasize,
            this.itemContainerEthernetAdSetTimedelay});
            this.itemPanel1.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemPanel1.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.itemPanel1.Location = new System.Drawing.Point(1, 1);
            this.itemPanel1.Name = "itemPanel1";
            this.itemPanel1.Size = new System.Drawing.Size(555, 510);
            this.itemPanel1.TabIndex = 5;
            this.itemPanel1.Text = "itemPanel1";
            // 
            // dgvTargetList
            // 
            this.dgvTargetList.AllowUserToAddRows = false;
            this.dgvTargetList.AllowUserToDeleteRows = false;
            this.dgvTargetList.AllowUserToResizeColumns = false;
            this.dgvTargetList.AllowUserToResizeRows = false;
            this.dgvTargetList.AutoGenerateColumns = false;
            this.dgvTargetList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvTargetList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.isSelectedDataGridViewCheckBoxColumn,
            this.strIPAddressDataGridViewTextBoxColumn,
            this.strPortNoDataGridViewTextBoxColumn,
            this.strTypeNoDataGridViewTextBoxColumn,
            this.strMacAddressDataGridViewTextBoxColumn});
            this.dgvTargetList.DataSource = this.iPAddressListBindingBrowserBindingSource;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvTargetList.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgvTargetList.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(208)))), ((int)(((byte)(215)))), ((int)(((byte)(229)))));
            this.dgvTargetList.Location = new System.Drawing.Point(3, 22);
            this.dgvTargetList.MultiSelect = false;
            this.dgvTargetList.Name = "dgvTargetList";
            this.dgvTargetList.RowHeadersVisible = false;
            this.dgvTargetList.RowTemplate.Height = 21;
            this.dgvTargetList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvTargetList.Size = new System.Drawing.Size(440, 170);
            this.dgvTargetList.TabIndex = 1;
            this.dgvTargetList.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvTargetList_CellValueChanged);
            this.dgvTargetList.SelectionChanged += new System.EventHandler(this.dgvTargetList_SelectionChanged);
            // 
            // isSelectedDataGridViewCheckBoxColumn
            // 
            this.isSelectedDataGridViewCheckBoxColumn.CheckBoxImageChecked = ((System.Drawing.Image)(resources.GetObject("isSelectedDataGridViewCheckBoxColumn.CheckBoxImageChecked")));
            this.isSelectedDataGridViewCheckBoxColumn.CheckBoxImageIndeterminate = ((System.Drawing.Image)(resources.GetObject("isSelectedDataGridViewCheckBoxColumn.CheckBoxImageIndeterminate")));
            this.isSelectedDataGridViewCheckBoxColumn.CheckBoxImageUnChecked = ((System.Drawing.Image)(resources.GetObject("isSelectedDataGridViewCheckBoxColumn.CheckBoxImageUnChecked")));
            this.isSelectedDataGridViewCheckBoxColumn.Checked = true;
            this.isSelectedDataGridViewCheckBoxColumn.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            this.isSelectedDataGridViewCheckBoxColumn.CheckValue = "N";
            this.isSelectedDataGridViewCheckBoxColumn.DataPropertyName = "IsSelected";
            this.isSelectedDataGridViewCheckBoxColumn.FillWeight = 25F;
            this.isSelectedDataGridViewCheckBoxColumn.Frozen = true;
            this.isSelectedDataGridViewCheckBoxColumn.HeaderText = "";
            this.isSelectedDataGridViewCheckBoxColumn.Name = "isSelectedDataGridViewCheckBoxColumn";
            this.isSelectedDataGridViewCheckBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.isSelectedDataGridViewCheckBoxColumn.Width = 25;
            // 
            // strIPAddressDataGridViewTextBoxColumn
            // 
            this.strIPAddressDataGridViewTextBoxColumn.AutoOverwrite = true;
            this.strIPAddressDataGridViewTextBoxColumn.BackColor = System.Drawing.SystemColors.Control;
            // 
            // 
            // 
            this.strIPAddressDataGridViewTextBoxColumn.BackgroundStyle.Class = "DataGridViewIpAddressBorder";
            this.strIPAddressDataGridViewTextBoxColumn.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.strIPAddressDataGridViewTextBoxColumn.DataPropertyName = "StrIPAddress";
            this.strIPAddressDataGridViewTextBoxColumn.ForeColor = System.Drawing.SystemColors.ControlText;
            this.strIPAddressDataGridViewTextBoxColumn.Frozen = true;
            this.strIPAddressDataGridViewTextBoxColumn.HeaderText = "IP Address";
            this.strIPAddressDataGridViewTextBoxColumn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.strIPAddressDataGridViewTextBoxColumn.Name = "strIPAddressDataGridViewTextBoxColumn";
            this.strIPAddressDataGridViewTextBoxColumn.ReadOnly = true;
            this.strIPAddressDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.strIPAddressDataGridViewTextBoxColumn.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.strIPAddressDataGridViewTextBoxColumn.Text = "";
            // 
            // strPortNoDataGridViewTextBoxColumn
            // 
            this.strPortNoDataGridViewTextBoxColumn.DataPropertyName = "StrPortNo";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.strPortNoDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle2;
            this.strPortNoDataGridViewTextBoxColumn.FillWeight = 90F;
            this.strPortNoDataGridViewTextBoxColumn.HeaderText = "Port No";
            this.strPortNoDataGridViewTextBoxColumn.Name = "strPortNoDataGridViewTextBoxColumn";
            this.strPortNoDataGridViewTextBoxColumn.ReadOnly = true;
            this.strPortNoDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.strPortNoDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.strPortNoDataGridViewTextBoxColumn.Width = 90;
            // 
            // strTypeNoDataGridViewTextBoxColumn
            // 
            this.strTypeNoDataGridViewTextBoxColumn.DataPropertyName = "StrTypeNo";
            this.strTypeNoDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle3;
            this.strTypeNoDataGridViewTextBoxColumn.FillWeight = 110F;
            this.strTypeNoDataGridViewTextBoxColumn.HeaderText = "Type No";
            this.strTypeNoDataGridViewTextBoxColumn.Name = "strTypeNoDataGridViewTextBoxColumn";
            this.strTypeNoDataGridViewTextBoxColumn.ReadOnly = true;
            this.strTypeNoDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.strTypeNoDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.strTypeNoDataGridViewTextBoxColumn.Width = 110;
            // 
            // strMacAddressDataGridViewTextBoxColumn
            // 
            this.strMacAddressDataGridViewTextBoxColumn.DataPropertyName = "StrMacAddress";
            this.strMacAddressDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle4;
            this.strMacAddressDataGridViewTextBoxColumn.FillWeight = 110F;
            this.strMacAddressDataGridViewTextBoxColumn.HeaderText = "Mac Address";
            this.strMacAddressDataGridViewTextBoxColumn.Name = "strMacAddressDataGridViewTextBoxColumn";
            this.strMacAddressDataGridViewTextBoxColumn.ReadOnly = true;
            this.strMacAddressDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.strMacAddressDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.strMacAddressDataGridViewTextBoxColumn.Width = 110;
            // 
            // iPAddressListBindingBrowserBindingSource
            // 
            this.iPAddressListBindingBrowserBindingSource.DataSource = typeof(WindOINV3.CDC.IPAddressListBindingBrowser);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6.837607F));
            this.tableLayoutPanel1.Controls.Add(this.btnSearch, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnPDTargetList, 0, 1);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(448, 22);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 15.88235F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 84.11765F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(101, 170);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // btnSearch
            // 
            this.btnSearch.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSearch.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnSearch.Location = new System.Drawing.Point(3, 3);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(95, 20);
            this.btnSearch.TabIndex = 1;
            this.btnSearch.Tag = "TXT=SEARCH_0;";
            this.btnSearch.Text = "&Search";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // btnPDTargetList
            // 
            this.btnPDTargetList.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnPDTargetList.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnPDTargetList.Location = new System.Drawing.Point(3, 29);
            this.btnPDTargetList.Name = "btnPDTargetList";
            this.btnPDTargetList.Size = new System.Drawing.Size(95, 21);
            this.btnPDTargetList.TabIndex = 2;
            this.btnPDTargetList.Tag = "TXT=BROWSE_0;";
            this.btnPDTargetList.Text = "Target L&ist…";
            this.btnPDTargetList.Click += new System.EventHandler(this.btnTargetList_Click);
            // 
            // labelX19
            // 
            this.labelX19.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelX19.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX19.Location = new System.Drawing.Point(3, 195);
            this.labelX19.Name = "labelX19";
            this.labelX19.Size = new System.Drawing.Size(130, 21);
            this.labelX19.TabIndex = 3;
            this.labelX19.Tag = "TXT=IP_ADDRESS_SETTINGS_0;";
            this.labelX19.Text = "IP Address:";
            // 
            // txtIPAddress
            // 
            this.txtIPAddress.BackColor = System.Drawing.SystemColors.Window;
            this.txtIPAddress.Location = new System.Drawing.Point(138, 195);
            this.txtIPAddress.MinimumSize = new System.Drawing.Size(118, 21);
            this.txtIPAddress.Name = "txtIPAddress";
            this.txtIPAddress.ReadOnly = true;
            this.txtIPAddress.Size = new System.Drawing.Size(118, 21);
            this.txtIPAddress.TabIndex = 4;
            // 
            // labelX20
            // 
            this.labelX20.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelX20.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX20.Location = new System.Drawing.Point(3, 219);
            this.labelX20.Name = "labelX20";
            this.labelX20.Size = new System.Drawing.Size(130, 21);
            this.labelX20.TabIndex = 6;
            this.labelX20.Tag = "TXT=PORT_0;";
            this.labelX20.Text = "Port Number:";
            // 
            // nudEthernetPortNumber
            // 
            // 
            // 
            // 
            this.nudEthernetPortNumber.BackgroundStyle.BackColor = System.Drawing.SystemColors.Control;
            this.nudEthernetPortNumber.BackgroundStyle.Class = "DateTimeInputBackground";
            this.nudEthernetPortNumber.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.nudEthernetPortNumber.InputHorizontalAlignment = DevComponents.Editors.eHorizontalAlignment.Left;
            this.nudEthernetPortNumber.IsInputReadOnly = true;
            this.nudEthernetPortNumber.Location = new System.Drawing.Point(138, 219);
            this.nudEthernetPortNumber.MaxValue = 65536;
            this.nudEthernetPortNumber.MinValue = 0;
            this.nudEthernetPortNumber.Name = "nudEthernetPortNumber";
            this.nudEthernetPortNumber.Size = new System.Drawing.Size(80, 21);
            this.nudEthernetPortNumber.TabIndex = 7;
            this.nudEthernetPortNumber.Value = 2101;
            this.nudEthernetPortNumber.KeyDown += new System.Windows.Forms.KeyEventHandler(this.NumericUpDown_KeyDown);
            // 
            // labelX11
            // 
            this.labelX11.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelX11.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX11.Location = new System.Drawing.Point(3, 243);
            this.labelX11.Name = "labelX11";
            this.labelX11.Size = new System.Drawing.Size(130, 21);
            this.labelX11.TabIndex = 8;
            this.labelX11.Tag = "TXT=TIMEOUT_1;";
            this.labelX11.Text = "&Timeout:";
            // 
            // nudEthernetTimeOut
            // 
            // 
            // 
            // 
            this.nudEthernetTimeOut.BackgroundStyle.Class = "DateTimeInputBackground";
            this.nudEthernetTimeOut.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.nudEthernetTimeOut.InputHorizontalAlignment = DevComponents.Editors.eHorizontalAlignment.Left;
            this.nudEthernetTimeOut.Location = new System.Drawing.Point(138, 243);
            this.nudEthernetTimeOut.MaxValue = maxEthernetTimeOut;
            this.nudEthernetTimeOut.MinValue = 1000;
            this.nudEthernetTimeOut.Name = "nudEthernetTimeOut";
            this.nudEthernetTimeOut.ShowUpDown = true;
            this.nudEthernetTimeOut.Size = new System.Drawing.Size(69, 21);
            this.nudEthernetTimeOut.TabIndex = 9;
            this.nudEthernetTimeOut.Value = 2000;
            this.nudEthernetTimeOut.KeyDown += new System.Windows.Forms.KeyEventHandler(this.NumericUpDown_KeyDown);
            // 
            // labelX17
            // 
            this.labelX17.BackColor = System.Drawing.Color.Transparent;
            this.labelX17.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            // 
            // 
            // 
            this.labelX17.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX17.Location = new System.Drawing.Point(212, 244);
            this.labelX17.Name = "labelX17";
            this.labelX17.Size = new System.Drawing.Size(104, 19);
            this.labelX17.TabIndex = 10;
            this.labelX17.Tag = "TXT=MS_1;";
            this.labelX17.Text = "msec";
            // 
            // lblEthernetRetry
            // 
            this.lblEthernetRetry.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.lblEthernetRetry.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblEthernetRetry.Location = new System.Drawing.Point(3, 267);
            this.lblEthernetRetry.Name = "lblEthernetRetry";
            this.lblEthernetRetry.Size = new System.Drawing.Size(130, 21);
            this.lblEthernetRetry.TabIndex = 11;
            this.lblEthernetRetry.Tag = "TXT=RETRY;";
            this.lblEthernetRetry.Text = "Retry:";
            // 
            // nudEthernetRetry
            // 
            // 
            // 
            // 
            this.nudEthernetRetry.BackgroundStyle.Class = "DateTimeInputBackground";
            this.nudEthernetRetry.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.nudEthernetRetry.InputHorizontalAlignment = DevComponents.Editors.eHorizontalAlignment.Left;
            this.nudEthernetRetry.Location = new System.Drawing.Point(138, 267);
            this.nudEthernetRetry.MaxValue = 3;
            this.nudEthernetRetry.MinValue = 1;
            this.nudEthernetRetry.Name = "nudEthernetRetry";
            this.nudEthernetRetry.ShowUpDown = true;
            this.nudEthernetRetry.Size = new System.Drawing.Size(69, 21);
            this.nudEthernetRetry.TabIndex = 12;
            this.nudEthernetRetry.Value = 1;
            // 
            // lblNetworkAdapter
            // 
            this.lblNetworkAdapter.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.lblNetworkAdapter.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblNetworkAdapter.Location = new System.Drawing.Point(3, 291);
            this.lblNetworkAdapter.Name = "lblNetworkAdapter";
            this.lblNetworkAdapter.Size = new System.Drawing.Size(130, 21);
            this.lblNetworkAdapter.TabIndex = 13;
            this.lblNetworkAdapter.Tag = "TXT=NETWORK_ADAPTER_0;";
            this.lblNetworkAdapter.Text = "Network Adapter:";
            // 
            // btnPLCTargetList
            // 
            this.btnPLCTargetList.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnPLCTargetList.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnPLCTargetList.Location = new System.Drawing.Point(261, 195);
            this.btnPLCTargetList.Name = "btnPLCTargetList";
            this.btnPLCTargetList.Size = new System.Drawing.Size(95, 21);
            this.btnPLCTargetList.TabIndex = 5;
            this.btnPLCTargetList.Tag = "TXT=BROWSE_0;";
            this.btnPLCTargetList.Text = "Target L&ist…";
            this.btnPLCTargetList.Click += new System.EventHandler(this.btnTargetList_Click);
            // 
            // btnSearchPLC
            // 
            this.btnSearchPLC.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnSearchPLC.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnSearchPLC.Location = new System.Drawing.Point(361, 195);
            this.btnSearchPLC.Name = "btnSearchPLC";
            this.btnSearchPLC.Size = new System.Drawing.Size(123, 21);
            this.btnSearchPLC.TabIndex = 5;
            this.btnSearchPLC.Tag = "TXT=NETWORK_SEARCH_1;";
            this.btnSearchPLC.Text = "Network Search…";
            this.btnSearchPLC.Click += new System.EventHandler(this.btnSearchPLC_Click);
            // 
            // cmbNetworkAdapter
            // 
            this.cmbNetworkAdapter.DisplayMember = "Text";
            this.cmbNetworkAdapter.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbNetworkAdapter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNetworkAdapter.FormattingEnabled = true;
            this.cmbNetworkAdapter.ItemHeight = 15;
            this.cmbNetworkAdapter.Location = new System.Drawing.Point(138, 291);
            this.cmbNetworkAdapter.Name = "cmbNetworkAdapter";
            this.cmbNetworkAdapter.Size = new System.Drawing.Size(295, 21);
            this.cmbNetworkAdapter.TabIndex = 14;
            this.cmbNetworkAdapter.SelectedValueChanged += new System.EventHandler(this.cmbNetworkAdapter_SelectedChanged);
            // 
            // nudEthernetDeviceNumber
            // 
            this.nudEthernetDeviceNumber.AllowEmptyState = false;
            // 
            // 
            // 
            this.nudEthernetDeviceNumber.BackgroundStyle.Class = "DateTimeInputBackground";
            this.nudEthernetDeviceNumber.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.nudEthernetDeviceNumber.InputHorizontalAlignment = DevComponents.Editors.eHorizontalAlignment.Left;
            this.nudEthernetDeviceNumber.Location = new System.Drawing.Point(152, 373);
            this.nudEthernetDeviceNumber.MaxValue = 247;
            this.nudEthernetDeviceNumber.MinValue = 0;
            this.nudEthernetDeviceNumber.Name = "nudEthernetDeviceNumber";
            this.nudEthernetDeviceNumber.ShowUpDown = true;
            this.nudEthernetDeviceNumber.Size = new System.Drawing.Size(59, 21);
            this.nudEthernetDeviceNumber.TabIndex = 15;
            // 
            // labelPacketSize
            // 
            this.labelPacketSize.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelPacketSize.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelPacketSize.Location = new System.Drawing.Point(3, 439);
            this.labelPacketSize.Name = "labelPacketSize";
            this.labelPacketSize.Size = new System.Drawing.Size(190, 21);
            this.labelPacketSize.TabIndex = 16;
            this.labelPacketSize.Tag = "TXT=THE_MAXIMUM_DATA_SIZE_0;";
            this.labelPacketSize.Text = "The maximum data size:";
            // 
            // nudPacketSize
            // 
            // 
            // 
            // 
            this.nudPacketSize.BackgroundStyle.Class = "DateTimeInputBackground";
            this.nudPacketSize.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.nudPacketSize.InputHorizontalAlignment = DevComponents.Editors.eHorizontalAlignment.Left;
            this.nudPacketSize.Location = new System.Drawing.Point(198, 439);
            this.nudPacketSize.MaxValue = 65536;
            this.nudPacketSize.MinValue = 0;
            this.nudPacketSize.Name = "nudPacketSize";
            this.nudPacketSize.ShowUpDown = true;
            this.nudPacketSize.Size = new System.Drawing.Size(80, 21);
            this.nudPacketSize.TabIndex = 17;
            this.nudPacketSize.Value = 8;
            this.nudPacketSize.KeyDown += new System.Windows.Forms.KeyEventHandler(this.NumericUpDown_KeyDown);
            // 
            // labelPacketSizeUnit
            // 
            this.labelPacketSizeUnit.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelPacketSizeUnit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelPacketSizeUnit.Location = new System.Drawing.Point(283, 439);
            this.labelPacketSizeUnit.Name = "labelPacketSizeUnit";
            this.labelPacketSizeUnit.Size = new System.Drawing.Size(84, 21);
            this.labelPacketSizeUnit.TabIndex = 7;
            this.labelPacketSizeUnit.Tag = "TXT=X_64_BYTES_0;";
            this.labelPacketSizeUnit.Text = "x 64 bytes";
            // 
            // labelPacketInterval
            // 
            this.labelPacketInterval.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelPacketInterval.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelPacketInterval.Location = new System.Drawing.Point(3, 464);
            this.labelPacketInterval.Name = "labelPacketInterval";
            this.labelPacketInterval.Size = new System.Drawing.Size(190, 21);
            this.labelPacketInterval.TabIndex = 18;
            this.labelPacketInterval.Tag = "TXT=TIME_DELAY_BETWEEN_PACKETS_0;";
            this.labelPacketInterval.Text = "Time delay between packets:";
            // 
            // nudPacketDelay
            // 
            // 
            // 
            // 
            this.nudPacketDelay.BackgroundStyle.Class = "DateTimeInputBackground";
            this.nudPacketDelay.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.nudPacketDelay.InputHorizontalAlignment = DevComponents.Editors.eHorizontalAlignment.Left;
            this.nudPacketDelay.Location = new System.Drawing.Point(198, 464);
            this.nudPacketDelay.MaxValue = 65536;
            this.nudPacketDelay.MinValue = 0;
            this.nudPacketDelay.Name = "nudPacketDelay";
            this.nudPacketDelay.ShowUpDown = true;
            this.nudPacketDelay.Size = new System.Drawing.Size(80, 21);
            this.nudPacketDelay.TabIndex = 19;
            this.nudPacketDelay.Value = 10;
            this.nudPacketDelay.KeyDown += new System.Windows.Forms.KeyEventHandler(this.NumericUpDown_KeyDown);
            // 
            // labelPacketIntervalUnit
            // 
            this.labelPacketIntervalUnit.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelPacketIntervalUnit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelPacketIntervalUnit.Location = new System.Drawing.Point(283, 464);
            this.labelPacketIntervalUnit.Name = "labelPacketIntervalUnit";
            this.labelPacketIntervalUnit.Size = new System.Drawing.Size(35, 21);
            this.labelPacketIntervalUnit.TabIndex = 7;
            this.labelPacketIntervalUnit.Tag = "TXT=MS_1;";
            this.labelPacketIntervalUnit.Text = "msec";
            // 
            // labelItem1
            // 
            this.labelItem1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.labelItem1.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem1.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelItem1.Name = "labelItem1";
            this.labelItem1.PaddingBottom = 1;
            this.labelItem1.PaddingLeft = 1;
            this.labelItem1.PaddingRight = 1;
            this.labelItem1.PaddingTop = 1;
            this.labelItem1.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.labelItem1.Tag = "TXT=ETHERNET_PORT_SETTINGS_0;";
            this.labelItem1.Text = "Ethernet Port Settings";
            // 
            // itemContainerEthernetIPList
            // 
            // 
            // 
            // 
            this.itemContainerEthernetIPList.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainerEthernetIPList.Name = "itemContainerEthernetIPList";
            this.itemContainerEthernetIPList.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.controlContainerItem31,
            this.controlContainerItem32});
            // 
            // controlContainerItem31
            // 
            this.controlContainerItem31.AllowItemResize = false;
            this.controlContainerItem31.Control = this.dgvTargetList;
            this.controlContainerItem31.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem31.Name = "controlContainerItem31";
            // 
            // controlContainerItem32
            // 
            this.controlContainerItem32.AllowItemResize = false;
            this.controlContainerItem32.Control = this.tableLayoutPanel1;
            this.controlContainerItem32.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem32.Name = "controlContainerItem32";
            // 
            // itemContainerEthenetIP
            // 
            // 
            // 
            // 
            this.itemContainerEthenetIP.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainerEthenetIP.Name = "itemContainerEthenetIP";
            this.itemContainerEthenetIP.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.controlContainerItem19,
            this.controlContainerItem6,
            this.controlContainerItem5,
            this.controlContainerItem55});
            // 
            // controlContainerItem19
            // 
            this.controlContainerItem19.AllowItemResize = false;
            this.controlContainerItem19.Control = this.labelX19;
            this.controlContainerItem19.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem19.Name = "controlContainerItem19";
            // 
            // controlContainerItem6
            // 
            this.controlContainerItem6.AllowItemResize = false;
            this.controlContainerItem6.Control = this.txtIPAddress;
            this.controlContainerItem6.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem6.Name = "controlContainerItem6";
            // 
            // controlContainerItem5
            // 
            this.controlContainerItem5.AllowItemResize = false;
            this.controlContainerItem5.Control = this.btnPLCTargetList;
            this.controlContainerItem5.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem5.Name = "controlContainerItem5";
            // 
            // controlContainerItem55
            // 
            this.controlContainerItem55.AllowItemResize = false;
            this.controlContainerItem55.Control = this.btnSearchPLC;
            this.controlContainerItem55.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem55.Name = "controlContainerItem55";
            // 
            // itemContainerPort
            // 
            // 
            // 
            // 
            this.itemContainerPort.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainerPort.Name = "itemContainerPort";
            this.itemContainerPort.ResizeItemsToFit = false;
            this.itemContainerPort.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.controlContainerItem23,
            this.controlContainerItem24});
            // 
            // controlContainerItem23
            // 
            this.controlContainerItem23.AllowItemResize = false;
            this.controlContainerItem23.Control = this.labelX20;
            this.controlContainerItem23.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem23.Name = "controlContainerItem23";
            // 
            // controlContainerItem24
            // 
            this.controlContainerItem24.AllowItemResize = false;
            this.controlContainerItem24.Control = this.nudEthernetPortNumber;
            this.controlContainerItem24.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem24.Name = "controlContainerItem24";
            // 
            // itemContainerTimeout
            // 
            // 
            // 
            // 
            this.itemContainerTimeout.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainerTimeout.Name = "itemContainerTimeout";
            this.itemContainerTimeout.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.controlContainerItem36,
            this.controlContainerItem37,
            this.controlContainerItem38});
            // 
            // controlContainerItem36
            // 
            this.controlContainerItem36.AllowItemResize = false;
            this.controlContainerItem36.Control = this.labelX11;
            this.controlContainerItem36.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem36.Name = "controlContainerItem36";
            // 
            // controlContainerItem37
            // 
            this.controlContainerItem37.AllowItemResize = false;
            this.controlContainerItem37.Control = this.nudEthernetTimeOut;
            this.controlContainerItem37.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem37.Name = "controlContainerItem37";
            // 
            // controlContainerItem38
            // 
            this.controlContainerItem38.AllowItemResize = false;
            this.controlContainerItem38.Control = this.labelX17;
            this.controlContainerItem38.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem38.Name = "controlContainerItem38";
            // 
            // itemContainerEthernetRetry
            // 
            // 
            // 
            // 
            this.itemContainerEthernetRetry.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainerEthernetRetry.Name = "itemContainerEthernetRetry";
            this.itemContainerEthernetRetry.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainerEthernetRetry1,
            this.itemContainerEthernetRetry2});
            // 
            // itemContainerEthernetRetry1
            // 
            this.itemContainerEthernetRetry1.AllowItemResize = false;
            this.itemContainerEthernetRetry1.Control = this.lblEthernetRetry;
            this.itemContainerEthernetRetry1.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.itemContainerEthernetRetry1.Name = "itemContainerEthernetRetry1";
            // 
            // itemContainerEthernetRetry2
            // 
            this.itemContainerEthernetRetry2.AllowItemResize = false;
            this.itemContainerEthernetRetry2.Control = this.nudEthernetRetry;
            this.itemContainerEthernetRetry2.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.itemContainerEthernetRetry2.Name = "itemContainerEthernetRetry2";
            // 
            // itemContainerNetworkAdapter
            // 
            // 
            // 
            // 
            this.itemContainerNetworkAdapter.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainerNetworkAdapter.Name = "itemContainerNetworkAdapter";
            this.itemContainerNetworkAdapter.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.controlContainerItem52,
            this.controlContainerItem53});
            // 
            // controlContainerItem52
            // 
            this.controlContainerItem52.AllowItemResize = false;
            this.controlContainerItem52.Control = this.lblNetworkAdapter;
            this.controlContainerItem52.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem52.Name = "controlContainerItem52";
            // 
            // controlContainerItem53
            // 
            this.controlContainerItem53.AllowItemResize = false;
            this.controlContainerItem53.Control = this.cmbNetworkAdapter;
            this.controlContainerItem53.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem53.Name = "controlContainerItem53";
            // 
            // itemContainer13
            // 
            // 
            // 
            // 
            this.itemContainer13.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer13.Name = "itemContainer13";
            this.itemContainer13.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem5});
            // 
            // labelItem5
            // 
            this.labelItem5.Name = "labelItem5";
            // 
            // lblPLCNetworkSetting
            // 
            this.lblPLCNetworkSetting.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.lblPLCNetworkSetting.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.lblPLCNetworkSetting.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.lblPLCNetworkSetting.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPLCNetworkSetting.Name = "lblPLCNetworkSetting";
            this.lblPLCNetworkSetting.PaddingBottom = 1;
            this.lblPLCNetworkSetting.PaddingLeft = 1;
            this.lblPLCNetworkSetting.PaddingRight = 1;
            this.lblPLCNetworkSetting.PaddingTop = 1;
            this.lblPLCNetworkSetting.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.lblPLCNetworkSetting.Tag = "TXT=PLC_NETWORK_SETTING_0;";
            this.lblPLCNetworkSetting.Text = "PLC Network Setting";
            // 
            // itemContainerPLCNetworkSetting
            // 
            // 
            // 
            // 
            this.itemContainerPLCNetworkSetting.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainerPLCNetworkSetting.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainerPLCNetworkSetting.Name = "itemContainerPLCNetworkSetting";
            this.itemContainerPLCNetworkSetting.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer22,
            this.itemContainer23});
            // 
            // itemContainer22
            // 
            // 
            // 
            // 
            this.itemContainer22.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer22.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer22.MultiLine = true;
            this.itemContainer22.Name = "itemContainer22";
            this.itemContainer22.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.rdbEthernetOneToOne});
            // 
            // rdbEthernetOneToOne
            // 
            this.rdbEthernetOneToOne.BeginGroup = true;
            this.rdbEthernetOneToOne.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdbEthernetOneToOne.Name = "rdbEthernetOneToOne";
            this.rdbEthernetOneToOne.Tag = "TXT=1:1_0;";
            this.rdbEthernetOneToOne.Text = "1:1";
            this.rdbEthernetOneToOne.CheckedChanged += new DevComponents.DotNetBar.CheckBoxChangeEventHandler(this.rdbEthernetOneToOne_CheckedChanged);
            // 
            // itemContainer23
            // 
            // 
            // 
            // 
            this.itemContainer23.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer23.Name = "itemContainer23";
            this.itemContainer23.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.rdbEthernetOneToN,
            this.lblEthernetNetworkNo,
            this.controlContainerItem10});
            // 
            // rdbEthernetOneToN
            // 
            this.rdbEthernetOneToN.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdbEthernetOneToN.Name = "rdbEthernetOneToN";
            this.rdbEthernetOneToN.Tag = "TXT=1:N_0;";
            this.rdbEthernetOneToN.Text = "1:N";
            this.rdbEthernetOneToN.CheckedChanged += new DevComponents.DotNetBar.CheckBoxChangeEventHandler(this.rdbEthernetOneToN_CheckedChanged);
            // 
            // lblEthernetNetworkNo
            // 
            this.lblEthernetNetworkNo.Name = "lblEthernetNetworkNo";
            this.lblEthernetNetworkNo.PaddingLeft = 10;
            this.lblEthernetNetworkNo.Tag = "TXT=DEVICE_NO_0;";
            this.lblEthernetNetworkNo.Text = "Network Number:";
            // 
            // controlContainerItem10
            // 
            this.controlContainerItem10.AllowItemResize = false;
            this.controlContainerItem10.Control = this.nudEthernetDeviceNumber;
            this.controlContainerItem10.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem10.Name = "controlContainerItem10";
            this.controlContainerItem10.Text = "controlContainerItem10";
            // 
            // lblEthernetAdvancedSettings
            // 
            this.lblEthernetAdvancedSettings.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.lblEthernetAdvancedSettings.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.lblEthernetAdvancedSettings.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.lblEthernetAdvancedSettings.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEthernetAdvancedSettings.Name = "lblEthernetAdvancedSettings";
            this.lblEthernetAdvancedSettings.PaddingBottom = 1;
            this.lblEthernetAdvancedSettings.PaddingLeft = 1;
            this.lblEthernetAdvancedSettings.PaddingRight = 1;
            this.lblEthernetAdvancedSettings.PaddingTop = 1;
            this.lblEthernetAdvancedSettings.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.lblEthernetAdvancedSettings.Tag = "TXT=DOWNLOAD_SETTINGS_LABEL_ON_COMMUNICATION_SETTING_DIALOG;";
            this.lblEthernetAdvancedSettings.Text = "Download Settings";
            // 
            // itemContainerEthernetAdSetEnablePackets
            // 
            // 
            // 
            // 
            this.itemContainerEthernetAdSetEnablePackets.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainerEthernetAdSetEnablePackets.Name = "itemContainerEthernetAdSetEnablePackets";
            this.itemContainerEthernetAdSetEnablePackets.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.chkEnableTCPPacket});
            // 
            // chkEnableTCPPacket
            // 
            this.chkEnableTCPPacket.Checked = true;
            this.chkEnableTCPPacket.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkEnableTCPPacket.Name = "chkEnableTCPPacket";
            this.chkEnableTCPPacket.Tag = "TXT=ENABLE_TCP/IP_PACKETS_SETTINGS_0;";
            this.chkEnableTCPPacket.Text = "Enable TCP/IP Packets Settings";
            this.chkEnableTCPPacket.Visible = false;
            // 
            // itemContainerEthernetAdSetMaxdatasize
            // 
            // 
            // 
            // 
            this.itemContainerEthernetAdSetMaxdatasize.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainerEthernetAdSetMaxdatasize.Name = "itemContainerEthernetAdSetMaxdatasize";
            this.itemContainerEthernetAdSetMaxdatasize.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.controlContainerItem9,
            this.controlContainerItem13,
            this.controlContainerItem14});
            // 
            // controlContainerItem9
            // 
            this.controlContainerItem9.AllowItemResize = false;
            this.controlContainerItem9.Control = this.labelPacketSize;
            this.controlContainerItem9.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem9.Name = "controlContainerItem9";
            // 
            // controlContainerItem13
            // 
            this.controlContainerItem13.AllowItemResize = false;
            this.controlContainerItem13.Control = this.nudPacketSize;
            this.controlContainerItem13.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem13.Name = "controlContainerItem13";
            // 
            // controlContainerItem14
            // 
            this.controlContainerItem14.AllowItemResize = false;
            this.controlContainerItem14.Control = this.labelPacketSizeUnit;
            this.controlContainerItem14.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem14.Name = "controlContainerItem14";
            // 
            // itemContainerEthernetAdSetTimedelay
            // 
            // 
            // 
            // 
            this.itemContainerEthernetAdSetTimedelay.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainerEthernetAdSetTimedelay.Name = "itemContainerEthernetAdSetTimedelay";
            this.itemContainerEthernetAdSetTimedelay.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.controlContainerItem15,
            this.controlContainerItem16,
            this.controlContainerItem18});
            // 
            // controlContainerItem15
            // 
            this.controlContainerItem15.AllowItemResize = false;
            this.controlContainerItem15.Control = this.labelPacketInterval;
            this.controlContainerItem15.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem15.Name = "controlContainerItem15";
            // 
            // controlContainerItem16
            // 
            this.controlContainerItem16.AllowItemResize = false;
            this.controlContainerItem16.Control = this.nudPacketDelay;
            this.controlContainerItem16.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem16.Name = "controlContainerItem16";
            // 
            // controlContainerItem18
            // 
            this.controlContainerItem18.AllowItemResize = false;
            this.controlContainerItem18.Control = this.labelPacketIntervalUnit;
            this.controlContainerItem18.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem18.Name = "controlContainerItem18";
            // 
            // tabEthernet
            // 
            this.tabEthernet.AttachedControl = this.tabControlPanelSerial;
            this.tabEthernet.Name = "tabEthernet";
            this.tabEthernet.Text = "Ethernet";
            // 
            // tabControlPanelEthernet
            // 
            this.tabControlPanelEthernet.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.tabControlPanelEthernet.Controls.Add(this.itemPanel2);
            this.tabControlPanelEthernet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanelEthernet.Location = new System.Drawing.Point(0, 26);
            this.tabControlPanelEthernet.Name = "tabControlPanelEthernet";
            this.tabControlPanelEthernet.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanelEthernet.Size = new System.Drawing.Size(557, 488);
            this.tabControlPanelEthernet.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(179)))), ((int)(((byte)(231)))));
            this.tabControlPanelEthernet.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(237)))), ((int)(((byte)(254)))));
            this.tabControlPanelEthernet.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanelEthernet.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(97)))), ((int)(((byte)(156)))));
            this.tabControlPanelEthernet.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanelEthernet.Style.GradientAngle = 90;
            this.tabControlPanelEthernet.TabIndex = 2;
            this.tabControlPanelEthernet.TabItem = this.tabSerial;
            // 
            // itemPanel2
            // 
            this.itemPanel2.AutoScroll = true;
            // 
            // 
            // 
            this.itemPanel2.BackgroundStyle.BackColor = System.Drawing.Color.White;
            this.itemPanel2.BackgroundStyle.BorderBottomWidth = 1;
            this.itemPanel2.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.itemPanel2.BackgroundStyle.BorderLeftWidth = 1;
            this.itemPanel2.BackgroundStyle.BorderRightWidth = 1;
            this.itemPanel2.BackgroundStyle.BorderTopWidth = 1;
            this.itemPanel2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemPanel2.BackgroundStyle.PaddingBottom = 1;
            this.itemPanel2.BackgroundStyle.PaddingLeft = 1;
            this.itemPanel2.BackgroundStyle.PaddingRight = 1;
            this.itemPanel2.BackgroundStyle.PaddingTop = 1;
            this.itemPanel2.ContainerControlProcessDialogKey = true;
            this.itemPanel2.Controls.Add(this.checkBoxUseBluetoothComOption);
            this.itemPanel2.Controls.Add(this.cmbSerialPort);
            this.itemPanel2.Controls.Add(this.cmbBaudRate);
            this.itemPanel2.Controls.Add(this.cmbDataBits);
            this.itemPanel2.Controls.Add(this.cmbParity);
            this.itemPanel2.Controls.Add(this.cmbStopBits);
            this.itemPanel2.Controls.Add(this.labelX2);
            this.itemPanel2.Controls.Add(this.labelX3);
            this.itemPanel2.Controls.Add(this.labelX7);
            this.itemPanel2.Controls.Add(this.labelX8);
            this.itemPanel2.Controls.Add(this.labelX9);
            this.itemPanel2.Controls.Add(this.labelX12);
            this.itemPanel2.Controls.Add(this.nudSerialTimeout);
            this.itemPanel2.Controls.Add(this.labelX15);
            this.itemPanel2.Controls.Add(this.lblSerialRetry);
            this.itemPanel2.Controls.Add(this.nudSerialRetry);
            this.itemPanel2.Controls.Add(this.labelX16);
            this.itemPanel2.Controls.Add(this.btnAutomaticDetection);
            this.itemPanel2.Controls.Add(this.nudDeviceNumber);
            this.itemPanel2.Controls.Add(this.nudMaxDataSize);
            this.itemPanel2.Controls.Add(this.nudTimeDelayBetweenPackets);
            this.itemPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.itemPanel2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.itemPanel2.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem2,
            this.itemContainerSerialPort,
            this.itemContainerSerialBaudrate,
            this.itemContainerSerialDataBits,
            this.itemContainerSerialParity,
            this.itemContainerSerialStopBits,
            this.itemContainerSerialTimeout,
            this.itemContainerSerialRetry,
            this.itemContainerSerialAutoDetect,
            this.labelItem3,
            this.itemContainerSerialLinkCom,
            this.lblAdvancedSettings,
            this.itemContainerSerialDownloadSet,
            this.labelControlContainerItem,
            this.itemContainerSerialComOption});
            this.itemPanel2.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemPanel2.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.itemPanel2.Location = new System.Drawing.Point(1, 1);
            this.itemPanel2.Name = "itemPanel2";
            this.itemPanel2.Size = new System.Drawing.Size(555, 486);
            this.itemPanel2.TabIndex = 6;
            this.itemPanel2.Text = "itemPanel2";
            // 
            // checkBoxUseBluetoothComOption
            // 
            this.checkBoxUseBluetoothComOption.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.checkBoxUseBluetoothComOption.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxUseBluetoothComOption.Location = new System.Drawing.Point(4, 400);
            this.checkBoxUseBluetoothComOption.Name = "checkBoxUseBluetoothComOption";
            this.checkBoxUseBluetoothComOption.Size = new System.Drawing.Size(208, 23);
            this.checkBoxUseBluetoothComOption.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.checkBoxUseBluetoothComOption.TabIndex = 14;
            this.checkBoxUseBluetoothComOption.Tag = "TXT=SERIAL_COM_OPTION_USEBLUETOOTH;";
            this.checkBoxUseBluetoothComOption.Text = "Use Bluetooth communication";
            this.checkBoxUseBluetoothComOption.CheckedChanged += new System.EventHandler(this.checkBoxUseBluetoothComOption_CheckedChanged);
            // 
            // cmbSerialPort
            // 
            this.cmbSerialPort.DisplayMember = "Text";
            this.cmbSerialPort.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbSerialPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSerialPort.FormattingEnabled = true;
            this.cmbSerialPort.ItemHeight = 15;
            this.cmbSerialPort.Location = new System.Drawing.Point(128, 22);
            this.cmbSerialPort.MaxDropDownItems = 10;
            this.cmbSerialPort.Name = "cmbSerialPort";
            this.cmbSerialPort.Size = new System.Drawing.Size(100, 21);
            this.cmbSerialPort.TabIndex = 2;
            this.cmbSerialPort.SelectedIndexChanged += new System.EventHandler(this.cmbPort_SelectedIndexChanged);
            // 
            // cmbBaudRate
            // 
            this.cmbBaudRate.DisplayMember = "Text";
            this.cmbBaudRate.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbBaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBaudRate.FormattingEnabled = true;
            this.cmbBaudRate.ItemHeight = 15;
            this.cmbBaudRate.Items.AddRange(new object[] {
            this.comboItem22,
            this.comboItem15,
            this.comboItem16,
            this.comboItem17,
            this.comboItem18,
            this.comboItem19,
            this.comboItem20,
            this.comboItem21});
            this.cmbBaudRate.Location = new System.Drawing.Point(128, 46);
            this.cmbBaudRate.Name = "cmbBaudRate";
            this.cmbBaudRate.Size = new System.Drawing.Size(100, 21);
            this.cmbBaudRate.TabIndex = 3;
            // 
            // comboItem22
            // 
            this.comboItem22.Text = "115200 bps";
            // 
            // comboItem15
            // 
            this.comboItem15.Text = "57600 bps";
            // 
            // comboItem16
            // 
            this.comboItem16.Text = "38400 bps";
            // 
            // comboItem17
            // 
            this.comboItem17.Text = "19200 bps";
            // 
            // comboItem18
            // 
            this.comboItem18.Text = "9600 bps";
            // 
            // comboItem19
            // 
            this.comboItem19.Text = "4800 bps";
            // 
            // comboItem20
            // 
            this.comboItem20.Text = "2400 bps";
            // 
            // comboItem21
            // 
            this.comboItem21.Text = "1200 bps";
            // 
            // cmbDataBits
            // 
            this.cmbDataBits.DisplayMember = "Text";
            this.cmbDataBits.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbDataBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDataBits.FormattingEnabled = true;
            this.cmbDataBits.ItemHeight = 15;
            this.cmbDataBits.Location = new System.Drawing.Point(128, 70);
            this.cmbDataBits.Name = "cmbDataBits";
            this.cmbDataBits.Size = new System.Drawing.Size(100, 21);
            this.cmbDataBits.TabIndex = 4;
            // 
            // cmbParity
            // 
            this.cmbParity.DisplayMember = "Text";
            this.cmbParity.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbParity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbParity.FormattingEnabled = true;
            this.cmbParity.ItemHeight = 15;
            this.cmbParity.Location = new System.Drawing.Point(128, 94);
            this.cmbParity.Name = "cmbParity";
            this.cmbParity.Size = new System.Drawing.Size(100, 21);
            this.cmbParity.TabIndex = 5;
            // 
            // cmbStopBits
            // 
            this.cmbStopBits.DisplayMember = "Text";
            this.cmbStopBits.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbStopBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStopBits.FormattingEnabled = true;
            this.cmbStopBits.ItemHeight = 15;
            this.cmbStopBits.Location = new System.Drawing.Point(128, 118);
            this.cmbStopBits.Name = "cmbStopBits";
            this.cmbStopBits.Size = new System.Drawing.Size(100, 21);
            this.cmbStopBits.TabIndex = 6;
            // 
            // labelX2
            // 
            this.labelX2.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Location = new System.Drawing.Point(3, 22);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(120, 21);
            this.labelX2.TabIndex = 7;
            this.labelX2.Tag = "TXT=PORT_1;";
            this.labelX2.Text = "Port:";
            // 
            // labelX3
            // 
            this.labelX3.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.Location = new System.Drawing.Point(3, 46);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(120, 21);
            this.labelX3.TabIndex = 7;
            this.labelX3.Tag = "TXT=BAUD_RATE_0;";
            this.labelX3.Text = "Baud Rate:";
            // 
            // labelX7
            // 
            this.labelX7.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelX7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX7.Location = new System.Drawing.Point(3, 70);
            this.labelX7.Name = "labelX7";
            this.labelX7.Size = new System.Drawing.Size(120, 21);
            this.labelX7.TabIndex = 7;
            this.labelX7.Tag = "TXT=DATA_BITS_0;";
            this.labelX7.Text = "Data Bits:";
            // 
            // labelX8
            // 
            this.labelX8.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelX8.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX8.Location = new System.Drawing.Point(3, 94);
            this.labelX8.Name = "labelX8";
            this.labelX8.Size = new System.Drawing.Size(120, 21);
            this.labelX8.TabIndex = 7;
            this.labelX8.Tag = "TXT=PARITY_0;";
            this.labelX8.Text = "Parity:";
            // 
            // labelX9
            // 
            this.labelX9.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelX9.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX9.Location = new System.Drawing.Point(3, 118);
            this.labelX9.Name = "labelX9";
            this.labelX9.Size = new System.Drawing.Size(120, 21);
            this.labelX9.TabIndex = 0;
            this.labelX9.Tag = "TXT=STOP_BITS_0;";
            this.labelX9.Text = "Stop Bits:";
            // 
            // labelX12
            // 
            this.labelX12.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelX12.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX12.Location = new System.Drawing.Point(3, 142);
            this.labelX12.Name = "labelX12";
            this.labelX12.Size = new System.Drawing.Size(120, 21);
            this.labelX12.TabIndex = 0;
            this.labelX12.Tag = "TXT=TIMEOUT_0;";
            this.labelX12.Text = "Timeout:";
            // 
            // nudSerialTimeout
            // 
            this.nudSerialTimeout.AutoOverwrite = true;
            // 
            // 
            // 
            this.nudSerialTimeout.BackgroundStyle.Class = "DateTimeInputBackground";
            this.nudSerialTimeout.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.nudSerialTimeout.CausesValidation = false;
            this.nudSerialTimeout.InputHorizontalAlignment = DevComponents.Editors.eHorizontalAlignment.Left;
            this.nudSerialTimeout.Location = new System.Drawing.Point(128, 142);
            this.nudSerialTimeout.MaxValue = 99999;
            this.nudSerialTimeout.MinValue = -99999;
            this.nudSerialTimeout.Name = "nudSerialTimeout";
            this.nudSerialTimeout.ShowUpDown = true;
            this.nudSerialTimeout.Size = new System.Drawing.Size(100, 21);
            this.nudSerialTimeout.TabIndex = 7;
            this.nudSerialTimeout.Value = 1200;
            this.nudSerialTimeout.KeyDown += new System.Windows.Forms.KeyEventHandler(this.NumericUpDown_KeyDown);
            // 
            // labelX15
            // 
            this.labelX15.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelX15.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX15.Location = new System.Drawing.Point(233, 142);
            this.labelX15.Name = "labelX15";
            this.labelX15.Size = new System.Drawing.Size(38, 21);
            this.labelX15.TabIndex = 7;
            this.labelX15.Tag = "TXT=MS_1;";
            this.labelX15.Text = "msec";
            // 
            // lblSerialRetry
            // 
            this.lblSerialRetry.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.lblSerialRetry.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSerialRetry.Location = new System.Drawing.Point(3, 166);
            this.lblSerialRetry.Name = "lblSerialRetry";
            this.lblSerialRetry.Size = new System.Drawing.Size(120, 21);
            this.lblSerialRetry.TabIndex = 0;
            this.lblSerialRetry.Tag = "TXT=RETRY;";
            this.lblSerialRetry.Text = "Retry:";
            // 
            // nudSerialRetry
            // 
            this.nudSerialRetry.AutoOverwrite = true;
            // 
            // 
            // 
            this.nudSerialRetry.BackgroundStyle.Class = "DateTimeInputBackground";
            this.nudSerialRetry.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.nudSerialRetry.CausesValidation = false;
            this.nudSerialRetry.InputHorizontalAlignment = DevComponents.Editors.eHorizontalAlignment.Left;
            this.nudSerialRetry.Location = new System.Drawing.Point(128, 166);
            this.nudSerialRetry.MaxValue = 3;
            this.nudSerialRetry.MinValue = 1;
            this.nudSerialRetry.Name = "nudSerialRetry";
            this.nudSerialRetry.ShowUpDown = true;
            this.nudSerialRetry.Size = new System.Drawing.Size(100, 21);
            this.nudSerialRetry.TabIndex = 7;
            this.nudSerialRetry.Value = 1;
            // 
            // labelX16
            // 
            this.labelX16.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelX16.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX16.Location = new System.Drawing.Point(3, 203);
            this.labelX16.Name = "labelX16";
            this.labelX16.Size = new System.Drawing.Size(50, 21);
            this.labelX16.TabIndex = 7;
            // 
            // btnAutomaticDetection
            // 
            this.btnAutomaticDetection.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnAutomaticDetection.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnAutomaticDetection.Location = new System.Drawing.Point(58, 203);
            this.btnAutomaticDetection.Name = "btnAutomaticDetection";
            this.btnAutomaticDetection.Size = new System.Drawing.Size(170, 21);
            this.btnAutomaticDetection.TabIndex = 8;
            this.btnAutomaticDetection.Tag = "TXT=AUTOMATIC_DETECTION_0;";
            this.btnAutomaticDetection.Text = "&Automatic Detection";
            this.btnAutomaticDetection.Click += new System.EventHandler(this.btnAutomaticDetection_Click);
            // 
            // nudDeviceNumber
            // 
            // 
            // 
            // 
            this.nudDeviceNumber.BackgroundStyle.Class = "DateTimeInputBackground";
            this.nudDeviceNumber.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.nudDeviceNumber.InputHorizontalAlignment = DevComponents.Editors.eHorizontalAlignment.Left;
            this.nudDeviceNumber.Location = new System.Drawing.Point(152, 283);
            this.nudDeviceNumber.MaxValue = maxDeviceNumber;
            this.nudDeviceNumber.MinValue = 0;
            this.nudDeviceNumber.Name = "nudDeviceNumber";
            this.nudDeviceNumber.ShowUpDown = true;
            this.nudDeviceNumber.Size = new System.Drawing.Size(60, 21);
            this.nudDeviceNumber.TabIndex = 10;
            // 
            // nudMaxDataSize
            // 
            // 
            // 
            // 
            this.nudMaxDataSize.BackgroundStyle.Class = "DateTimeInputBackground";
            this.nudMaxDataSize.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.nudMaxDataSize.InputHorizontalAlignment = DevComponents.Editors.eHorizontalAlignment.Left;
            this.nudMaxDataSize.Location = new System.Drawing.Point(194, 327);
            this.nudMaxDataSize.MaxValue = maxPacketDataSize;
            this.nudMaxDataSize.MinValue = 1;
            this.nudMaxDataSize.Name = "nudMaxDataSize";
            this.nudMaxDataSize.ShowUpDown = true;
            this.nudMaxDataSize.Size = new System.Drawing.Size(80, 21);
            this.nudMaxDataSize.TabIndex = 12;
            this.nudMaxDataSize.Value = 1;
            // 
            // nudTimeDelayBetweenPackets
            // 
            // 
            // 
            // 
            this.nudTimeDelayBetweenPackets.BackgroundStyle.Class = "DateTimeInputBackground";
            this.nudTimeDelayBetweenPackets.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.nudTimeDelayBetweenPackets.InputHorizontalAlignment = DevComponents.Editors.eHorizontalAlignment.Left;
            this.nudTimeDelayBetweenPackets.Location = new System.Drawing.Point(194, 351);
            this.nudTimeDelayBetweenPackets.MaxValue = 3000;
            this.nudTimeDelayBetweenPackets.MinValue = 0;
            this.nudTimeDelayBetweenPackets.Name = "nudTimeDelayBetweenPackets";
            this.nudTimeDelayBetweenPackets.ShowUpDown = true;
            this.nudTimeDelayBetweenPackets.Size = new System.Drawing.Size(80, 21);
            this.nudTimeDelayBetweenPackets.TabIndex = 13;
            // 
            // labelItem2
            // 
            this.labelItem2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.labelItem2.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem2.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelItem2.Name = "labelItem2";
            this.labelItem2.PaddingBottom = 1;
            this.labelItem2.PaddingLeft = 1;
            this.labelItem2.PaddingRight = 1;
            this.labelItem2.PaddingTop = 1;
            this.labelItem2.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.labelItem2.Tag = "TXT=SERIAL_PORT_SETTING_0;";
            this.labelItem2.Text = "Serial Port Settings";
            // 
            // itemContainerSerialPort
            // 
            // 
            // 
            // 
            this.itemContainerSerialPort.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainerSerialPort.Name = "itemContainerSerialPort";
            this.itemContainerSerialPort.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.controlContainerItem1,
            this.controlContainerItem2});
            // 
            // controlContainerItem1
            // 
            this.controlContainerItem1.AllowItemResize = false;
            this.controlContainerItem1.Control = this.labelX2;
            this.controlContainerItem1.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem1.Name = "controlContainerItem1";
            // 
            // controlContainerItem2
            // 
            this.controlContainerItem2.AllowItemResize = false;
            this.controlContainerItem2.Control = this.cmbSerialPort;
            this.controlContainerItem2.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem2.Name = "controlContainerItem2";
            // 
            // itemContainerSerialBaudrate
            // 
            // 
            // 
            // 
            this.itemContainerSerialBaudrate.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainerSerialBaudrate.Name = "itemContainerSerialBaudrate";
            this.itemContainerSerialBaudrate.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.controlContainerItem3,
            this.controlContainerItem4});
            // 
            // controlContainerItem3
            // 
            this.controlContainerItem3.AllowItemResize = false;
            this.controlContainerItem3.Control = this.labelX3;
            this.controlContainerItem3.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem3.Name = "controlContainerItem3";
            // 
            // controlContainerItem4
            // 
            this.controlContainerItem4.AllowItemResize = false;
            this.controlContainerItem4.Control = this.cmbBaudRate;
            this.controlContainerItem4.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem4.Name = "controlContainerItem4";
            // 
            // itemContainerSerialDataBits
            // 
            // 
            // 
            // 
            this.itemContainerSerialDataBits.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainerSerialDataBits.Name = "itemContainerSerialDataBits";
            this.itemContainerSerialDataBits.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.controlContainerItem7,
            this.controlContainerItem8});
            // 
            // controlContainerItem7
            // 
            this.controlContainerItem7.AllowItemResize = false;
            this.controlContainerItem7.Control = this.labelX7;
            this.controlContainerItem7.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem7.Name = "controlContainerItem7";
            // 
            // controlContainerItem8
            // 
            this.controlContainerItem8.AllowItemResize = false;
            this.controlContainerItem8.Control = this.cmbDataBits;
            this.controlContainerItem8.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem8.Name = "controlContainerItem8";
            // 
            // itemContainerSerialParity
            // 
            // 
            // 
            // 
            this.itemContainerSerialParity.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainerSerialParity.Name = "itemContainerSerialParity";
            this.itemContainerSerialParity.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.controlContainerItem17,
            this.controlContainerItem20});
            // 
            // controlContainerItem17
            // 
            this.controlContainerItem17.AllowItemResize = false;
            this.controlContainerItem17.Control = this.labelX8;
            this.controlContainerItem17.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem17.Name = "controlContainerItem17";
            // 
            // controlContainerItem20
            // 
            this.controlContainerItem20.AllowItemResize = false;
            this.controlContainerItem20.Control = this.cmbParity;
            this.controlContainerItem20.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem20.Name = "controlContainerItem20";
            // 
            // itemContainerSerialStopBits
            // 
            // 
            // 
            // 
            this.itemContainerSerialStopBits.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainerSerialStopBits.Name = "itemContainerSerialStopBits";
            this.itemContainerSerialStopBits.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.controlContainerItem22,
            this.controlContainerItem29});
            // 
            // controlContainerItem22
            // 
            this.controlContainerItem22.AllowItemResize = false;
            this.controlContainerItem22.Control = this.labelX9;
            this.controlContainerItem22.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem22.Name = "controlContainerItem22";
            // 
            // controlContainerItem29
            // 
            this.controlContainerItem29.AllowItemResize = false;
            this.controlContainerItem29.Control = this.cmbStopBits;
            this.controlContainerItem29.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem29.Name = "controlContainerItem29";
            // 
            // itemContainerSerialTimeout
            // 
            // 
            // 
            // 
            this.itemContainerSerialTimeout.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainerSerialTimeout.Name = "itemContainerSerialTimeout";
            this.itemContainerSerialTimeout.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.controlContainerItem21,
            this.controlContainerItem25,
            this.controlContainerItem26});
            // 
            // controlContainerItem21
            // 
            this.controlContainerItem21.AllowItemResize = false;
            this.controlContainerItem21.Control = this.labelX12;
            this.controlContainerItem21.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem21.Name = "controlContainerItem21";
            // 
            // controlContainerItem25
            // 
            this.controlContainerItem25.AllowItemResize = false;
            this.controlContainerItem25.Control = this.nudSerialTimeout;
            this.controlContainerItem25.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem25.Name = "controlContainerItem25";
            // 
            // controlContainerItem26
            // 
            this.controlContainerItem26.AllowItemResize = false;
            this.controlContainerItem26.Control = this.labelX15;
            this.controlContainerItem26.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem26.Name = "controlContainerItem26";
            // 
            // itemContainerSerialRetry
            // 
            // 
            // 
            // 
            this.itemContainerSerialRetry.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainerSerialRetry.Name = "itemContainerSerialRetry";
            this.itemContainerSerialRetry.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.controlContainerItmSerialRetry1,
            this.controlContainerItmSerialRetry2});
            // 
            // controlContainerItmSerialRetry1
            // 
            this.controlContainerItmSerialRetry1.AllowItemResize = false;
            this.controlContainerItmSerialRetry1.Control = this.lblSerialRetry;
            this.controlContainerItmSerialRetry1.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItmSerialRetry1.Name = "controlContainerItmSerialRetry1";
            // 
            // controlContainerItmSerialRetry2
            // 
            this.controlContainerItmSerialRetry2.AllowItemResize = false;
            this.controlContainerItmSerialRetry2.Control = this.nudSerialRetry;
            this.controlContainerItmSerialRetry2.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItmSerialRetry2.Name = "controlContainerItmSerialRetry2";
            // 
            // itemContainerSerialAutoDetect
            // 
            // 
            // 
            // 
            this.itemContainerSerialAutoDetect.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainerSerialAutoDetect.MinimumSize = new System.Drawing.Size(0, 50);
            this.itemContainerSerialAutoDetect.Name = "itemContainerSerialAutoDetect";
            this.itemContainerSerialAutoDetect.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.controlContainerItem33,
            this.controlContainerItem34});
            // 
            // controlContainerItem33
            // 
            this.controlContainerItem33.AllowItemResize = false;
            this.controlContainerItem33.Control = this.labelX16;
            this.controlContainerItem33.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem33.Name = "controlContainerItem33";
            // 
            // controlContainerItem34
            // 
            this.controlContainerItem34.AllowItemResize = false;
            this.controlContainerItem34.Control = this.btnAutomaticDetection;
            this.controlContainerItem34.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem34.Name = "controlContainerItem34";
            // 
            // labelItem3
            // 
            this.labelItem3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.labelItem3.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem3.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelItem3.Name = "labelItem3";
            this.labelItem3.PaddingBottom = 1;
            this.labelItem3.PaddingLeft = 1;
            this.labelItem3.PaddingRight = 1;
            this.labelItem3.PaddingTop = 1;
            this.labelItem3.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.labelItem3.Tag = "TXT=PLC_NETWORK_SETTING_0;";
            this.labelItem3.Text = "Comuputer Link Communication";
            // 
            // itemContainerSerialLinkCom
            // 
            // 
            // 
            // 
            this.itemContainerSerialLinkCom.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainerSerialLinkCom.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainerSerialLinkCom.Name = "itemContainerSerialLinkCom";
            this.itemContainerSerialLinkCom.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer15,
            this.itemContainer8});
            // 
            // itemContainer15
            // 
            // 
            // 
            // 
            this.itemContainer15.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer15.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainer15.Name = "itemContainer15";
            this.itemContainer15.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.radioOneToOne});
            // 
            // radioOneToOne
            // 
            this.radioOneToOne.BeginGroup = true;
            this.radioOneToOne.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.radioOneToOne.Name = "radioOneToOne";
            this.radioOneToOne.Tag = "TXT=1:1_0;";
            this.radioOneToOne.Text = "1:1";
            this.radioOneToOne.CheckedChanged += new DevComponents.DotNetBar.CheckBoxChangeEventHandler(this.radioOneToOne_CheckedChanged);
            // 
            // itemContainer8
            // 
            // 
            // 
            // 
            this.itemContainer8.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer8.MinimumSize = new System.Drawing.Size(200, 0);
            this.itemContainer8.Name = "itemContainer8";
            this.itemContainer8.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.radioOneToN,
            this.lblDeviceNumber,
            this.controlContainerItem28});
            // 
            // radioOneToN
            // 
            this.radioOneToN.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.radioOneToN.Name = "radioOneToN";
            this.radioOneToN.Tag = "TXT=1:N_0;";
            this.radioOneToN.Text = "1:N";
            this.radioOneToN.CheckedChanged += new DevComponents.DotNetBar.CheckBoxChangeEventHandler(this.radioOneToN_CheckedChanged);
            // 
            // lblDeviceNumber
            // 
            this.lblDeviceNumber.Name = "lblDeviceNumber";
            this.lblDeviceNumber.PaddingLeft = 10;
            this.lblDeviceNumber.Tag = "TXT=DEVICE_NO_0;";
            this.lblDeviceNumber.Text = "Network Number:";
            // 
            // controlContainerItem28
            // 
            this.controlContainerItem28.AllowItemResize = false;
            this.controlContainerItem28.Control = this.nudDeviceNumber;
            this.controlContainerItem28.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem28.Name = "controlContainerItem28";
            // 
            // lblAdvancedSettings
            // 
            this.lblAdvancedSettings.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.lblAdvancedSettings.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.lblAdvancedSettings.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.lblAdvancedSettings.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAdvancedSettings.Name = "lblAdvancedSettings";
            this.lblAdvancedSettings.PaddingBottom = 1;
            this.lblAdvancedSettings.PaddingLeft = 1;
            this.lblAdvancedSettings.PaddingRight = 1;
            this.lblAdvancedSettings.PaddingTop = 1;
            this.lblAdvancedSettings.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.lblAdvancedSettings.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem7});
            this.lblAdvancedSettings.Tag = "TXT=DOWNLOAD_SETTINGS_LABEL_ON_COMMUNICATION_SETTING_DIALOG;";
            this.lblAdvancedSettings.Text = "Download Settings";
            // 
            // labelItem7
            // 
            this.labelItem7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.labelItem7.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem7.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem7.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelItem7.Name = "labelItem7";
            this.labelItem7.PaddingBottom = 1;
            this.labelItem7.PaddingLeft = 1;
            this.labelItem7.PaddingRight = 1;
            this.labelItem7.PaddingTop = 1;
            this.labelItem7.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.labelItem7.Tag = "TXT=DOWNLOAD_SETTINGS_LABEL_ON_COMMUNICATION_SETTING_DIALOG;";
            this.labelItem7.Text = "Download Settings";
            // 
            // itemContainerSerialDownloadSet
            // 
            // 
            // 
            // 
            this.itemContainerSerialDownloadSet.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainerSerialDownloadSet.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainerSerialDownloadSet.Name = "itemContainerSerialDownloadSet";
            this.itemContainerSerialDownloadSet.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itemContainer17,
            this.itemContainer20});
            // 
            // itemContainer17
            // 
            // 
            // 
            // 
            this.itemContainer17.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer17.Name = "itemContainer17";
            this.itemContainer17.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.lblMaxDataSize,
            this.controlContainerItem11,
            this.lblMaxDataSizeUnit});
            // 
            // lblMaxDataSize
            // 
            this.lblMaxDataSize.Height = 20;
            this.lblMaxDataSize.Name = "lblMaxDataSize";
            this.lblMaxDataSize.Stretch = true;
            this.lblMaxDataSize.Tag = "TXT=THE_MAXIMUM_DATA_SIZE_0;";
            this.lblMaxDataSize.Text = "The maximum data size:";
            this.lblMaxDataSize.Width = 190;
            // 
            // controlContainerItem11
            // 
            this.controlContainerItem11.AllowItemResize = false;
            this.controlContainerItem11.Control = this.nudMaxDataSize;
            this.controlContainerItem11.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem11.Name = "controlContainerItem11";
            // 
            // lblMaxDataSizeUnit
            // 
            this.lblMaxDataSizeUnit.Name = "lblMaxDataSizeUnit";
            this.lblMaxDataSizeUnit.Tag = "TXT=X_64_BYTES_0;";
            this.lblMaxDataSizeUnit.Text = "x 64 bytes";
            // 
            // itemContainer20
            // 
            // 
            // 
            // 
            this.itemContainer20.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainer20.MinimumSize = new System.Drawing.Size(200, 0);
            this.itemContainer20.Name = "itemContainer20";
            this.itemContainer20.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.lblTimeDelayBetweenPackets,
            this.controlContainerItem27,
            this.lblTimeDelayUnit});
            // 
            // lblTimeDelayBetweenPackets
            // 
            this.lblTimeDelayBetweenPackets.Height = 20;
            this.lblTimeDelayBetweenPackets.Name = "lblTimeDelayBetweenPackets";
            this.lblTimeDelayBetweenPackets.Tag = "TXT=TIME_DELAY_BETWEEN_PACKETS_0;";
            this.lblTimeDelayBetweenPackets.Text = "Time delay between Packets:";
            this.lblTimeDelayBetweenPackets.Width = 190;
            // 
            // controlContainerItem27
            // 
            this.controlContainerItem27.AllowItemResize = false;
            this.controlContainerItem27.Control = this.nudTimeDelayBetweenPackets;
            this.controlContainerItem27.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem27.Name = "controlContainerItem27";
            // 
            // lblTimeDelayUnit
            // 
            this.lblTimeDelayUnit.Name = "lblTimeDelayUnit";
            this.lblTimeDelayUnit.Stretch = true;
            this.lblTimeDelayUnit.Tag = "TXT=MS_1;";
            this.lblTimeDelayUnit.Text = "msec";
            // 
            // labelControlContainerItem
            // 
            this.labelControlContainerItem.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.labelControlContainerItem.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelControlContainerItem.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelControlContainerItem.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControlContainerItem.Name = "labelControlContainerItem";
            this.labelControlContainerItem.PaddingBottom = 1;
            this.labelControlContainerItem.PaddingLeft = 1;
            this.labelControlContainerItem.PaddingRight = 1;
            this.labelControlContainerItem.PaddingTop = 1;
            this.labelControlContainerItem.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.labelControlContainerItem.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem9});
            this.labelControlContainerItem.Tag = "TXT=SERIAL_COM_OPTION;";
            this.labelControlContainerItem.Text = "Communication Option";
            // 
            // labelItem9
            // 
            this.labelItem9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.labelItem9.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem9.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem9.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelItem9.Name = "labelItem9";
            this.labelItem9.PaddingBottom = 1;
            this.labelItem9.PaddingLeft = 1;
            this.labelItem9.PaddingRight = 1;
            this.labelItem9.PaddingTop = 1;
            this.labelItem9.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.labelItem9.Tag = "TXT=DOWNLOAD_SETTINGS_LABEL_ON_COMMUNICATION_SETTING_DIALOG;";
            this.labelItem9.Text = "Download Settings";
            // 
            // itemContainerSerialComOption
            // 
            // 
            // 
            // 
            this.itemContainerSerialComOption.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemContainerSerialComOption.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemContainerSerialComOption.Name = "itemContainerSerialComOption";
            // 
            // tabSerial
            // 
            this.tabSerial.AttachedControl = this.tabControlPanelEthernet;
            this.tabSerial.Name = "tabSerial";
            this.tabSerial.Text = "Serial";
            // 
            // tabControlPanelUSB
            // 
            this.tabControlPanelUSB.Controls.Add(this.itemPanelUSB);
            this.tabControlPanelUSB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanelUSB.Location = new System.Drawing.Point(0, 26);
            this.tabControlPanelUSB.Name = "tabControlPanelUSB";
            this.tabControlPanelUSB.Padding = new System.Windows.Forms.Padding(1);
            this.tabControlPanelUSB.Size = new System.Drawing.Size(557, 488);
            this.tabControlPanelUSB.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(142)))), ((int)(((byte)(179)))), ((int)(((byte)(231)))));
            this.tabControlPanelUSB.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(237)))), ((int)(((byte)(254)))));
            this.tabControlPanelUSB.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanelUSB.Style.BorderColor.Color = System.Drawing.Color.FromArgb(((int)(((byte)(59)))), ((int)(((byte)(97)))), ((int)(((byte)(156)))));
            this.tabControlPanelUSB.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
            | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanelUSB.Style.GradientAngle = 90;
            this.tabControlPanelUSB.TabIndex = 3;
            this.tabControlPanelUSB.TabItem = this.tabUSB;
            // 
            // itemPanelUSB
            // 
            this.itemPanelUSB.AutoScroll = true;
            // 
            // 
            // 
            this.itemPanelUSB.BackgroundStyle.BackColor = System.Drawing.Color.White;
            this.itemPanelUSB.BackgroundStyle.BorderBottomWidth = 1;
            this.itemPanelUSB.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.itemPanelUSB.BackgroundStyle.BorderLeftWidth = 1;
            this.itemPanelUSB.BackgroundStyle.BorderRightWidth = 1;
            this.itemPanelUSB.BackgroundStyle.BorderTopWidth = 1;
            this.itemPanelUSB.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.itemPanelUSB.BackgroundStyle.PaddingBottom = 1;
            this.itemPanelUSB.BackgroundStyle.PaddingLeft = 1;
            this.itemPanelUSB.BackgroundStyle.PaddingRight = 1;
            this.itemPanelUSB.BackgroundStyle.PaddingTop = 1;
            this.itemPanelUSB.ContainerControlProcessDialogKey = true;
            this.itemPanelUSB.Controls.Add(this.lblUSBTimeout);
            this.itemPanelUSB.Controls.Add(this.nudUSBTimeOut);
            this.itemPanelUSB.Controls.Add(this.lblUSBTimeoutUnit);
            this.itemPanelUSB.Controls.Add(this.lblUSBRetry);
            this.itemPanelUSB.Controls.Add(this.nudUSBRetry);
            this.itemPanelUSB.Controls.Add(this.nudUSBDeviceNumber);
            this.itemPanelUSB.Controls.Add(this.lblUSBPacketDataSize);
            this.itemPanelUSB.Controls.Add(this.nudUSBPacketSize);
            this.itemPanelUSB.Controls.Add(this.lblUSBPacketDataSizeUnit);
            this.itemPanelUSB.Controls.Add(this.lblUSBPacketDelay);
            this.itemPanelUSB.Controls.Add(this.nudUSBPacketDelay);
            this.itemPanelUSB.Controls.Add(this.lblUSBPacketDelayUnit);
            this.itemPanelUSB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.itemPanelUSB.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.itemPanelUSB.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.lblUSBPortSetting,
            this.containerUSBTimeout,
            this.containerUSBRetry,
            this.lblUSBNetworkSetting,
            this.containerUSBNetworkSetting,
            this.lblUSBAdvancedSettings,
            this.containerUSBPacketSize,
            this.containerUSBPacketDelay});
            this.itemPanelUSB.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itemPanelUSB.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.itemPanelUSB.Location = new System.Drawing.Point(1, 1);
            this.itemPanelUSB.Name = "itemPanelUSB";
            this.itemPanelUSB.Size = new System.Drawing.Size(555, 486);
            this.itemPanelUSB.TabIndex = 6;
            this.itemPanelUSB.Text = "itemPanel3";
            // 
            // lblUSBTimeout
            // 
            this.lblUSBTimeout.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.lblUSBTimeout.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblUSBTimeout.Location = new System.Drawing.Point(3, 22);
            this.lblUSBTimeout.Name = "lblUSBTimeout";
            this.lblUSBTimeout.Size = new System.Drawing.Size(110, 21);
            this.lblUSBTimeout.TabIndex = 7;
            this.lblUSBTimeout.Tag = "TXT=TIMEOUT_1;";
            this.lblUSBTimeout.Text = "Timeout:";
            // 
            // nudUSBTimeOut
            // 
            // 
            // 
            // 
            this.nudUSBTimeOut.BackgroundStyle.Class = "DateTimeInputBackground";
            this.nudUSBTimeOut.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.nudUSBTimeOut.InputHorizontalAlignment = DevComponents.Editors.eHorizontalAlignment.Left;
            this.nudUSBTimeOut.Location = new System.Drawing.Point(118, 22);
            this.nudUSBTimeOut.MaxValue = 65536;
            this.nudUSBTimeOut.MinValue = 1000;
            this.nudUSBTimeOut.Name = "nudUSBTimeOut";
            this.nudUSBTimeOut.ShowUpDown = true;
            this.nudUSBTimeOut.Size = new System.Drawing.Size(90, 21);
            this.nudUSBTimeOut.TabIndex = 8;
            this.nudUSBTimeOut.Value = 1500;
            this.nudUSBTimeOut.KeyDown += new System.Windows.Forms.KeyEventHandler(this.NumericUpDown_KeyDown);
            // 
            // lblUSBTimeoutUnit
            // 
            this.lblUSBTimeoutUnit.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.lblUSBTimeoutUnit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblUSBTimeoutUnit.Location = new System.Drawing.Point(213, 22);
            this.lblUSBTimeoutUnit.Name = "lblUSBTimeoutUnit";
            this.lblUSBTimeoutUnit.Size = new System.Drawing.Size(134, 21);
            this.lblUSBTimeoutUnit.TabIndex = 9;
            this.lblUSBTimeoutUnit.Tag = "TXT=MS_1;";
            this.lblUSBTimeoutUnit.Text = "msec";
            // 
            // lblUSBRetry
            // 
            this.lblUSBRetry.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.lblUSBRetry.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblUSBRetry.Location = new System.Drawing.Point(3, 46);
            this.lblUSBRetry.Name = "lblUSBRetry";
            this.lblUSBRetry.Size = new System.Drawing.Size(110, 21);
            this.lblUSBRetry.TabIndex = 10;
            this.lblUSBRetry.Tag = "TXT=RETRY;";
            this.lblUSBRetry.Text = "Retry:";
            // 
            // nudUSBRetry
            // 
            // 
            // 
            // 
            this.nudUSBRetry.BackgroundStyle.Class = "DateTimeInputBackground";
            this.nudUSBRetry.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.nudUSBRetry.InputHorizontalAlignment = DevComponents.Editors.eHorizontalAlignment.Left;
            this.nudUSBRetry.Location = new System.Drawing.Point(118, 46);
            this.nudUSBRetry.MaxValue = 3;
            this.nudUSBRetry.MinValue = 1;
            this.nudUSBRetry.Name = "nudUSBRetry";
            this.nudUSBRetry.ShowUpDown = true;
            this.nudUSBRetry.Size = new System.Drawing.Size(90, 21);
            this.nudUSBRetry.TabIndex = 11;
            this.nudUSBRetry.Value = 1;
            // 
            // nudUSBDeviceNumber
            // 
            this.nudUSBDeviceNumber.AllowEmptyState = false;
            // 
            // 
            // 
            this.nudUSBDeviceNumber.BackgroundStyle.Class = "DateTimeInputBackground";
            this.nudUSBDeviceNumber.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.nudUSBDeviceNumber.InputHorizontalAlignment = DevComponents.Editors.eHorizontalAlignment.Left;
            this.nudUSBDeviceNumber.Location = new System.Drawing.Point(152, 112);
            this.nudUSBDeviceNumber.MaxValue = 247;
            this.nudUSBDeviceNumber.MinValue = 0;
            this.nudUSBDeviceNumber.Name = "nudUSBDeviceNumber";
            this.nudUSBDeviceNumber.ShowUpDown = true;
            this.nudUSBDeviceNumber.Size = new System.Drawing.Size(59, 21);
            this.nudUSBDeviceNumber.TabIndex = 12;
            // 
            // lblUSBPacketDataSize
            // 
            this.lblUSBPacketDataSize.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.lblUSBPacketDataSize.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblUSBPacketDataSize.Location = new System.Drawing.Point(3, 156);
            this.lblUSBPacketDataSize.Name = "lblUSBPacketDataSize";
            this.lblUSBPacketDataSize.Size = new System.Drawing.Size(190, 21);
            this.lblUSBPacketDataSize.TabIndex = 13;
            this.lblUSBPacketDataSize.Tag = "TXT=THE_MAXIMUM_DATA_SIZE_0;";
            this.lblUSBPacketDataSize.Text = "The maximum data size:";
            // 
            // nudUSBPacketSize
            // 
            // 
            // 
            // 
            this.nudUSBPacketSize.BackgroundStyle.Class = "DateTimeInputBackground";
            this.nudUSBPacketSize.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.nudUSBPacketSize.InputHorizontalAlignment = DevComponents.Editors.eHorizontalAlignment.Left;
            this.nudUSBPacketSize.Location = new System.Drawing.Point(198, 156);
            this.nudUSBPacketSize.MaxValue = 65536;
            this.nudUSBPacketSize.MinValue = 0;
            this.nudUSBPacketSize.Name = "nudUSBPacketSize";
            this.nudUSBPacketSize.ShowUpDown = true;
            this.nudUSBPacketSize.Size = new System.Drawing.Size(80, 21);
            this.nudUSBPacketSize.TabIndex = 14;
            this.nudUSBPacketSize.Value = 8;
            this.nudUSBPacketSize.KeyDown += new System.Windows.Forms.KeyEventHandler(this.NumericUpDown_KeyDown);
            // 
            // lblUSBPacketDataSizeUnit
            // 
            this.lblUSBPacketDataSizeUnit.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.lblUSBPacketDataSizeUnit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblUSBPacketDataSizeUnit.Location = new System.Drawing.Point(283, 156);
            this.lblUSBPacketDataSizeUnit.Name = "lblUSBPacketDataSizeUnit";
            this.lblUSBPacketDataSizeUnit.Size = new System.Drawing.Size(65, 21);
            this.lblUSBPacketDataSizeUnit.TabIndex = 15;
            this.lblUSBPacketDataSizeUnit.Tag = "TXT=X_64_BYTES_0;";
            this.lblUSBPacketDataSizeUnit.Text = "x 64 bytes";
            // 
            // lblUSBPacketDelay
            // 
            this.lblUSBPacketDelay.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.lblUSBPacketDelay.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblUSBPacketDelay.Location = new System.Drawing.Point(3, 180);
            this.lblUSBPacketDelay.Name = "lblUSBPacketDelay";
            this.lblUSBPacketDelay.Size = new System.Drawing.Size(190, 21);
            this.lblUSBPacketDelay.TabIndex = 16;
            this.lblUSBPacketDelay.Tag = "TXT=TIME_DELAY_BETWEEN_PACKETS_0;";
            this.lblUSBPacketDelay.Text = "Time delay between packets:";
            // 
            // nudUSBPacketDelay
            // 
            // 
            // 
            // 
            this.nudUSBPacketDelay.BackgroundStyle.Class = "DateTimeInputBackground";
            this.nudUSBPacketDelay.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.nudUSBPacketDelay.InputHorizontalAlignment = DevComponents.Editors.eHorizontalAlignment.Left;
            this.nudUSBPacketDelay.Location = new System.Drawing.Point(198, 180);
            this.nudUSBPacketDelay.MaxValue = 65536;
            this.nudUSBPacketDelay.MinValue = 0;
            this.nudUSBPacketDelay.Name = "nudUSBPacketDelay";
            this.nudUSBPacketDelay.ShowUpDown = true;
            this.nudUSBPacketDelay.Size = new System.Drawing.Size(80, 21);
            this.nudUSBPacketDelay.TabIndex = 17;
            this.nudUSBPacketDelay.Value = 10;
            this.nudUSBPacketDelay.KeyDown += new System.Windows.Forms.KeyEventHandler(this.NumericUpDown_KeyDown);
            // 
            // lblUSBPacketDelayUnit
            // 
            this.lblUSBPacketDelayUnit.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.lblUSBPacketDelayUnit.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblUSBPacketDelayUnit.Location = new System.Drawing.Point(283, 180);
            this.lblUSBPacketDelayUnit.Name = "lblUSBPacketDelayUnit";
            this.lblUSBPacketDelayUnit.Size = new System.Drawing.Size(35, 21);
            this.lblUSBPacketDelayUnit.TabIndex = 18;
            this.lblUSBPacketDelayUnit.Tag = "TXT=MS_1;";
            this.lblUSBPacketDelayUnit.Text = "msec";
            // 
            // lblUSBPortSetting
            // 
            this.lblUSBPortSetting.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.lblUSBPortSetting.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.lblUSBPortSetting.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.lblUSBPortSetting.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUSBPortSetting.Name = "lblUSBPortSetting";
            this.lblUSBPortSetting.PaddingBottom = 1;
            this.lblUSBPortSetting.PaddingLeft = 1;
            this.lblUSBPortSetting.PaddingRight = 1;
            this.lblUSBPortSetting.PaddingTop = 1;
            this.lblUSBPortSetting.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.lblUSBPortSetting.Tag = "TXT=USB_PORT_SETTINGS_0;";
            this.lblUSBPortSetting.Text = "USB Port Settings";
            // 
            // containerUSBTimeout
            // 
            // 
            // 
            // 
            this.containerUSBTimeout.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.containerUSBTimeout.Name = "containerUSBTimeout";
            this.containerUSBTimeout.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.controlContainerItem41,
            this.controlContainerItem42,
            this.controlContainerItem43});
            // 
            // controlContainerItem41
            // 
            this.controlContainerItem41.AllowItemResize = false;
            this.controlContainerItem41.Control = this.lblUSBTimeout;
            this.controlContainerItem41.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem41.Name = "controlContainerItem41";
            // 
            // controlContainerItem42
            // 
            this.controlContainerItem42.AllowItemResize = false;
            this.controlContainerItem42.Control = this.nudUSBTimeOut;
            this.controlContainerItem42.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem42.Name = "controlContainerItem42";
            // 
            // controlContainerItem43
            // 
            this.controlContainerItem43.AllowItemResize = false;
            this.controlContainerItem43.Control = this.lblUSBTimeoutUnit;
            this.controlContainerItem43.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem43.Name = "controlContainerItem43";
            // 
            // containerUSBRetry
            // 
            // 
            // 
            // 
            this.containerUSBRetry.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.containerUSBRetry.Name = "containerUSBRetry";
            this.containerUSBRetry.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.controlContainerUSBRetry1,
            this.controlContainerUSBRetry2});
            // 
            // controlContainerUSBRetry1
            // 
            this.controlContainerUSBRetry1.AllowItemResize = false;
            this.controlContainerUSBRetry1.Control = this.lblUSBRetry;
            this.controlContainerUSBRetry1.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerUSBRetry1.Name = "controlContainerUSBRetry1";
            // 
            // controlContainerUSBRetry2
            // 
            this.controlContainerUSBRetry2.AllowItemResize = false;
            this.controlContainerUSBRetry2.Control = this.nudUSBRetry;
            this.controlContainerUSBRetry2.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerUSBRetry2.Name = "controlContainerUSBRetry2";
            // 
            // lblUSBNetworkSetting
            // 
            this.lblUSBNetworkSetting.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.lblUSBNetworkSetting.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.lblUSBNetworkSetting.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.lblUSBNetworkSetting.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUSBNetworkSetting.Name = "lblUSBNetworkSetting";
            this.lblUSBNetworkSetting.PaddingBottom = 1;
            this.lblUSBNetworkSetting.PaddingLeft = 1;
            this.lblUSBNetworkSetting.PaddingRight = 1;
            this.lblUSBNetworkSetting.PaddingTop = 1;
            this.lblUSBNetworkSetting.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.lblUSBNetworkSetting.Tag = "TXT=PLC_NETWORK_SETTING_0;";
            this.lblUSBNetworkSetting.Text = "PLC Network Setting";
            // 
            // containerUSBNetworkSetting
            // 
            // 
            // 
            // 
            this.containerUSBNetworkSetting.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.containerUSBNetworkSetting.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.containerUSBNetworkSetting.Name = "containerUSBNetworkSetting";
            this.containerUSBNetworkSetting.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.containerUSB1to1,
            this.containerUSB1toN});
            // 
            // containerUSB1to1
            // 
            // 
            // 
            // 
            this.containerUSB1to1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.containerUSB1to1.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.containerUSB1to1.MultiLine = true;
            this.containerUSB1to1.Name = "containerUSB1to1";
            this.containerUSB1to1.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.rdbUSBOneToOne});
            // 
            // rdbUSBOneToOne
            // 
            this.rdbUSBOneToOne.BeginGroup = true;
            this.rdbUSBOneToOne.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdbUSBOneToOne.Name = "rdbUSBOneToOne";
            this.rdbUSBOneToOne.Tag = "TXT=1:1_0;";
            this.rdbUSBOneToOne.Text = "1:1";
            this.rdbUSBOneToOne.CheckedChanged += new DevComponents.DotNetBar.CheckBoxChangeEventHandler(this.rdbUSBOneToOne_CheckedChanged);
            // 
            // containerUSB1toN
            // 
            // 
            // 
            // 
            this.containerUSB1toN.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.containerUSB1toN.Name = "containerUSB1toN";
            this.containerUSB1toN.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.rdbUSBOneToN,
            this.lblUSBNetworkNo,
            this.controlContainerItem44});
            // 
            // rdbUSBOneToN
            // 
            this.rdbUSBOneToN.CheckBoxStyle = DevComponents.DotNetBar.eCheckBoxStyle.RadioButton;
            this.rdbUSBOneToN.Name = "rdbUSBOneToN";
            this.rdbUSBOneToN.Tag = "TXT=1:N_0;";
            this.rdbUSBOneToN.Text = "1:N";
            this.rdbUSBOneToN.CheckedChanged += new DevComponents.DotNetBar.CheckBoxChangeEventHandler(this.rdbUSBOneToN_CheckedChanged);
            // 
            // lblUSBNetworkNo
            // 
            this.lblUSBNetworkNo.Name = "lblUSBNetworkNo";
            this.lblUSBNetworkNo.PaddingLeft = 10;
            this.lblUSBNetworkNo.Tag = "TXT=DEVICE_NO_0;";
            this.lblUSBNetworkNo.Text = "Network Number:";
            // 
            // controlContainerItem44
            // 
            this.controlContainerItem44.AllowItemResize = false;
            this.controlContainerItem44.Control = this.nudUSBDeviceNumber;
            this.controlContainerItem44.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem44.Name = "controlContainerItem44";
            this.controlContainerItem44.Text = "controlContainerItem10";
            // 
            // lblUSBAdvancedSettings
            // 
            this.lblUSBAdvancedSettings.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.lblUSBAdvancedSettings.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.lblUSBAdvancedSettings.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.lblUSBAdvancedSettings.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUSBAdvancedSettings.Name = "lblUSBAdvancedSettings";
            this.lblUSBAdvancedSettings.PaddingBottom = 1;
            this.lblUSBAdvancedSettings.PaddingLeft = 1;
            this.lblUSBAdvancedSettings.PaddingRight = 1;
            this.lblUSBAdvancedSettings.PaddingTop = 1;
            this.lblUSBAdvancedSettings.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.lblUSBAdvancedSettings.Tag = "TXT=DOWNLOAD_SETTINGS_LABEL_ON_COMMUNICATION_SETTING_DIALOG;";
            this.lblUSBAdvancedSettings.Text = "Download Settings";
            // 
            // containerUSBPacketSize
            // 
            // 
            // 
            // 
            this.containerUSBPacketSize.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.containerUSBPacketSize.Name = "containerUSBPacketSize";
            this.containerUSBPacketSize.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.controlContainerItem45,
            this.controlContainerItem46,
            this.controlContainerItem47});
            // 
            // controlContainerItem45
            // 
            this.controlContainerItem45.AllowItemResize = false;
            this.controlContainerItem45.Control = this.lblUSBPacketDataSize;
            this.controlContainerItem45.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem45.Name = "controlContainerItem45";
            // 
            // controlContainerItem46
            // 
            this.controlContainerItem46.AllowItemResize = false;
            this.controlContainerItem46.Control = this.nudUSBPacketSize;
            this.controlContainerItem46.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem46.Name = "controlContainerItem46";
            // 
            // controlContainerItem47
            // 
            this.controlContainerItem47.AllowItemResize = false;
            this.controlContainerItem47.Control = this.lblUSBPacketDataSizeUnit;
            this.controlContainerItem47.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem47.Name = "controlContainerItem47";
            // 
            // containerUSBPacketDelay
            // 
            // 
            // 
            // 
            this.containerUSBPacketDelay.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.containerUSBPacketDelay.Name = "containerUSBPacketDelay";
            this.containerUSBPacketDelay.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.controlContainerItem48,
            this.controlContainerItem49,
            this.controlContainerItem50});
            // 
            // controlContainerItem48
            // 
            this.controlContainerItem48.AllowItemResize = false;
            this.controlContainerItem48.Control = this.lblUSBPacketDelay;
            this.controlContainerItem48.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem48.Name = "controlContainerItem48";
            // 
            // controlContainerItem49
            // 
            this.controlContainerItem49.AllowItemResize = false;
            this.controlContainerItem49.Control = this.nudUSBPacketDelay;
            this.controlContainerItem49.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem49.Name = "controlContainerItem49";
            // 
            // controlContainerItem50
            // 
            this.controlContainerItem50.AllowItemResize = false;
            this.controlContainerItem50.Control = this.lblUSBPacketDelayUnit;
            this.controlContainerItem50.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem50.Name = "controlContainerItem50";
            // 
            // tabUSB
            // 
            this.tabUSB.AttachedControl = this.tabControlPanelUSB;
            this.tabUSB.Name = "tabUSB";
            this.tabUSB.Text = "USB";
            // 
            // btnDefault
            // 
            this.btnDefault.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDefault.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnDefault.Location = new System.Drawing.Point(18, 610);
            this.btnDefault.Name = "btnDefault";
            this.btnDefault.Size = new System.Drawing.Size(92, 23);
            this.btnDefault.TabIndex = 20;
            this.btnDefault.Tag = "TXT=DEFAULT_1;";
            this.btnDefault.Text = "&Default";
            this.btnDefault.ThemeAware = true;
            this.btnDefault.Click += new System.EventHandler(this.btnDefault_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(628, 610);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 23);
            this.btnCancel.TabIndex = 22;
            this.btnCancel.Tag = "TXT=CANCEL_0;";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.ThemeAware = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(542, 610);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(80, 23);
            this.btnOK.TabIndex = 21;
            this.btnOK.Tag = "TXT=CONNECT_0;";
            this.btnOK.Text = "Connect";
            this.btnOK.ThemeAware = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // machineTypes
            // 
            // 
            // 
            // 
            this.machineTypes.BackgroundStyle.BackColor = System.Drawing.Color.White;
            this.machineTypes.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.machineTypes.BackgroundStyle.BorderBottomWidth = 1;
            this.machineTypes.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.machineTypes.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.machineTypes.BackgroundStyle.BorderLeftWidth = 1;
            this.machineTypes.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.machineTypes.BackgroundStyle.BorderRightWidth = 1;
            this.machineTypes.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.machineTypes.BackgroundStyle.BorderTopWidth = 1;
            this.machineTypes.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.machineTypes.BackgroundStyle.PaddingBottom = 1;
            this.machineTypes.BackgroundStyle.PaddingLeft = 1;
            this.machineTypes.BackgroundStyle.PaddingRight = 1;
            this.machineTypes.BackgroundStyle.PaddingTop = 1;
            this.machineTypes.ContainerControlProcessDialogKey = true;
            this.machineTypes.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.machineTypes.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.labelItem6,
            this.btnPLC,
            this.btnHMI});
            this.machineTypes.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.machineTypes.LicenseKey = "F962CEC7-CD8F-4911-A9E9-CAB39962FC1F";
            this.machineTypes.Location = new System.Drawing.Point(12, 7);
            this.machineTypes.Name = "machineTypes";
            this.machineTypes.Size = new System.Drawing.Size(702, 70);
            this.machineTypes.TabIndex = 1;
            this.machineTypes.Text = "Customize";
            // 
            // labelItem6
            // 
            this.labelItem6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.labelItem6.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.labelItem6.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.labelItem6.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelItem6.Name = "labelItem6";
            this.labelItem6.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.labelItem6.Tag = "TXT=CONNECTION_TARGET_0;";
            this.labelItem6.Text = "Target Device";
            // 
            // btnPLC
            // 
            this.btnPLC.Checked = true;
            this.btnPLC.ImagePaddingHorizontal = 6;
            this.btnPLC.Name = "btnPLC";
            this.btnPLC.OptionGroup = "machines";
            this.btnPLC.Tag = "TXT=CONNECTION_TARGET_PLC";
            this.btnPLC.Text = "PLC";
            this.btnPLC.Click += new System.EventHandler(this.btnPLC_Click);
            // 
            // btnHMI
            // 
            this.btnHMI.Name = "btnHMI";
            this.btnHMI.OptionGroup = "machines";
            this.btnHMI.Tag = "TXT=CONNECTION_TARGET_HMI";
            this.btnHMI.Text = "HMI (FT2J-7U, HG2J-7U)";
            this.btnHMI.Click += new System.EventHandler(this.btnLinuxHMI_Click);
            // 
            // buttonX1
            // 
            this.buttonX1.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX1.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonX1.Location = new System.Drawing.Point(246, 418);
            this.buttonX1.Name = "buttonX1";
            this.buttonX1.Size = new System.Drawing.Size(85, 21);
            this.buttonX1.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.controlContainerItem30});
            this.buttonX1.TabIndex = 15;
            this.buttonX1.Tag = "TXT=BROWSE_0;";
            this.buttonX1.Text = "Target L&ist…";
            // 
            // controlContainerItem30
            // 
            this.controlContainerItem30.AllowItemResize = false;
            this.controlContainerItem30.MenuVisibility = DevComponents.DotNetBar.eMenuVisibility.VisibleAlways;
            this.controlContainerItem30.Name = "controlContainerItem30";
            // 
            // buttonX2
            // 
            this.buttonX2.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.buttonX2.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonX2.Location = new System.Drawing.Point(246, 418);
            this.buttonX2.Name = "buttonX2";
            this.buttonX2.Size = new System.Drawing.Size(85, 21);
            this.buttonX2.TabIndex = 15;
            this.buttonX2.Tag = "TXT=BROWSE_0;";
            this.buttonX2.Text = "Target L&ist…";
            // 
            // grpBoxConnTarget
            // 
            this.grpBoxConnTarget.Controls.Add(this.listBoxConnTarget);
            this.grpBoxConnTarget.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.grpBoxConnTarget.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpBoxConnTarget.Location = new System.Drawing.Point(12, 203);
            this.grpBoxConnTarget.Name = "grpBoxConnTarget";
            this.grpBoxConnTarget.Size = new System.Drawing.Size(139, 394);
            this.grpBoxConnTarget.TabIndex = 12;
            this.grpBoxConnTarget.TabStop = false;
            this.grpBoxConnTarget.Tag = "TXT=CONNECTION_TARGET_1;";
            this.grpBoxConnTarget.Text = "Product Series";
            // 
            // listBoxConnTarget
            // 
            this.listBoxConnTarget.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.listBoxConnTarget.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.listBoxConnTarget.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.listBoxConnTarget.FormattingEnabled = true;
            this.listBoxConnTarget.Location = new System.Drawing.Point(6, 20);
            this.listBoxConnTarget.Name = "listBoxConnTarget";
            this.listBoxConnTarget.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.listBoxConnTarget.Size = new System.Drawing.Size(127, 364);
            this.listBoxConnTarget.TabIndex = 0;
            this.listBoxConnTarget.TabStop = false;
            this.listBoxConnTarget.UseTabStops = false;
            // 
            // CommunicationSettingsDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(726, 640);
            this.Controls.Add(this.grpBoxConnTarget);
            this.Controls.Add(this.machineTypes);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnDefault);
            this.Controls.Add(this.tabControlMain);
            this.Controls.Add(this.chartTypes);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CommunicationSettingsDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "TXT=COMMUNICATION_SETTINGS_0;";
            this.Text = "Communication Settings";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.CommunicationSettingsDialog_HelpButtonClicked);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CommunicationSettingsDialog_Closed);
            this.Load += new System.EventHandler(this.CommunicationSettings_Load);
            this.Shown += new System.EventHandler(this.CommunicationSettingsDialog_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CommunicationSettingsDialog_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.CommunicationSettingsDialog_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.tabControlMain)).EndInit();
            this.tabControlMain.ResumeLayout(false);
            this.tabControlPanelSerial.ResumeLayout(false);
            this.itemPanel1.ResumeLayout(false);
            this.itemPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvTargetList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iPAddressListBindingBrowserBindingSource)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudEthernetPortNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudEthernetTimeOut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudEthernetRetry)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudEthernetDeviceNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPacketSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPacketDelay)).EndInit();
            this.tabControlPanelEthernet.ResumeLayout(false);
            this.itemPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudSerialTimeout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSerialRetry)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDeviceNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMaxDataSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTimeDelayBetweenPackets)).EndInit();
            this.tabControlPanelUSB.ResumeLayout(false);
            this.itemPanelUSB.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudUSBTimeOut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudUSBRetry)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudUSBDeviceNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudUSBPacketSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudUSBPacketDelay)).EndInit();
            this.grpBoxConnTarget.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
