/*
 * Finds a PLC on a serial line by trying serial settings one after another until a PLC answers a
 * state request. When the form is shown, and it was not created for a command, the Shown handler
 * walks every combination of COM port, baud rate, data bits, parity and stop bits through
 * ExecuteSearch. ExecuteSearchForPortNum does the same for one named port through
 * ExecuteSearchWithoutCOMport. Each attempt decodes a running counter into settings, shows them in
 * the value labels, opens a connection and asks for the PLC state. The first success is written
 * into GlobalObjects.PLCCommSettings.SerialComm and GlobalFunctions.PLCType. Cancel or closing the
 * form sets isAborted, which both loops check between attempts.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using Communications;
using DataFileManager.Globals.Communication;
using DataFileManager.Globals.Enums;
using DataFileManager.Globals.Functions;
using DataFileManager.Globals.Objects;
using DataFileManager.Globals.ResourceManagement;
using DevComponents.DotNetBar;
using DataFileManager.Globals.Constants;
namespace DataFileManager.PLCCommunicationDetection
{
	public class CommunicationAutoDetection : Form
	{
		/// <summary>
		/// Set by the constructor. With IsFromCommand, the Shown handler starts no search and Load
		/// disables Cancel. With IsSilentMode, Load makes the form fully transparent.
		/// </summary>
		private bool IsFromCommand;
		private bool IsSilentMode;
		/// <summary>
		/// Number of port slots in the full search. It is the innermost, fastest-changing digit of
		/// the combination counter in ExecuteSearch.
		/// </summary>
		private int totalNoOfCOMPort = Constant.MaxCOMPorts;
		/// <summary>
		/// These four counts must match the number of branches in the decoders: eight baud rates,
		/// data bits 7 and 8, parity Even, Odd and None, and stop bits 1 and 2. Their product, 96,
		/// is the number of combinations per port.
		/// </summary>
		private readonly int totalNoOfBaudRate = 8;
		private readonly int totalNoOfDataBits = 2;
		private readonly int totalNoOfParity = 3;
		private readonly int totalNoOfStopBits = 2;
		/// <summary>
		/// Reply timeouts passed to SetSerialSetting: 400 ms at 1200 bps, 200 ms at 2400 bps and
		/// 100 ms at every other rate.
		/// </summary>
		private readonly uint timeoutNormalInMsec = 100u;
		private readonly uint timeout2400bpsInMsec = 200u;
		private readonly uint timeout1200bpsInMsec = 400u;
		private bool m_SeekComPort = true;
		/// <summary>
		/// Attempt counter for ExecuteSearch, which decodes it and then increments it on each call.
		/// The per-port counter below is instead reset at the start of ExecuteSearchForPortNum.
		/// </summary>
		private int totalCombinationTried;
		private int totalCombinationTriedForPortNum;
		private string ComPort = string.Empty;
		private CommunicationSettings[] m_CommData = new CommunicationSettings[Constant.MaxCOMPorts];
		/// <summary>
		/// The combination last decoded by ExecuteSearch. The Shown handler copies these into the
		/// shared settings when an attempt succeeds. parity holds 0 for Even, 1 for Odd and 2 for
		/// None.
		/// </summary>
		private ushort dataBits;
		private ushort parity;
		private ushort stopBits;
		private int baudRate;
		private uint timeOut;
		private bool isAborted;
		/// <summary>
		/// Only the Shown-handler search sets this. ExecuteSearchForPortNum reports its outcome
		/// through its return value instead.
		/// </summary>
		private bool isAutomaticDetectionSucceded;
		private string parityEvenMultilingual;
		private string parityOddMultilingual;
		private string parityNoneMultilingual;
		private Label label1;
		private LabelX lblErrorCaption;
		private LabelX labelX1;
		private LabelX labelX2;
		private LabelX labelX3;
		private LabelX labelX4;
		private LabelX lblPort;
		private LabelX lblStopBits;
		private LabelX lblParity;
		private LabelX lblDataBits;
		private LabelX lblBaudRate;
		private ButtonX btnCancel;
		private StyleManager styleManager1;
		private IContainer components;
		/// <summary>
		/// Tries all 96 setting combinations on the one given port, in the same order as the full
		/// search but without the port digit. The per-port counter is reset first, so the method
		/// can run again. On success it stores the settings, device number 0 and the one-to-one
		/// network in the shared serial settings.
		/// </summary>
		public bool ExecuteSearchForPortNum(string comportNoname)
		{
			bool result = false;
			int baudRate;
			ushort dataBits;
			ushort parity;
			ushort stopBits;
			totalCombinationTriedForPortNum = 0;
			lblPort.Text = comportNoname;
			int combinationCount = totalNoOfDataBits * totalNoOfParity * totalNoOfStopBits * totalNoOfBaudRate;
			int combinationIndex = 0;
			// A cancel stops the loop early, and result then keeps the false of the last attempt.
			while (combinationIndex < combinationCount && !isAborted)
			{
				result = ExecuteSearchWithoutCOMport(combinationIndex, comportNoname, out baudRate, out dataBits, out parity, out stopBits);
				if (result)
				{
					GlobalObjects.PLCCommSettings.SerialComm.COMPort = comportNoname;
					GlobalObjects.PLCCommSettings.SerialComm.BaudRate = baudRate;
					GlobalObjects.PLCCommSettings.SerialComm.DataBits = dataBits;
					GlobalObjects.PLCCommSettings.SerialComm.ParitySelected = (CommunicationSettings.Parity)parity;
					GlobalObjects.PLCCommSettings.SerialComm.StopBits = stopBits;
					GlobalObjects.PLCCommSettings.SerialComm.DeviceNumber = 0;
					GlobalObjects.PLCCommSettings.SerialComm.NetworkSelected = CommunicationSettings.NetWork.OneToOne;
					break;
				}
				// The labels show the combination just tried and failed, including ones skipped
				// for OpenNet. Update and DoEvents repaint them and let a Cancel click through.
				lblBaudRate.Text = baudRate.ToString();
				lblDataBits.Text = dataBits.ToString();
				switch ((CommunicationSettings.Parity)parity)
				{
				case CommunicationSettings.Parity.Even:
					lblParity.Text = parityEvenMultilingual;
					break;
				case CommunicationSettings.Parity.Odd:
					lblParity.Text = parityOddMultilingual;
					break;
				default:
					lblParity.Text = parityNoneMultilingual;
					break;
				}
				lblStopBits.Text = stopBits.ToString();
				base.Update();
				Application.DoEvents();
				combinationIndex++;
			}
			// The form closes on success, failure or abort alike. Close raises FormClosing, which
			// also sets isAborted.
			Close();
			return result;
		}
		/// <summary>
		/// The parity names are read once here, with English fallbacks. UpdateStrings runs after
		/// InitializeComponent so that the controls already exist.
		/// </summary>
		public CommunicationAutoDetection(bool fromCommand = false, bool modesilent = false)
		{
			IsFromCommand = fromCommand;
			IsSilentMode = modesilent;
			InitializeComponent();
			XMLResourceManager resources = XMLResourceManager.Default;
			parityNoneMultilingual = resources.GetMLString("NONE_0", "None");
			parityEvenMultilingual = resources.GetMLString("IDS_EVEN", "Even");
			parityOddMultilingual = resources.GetMLString("IDS_ODD", "Odd");
			MultiLanguage.Default.UpdateStrings(this);
		}
		/// <summary>
		/// Runs the full search once the form is visible, so the progress labels can repaint during
		/// the blocking loop. The loop runs on the UI thread and depends on Application.DoEvents in
		/// each attempt for Cancel to be processed.
		/// </summary>
		private void CommunicationAutoDetection_Shown(object sender, EventArgs e)
		{
			if (!IsFromCommand)
			{
				int combinationCount = totalNoOfCOMPort * totalNoOfDataBits * totalNoOfParity * totalNoOfStopBits * totalNoOfBaudRate;
				int combinationIndex = 0;
				while (combinationIndex < combinationCount && !isAborted)
				{
					isAutomaticDetectionSucceded = ExecuteSearch(combinationIndex);
					if (isAutomaticDetectionSucceded)
					{
						GlobalObjects.PLCCommSettings.SerialComm.COMPort = ComPort;
						GlobalObjects.PLCCommSettings.SerialComm.BaudRate = baudRate;
						GlobalObjects.PLCCommSettings.SerialComm.DataBits = dataBits;
						GlobalObjects.PLCCommSettings.SerialComm.ParitySelected = (CommunicationSettings.Parity)parity;
						GlobalObjects.PLCCommSettings.SerialComm.StopBits = stopBits;
						GlobalObjects.PLCCommSettings.SerialComm.DeviceNumber = 0;
						GlobalObjects.PLCCommSettings.SerialComm.NetworkSelected = CommunicationSettings.NetWork.OneToOne;
						break;
					}
					Application.DoEvents();
					combinationIndex++;
				}
				// The failure message appears only when every combination was tried. A cancel, or
				// a success that breaks out early, leaves combinationIndex below combinationCount
				// and shows nothing.
				if (combinationIndex >= combinationCount)
				{
					XMLResourceManager resources = XMLResourceManager.Default;
					string failMessage = resources.GetMLString("IDS_PLC_AutoCommunication_Fail_Message", "Automatic Detection Failed. Please check cabling, COM settings, and Communication mode in the Function Area Settings, and then try again.");
					string title = resources.GetMLString("WINDLDR_0", "WINDLDR");
					MessageBox.Show(failMessage, title, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
				Close();
			}
		}
		/// <summary>
		/// Decodes totalCombinationTried as a mixed-radix number. Stop bits are the slowest digit,
		/// then parity, data bits and baud rate, with the port fastest. Example with N ports, N
		/// above 2: counter 6N + 2 gives stop bits 1, Even parity and 7 data bits, falls in the
		/// 2400 bps block, and leaves 2, which gives COM3. An attempt succeeds only if the settings
		/// are accepted and GetPLCState returns Ok.
		/// </summary>
		private bool ExecuteSearch(int index)
		{
			int combinationIndex = totalCombinationTried++;
			int remainder;
			System.IO.Ports.Parity parity;
			if (combinationIndex >= totalNoOfCOMPort * totalNoOfBaudRate * totalNoOfDataBits * totalNoOfParity)
			{
				stopBits = 2;
				remainder = combinationIndex - totalNoOfCOMPort * totalNoOfBaudRate * totalNoOfDataBits * totalNoOfParity;
			}
			else
			{
				stopBits = 1;
				remainder = combinationIndex;
			}
			if (remainder >= totalNoOfCOMPort * totalNoOfBaudRate * totalNoOfDataBits * 2)
			{
				parity = System.IO.Ports.Parity.None;
				this.parity = 2;
				remainder -= totalNoOfCOMPort * totalNoOfBaudRate * totalNoOfDataBits * 2;
			}
			else if (remainder >= totalNoOfCOMPort * totalNoOfBaudRate * totalNoOfDataBits)
			{
				parity = System.IO.Ports.Parity.Odd;
				this.parity = 1;
				remainder -= totalNoOfCOMPort * totalNoOfBaudRate * totalNoOfDataBits;
			}
			else
			{
				parity = System.IO.Ports.Parity.Even;
				this.parity = 0;
			}
			if (remainder >= totalNoOfCOMPort * totalNoOfBaudRate)
			{
				dataBits = 8;
				remainder -= totalNoOfCOMPort * totalNoOfBaudRate;
			}
			else
			{
				dataBits = 7;
			}
			// Within a data-bits block, each baud block is N wide, in the order 9600, 115200,
			// 57600, 38400, 19200, 4800, 2400, 1200.
			if (remainder >= totalNoOfCOMPort * 7)
			{
				baudRate = 1200;
				remainder -= totalNoOfCOMPort * 7;
			}
			else if (remainder >= totalNoOfCOMPort * 6)
			{
				baudRate = 2400;
				remainder -= totalNoOfCOMPort * 6;
			}
			else if (remainder >= totalNoOfCOMPort * 5)
			{
				baudRate = 4800;
				remainder -= totalNoOfCOMPort * 5;
			}
			else if (remainder >= totalNoOfCOMPort * 4)
			{
				baudRate = 19200;
				remainder -= totalNoOfCOMPort * 4;
			}
			else if (remainder >= totalNoOfCOMPort * 3)
			{
				baudRate = 38400;
				remainder -= totalNoOfCOMPort * 3;
				// When the PLC type is already OpenNet, the three fastest rates count as failures
				// before any port is opened. Here that return also comes before ComPort and the
				// labels are updated.
				if (GlobalFunctions.PLCType == EnumPLCTypes.OpenNet)
				{
					return false;
				}
			}
			else if (remainder >= totalNoOfCOMPort * 2)
			{
				baudRate = 57600;
				remainder -= totalNoOfCOMPort * 2;
				if (GlobalFunctions.PLCType == EnumPLCTypes.OpenNet)
				{
					return false;
				}
			}
			else if (remainder >= totalNoOfCOMPort)
			{
				baudRate = 115200;
				remainder -= totalNoOfCOMPort;
				if (GlobalFunctions.PLCType == EnumPLCTypes.OpenNet)
				{
					return false;
				}
			}
			else
			{
				baudRate = 9600;
			}
			if (m_SeekComPort)
			{
				// remainder is now 0..255 and becomes COM1..COM256.
				ComPort = "COM" + ++remainder;
			}
			if (baudRate == 1200)
			{
				timeOut = timeout1200bpsInMsec;
			}
			else if (baudRate == 2400)
			{
				timeOut = timeout2400bpsInMsec;
			}
			else
			{
				timeOut = timeoutNormalInMsec;
			}
			lblBaudRate.Text = baudRate.ToString();
			lblDataBits.Text = dataBits.ToString();
			switch ((CommunicationSettings.Parity)this.parity)
			{
			case CommunicationSettings.Parity.Even:
				lblParity.Text = parityEvenMultilingual;
				break;
			case CommunicationSettings.Parity.Odd:
				lblParity.Text = parityOddMultilingual;
				break;
			default:
				lblParity.Text = parityNoneMultilingual;
				break;
			}
			lblPort.Text = ComPort;
			lblStopBits.Text = stopBits.ToString();
			base.Update();
			Application.DoEvents();
			// A new connection object is made for every attempt. SetSerialSetting must return 1
			// before the state request is sent, and either failure returns false so the caller
			// moves on.
			Communications.PLCCommunication plcCommunication = new Communications.PLCCommunication();
			plcCommunication.InitializeConnection(ConnectionType.Serial, GlobalObjects.PLCCommSettings.GetDeviceNumber(), PLCType.independentFXA);
			if (1 != (int)plcCommunication.SetSerialSetting(ComPort, (BaudRate)baudRate, (dataBits != 7) ? Communications.DataBits.Eight : Communications.DataBits.Seven, parity, (stopBits == 1) ? System.IO.Ports.StopBits.One : System.IO.Ports.StopBits.Two, (int)timeOut, GlobalObjects.PLCCommSettings.SerialComm.PacketSizeNormalInBytes, (int)GlobalObjects.PLCCommSettings.SerialComm.TimeDelayBetweenPackets_Normal, GlobalObjects.PLCCommSettings.SerialComm.IsUseBlueTooth))
			{
				return false;
			}
			PLCState plcState = default(PLCState);
			if (ResultCode.Ok != plcCommunication.GetPLCState(ref plcState))
			{
				return false;
			}
			// The PLC type read back replaces the global one, which in turn affects the OpenNet
			// skips of later searches.
			GlobalFunctions.PLCType = GlobalFunctions.GetEnumPLCFromPLCTypeCharacter((int)plcState.PLCType);
			return true;
		}
		/// <summary>
		/// Same decoding as ExecuteSearch minus the port digit, so each block is one wide. Counter
		/// 30 gives stop bits 1 (30 &lt; 48), Odd (30 ≥ 16, leaving 14), 8 data bits (leaving 6)
		/// and 2400 bps. Counter 95 gives stop bits 2, None, 8 bits and 1200 bps. Every out
		/// parameter is assigned before the OpenNet early returns, so the caller can still display
		/// them.
		/// </summary>
		private bool ExecuteSearchWithoutCOMport(int index, string comPort, out int baudRate, out ushort dataBits, out ushort parity, out ushort stopBits)
		{
			int combinationIndex = totalCombinationTriedForPortNum++;
			uint timeoutMsec = 0u;
			int remainder;
			if (combinationIndex >= totalNoOfBaudRate * totalNoOfDataBits * totalNoOfParity)
			{
				stopBits = 2;
				remainder = combinationIndex - totalNoOfBaudRate * totalNoOfDataBits * totalNoOfParity;
			}
			else
			{
				stopBits = 1;
				remainder = combinationIndex;
			}
			System.IO.Ports.Parity serialParity;
			if (remainder >= totalNoOfBaudRate * totalNoOfDataBits * 2)
			{
				serialParity = System.IO.Ports.Parity.None;
				parity = 2;
				remainder -= totalNoOfBaudRate * totalNoOfDataBits * 2;
			}
			else if (remainder >= totalNoOfBaudRate * totalNoOfDataBits)
			{
				serialParity = System.IO.Ports.Parity.Odd;
				parity = 1;
				remainder -= totalNoOfBaudRate * totalNoOfDataBits;
			}
			else
			{
				serialParity = System.IO.Ports.Parity.Even;
				parity = 0;
			}
			if (remainder >= totalNoOfBaudRate)
			{
				dataBits = 8;
				remainder -= totalNoOfBaudRate;
			}
			else
			{
				dataBits = 7;
			}
			if (remainder >= 7)
			{
				baudRate = 1200;
				remainder -= 7;
			}
			else if (remainder >= 6)
			{
				baudRate = 2400;
				remainder -= 6;
			}
			else if (remainder >= 5)
			{
				baudRate = 4800;
				remainder -= 5;
			}
			else if (remainder >= 4)
			{
				baudRate = 19200;
				remainder -= 4;
			}
			else if (remainder >= 3)
			{
				baudRate = 38400;
				remainder -= 3;
				if (GlobalFunctions.PLCType == EnumPLCTypes.OpenNet)
				{
					return false;
				}
			}
			else if (remainder >= 2)
			{
				baudRate = 57600;
				remainder -= 2;
				if (GlobalFunctions.PLCType == EnumPLCTypes.OpenNet)
				{
					return false;
				}
			}
			else if (remainder >= 1)
			{
				baudRate = 115200;
				remainder--;
				if (GlobalFunctions.PLCType == EnumPLCTypes.OpenNet)
				{
					return false;
				}
			}
			else
			{
				baudRate = 9600;
			}
			if (baudRate == 1200)
			{
				timeoutMsec = timeout1200bpsInMsec;
			}
			else if (baudRate == 2400)
			{
				timeoutMsec = timeout2400bpsInMsec;
			}
			else
			{
				timeoutMsec = timeoutNormalInMsec;
			}
			Communications.PLCCommunication plcCommunication = new Communications.PLCCommunication();
			plcCommunication.InitializeConnection(ConnectionType.Serial, GlobalObjects.PLCCommSettings.GetDeviceNumber(), PLCType.independentFXA);
			if (1 != (int)plcCommunication.SetSerialSetting(comPort, (BaudRate)baudRate, (dataBits != 7) ? Communications.DataBits.Eight : Communications.DataBits.Seven, serialParity, (stopBits == 1) ? System.IO.Ports.StopBits.One : System.IO.Ports.StopBits.Two, (int)timeoutMsec, GlobalObjects.PLCCommSettings.SerialComm.PacketSizeNormalInBytes, (int)GlobalObjects.PLCCommSettings.SerialComm.TimeDelayBetweenPackets_Normal, GlobalObjects.PLCCommSettings.SerialComm.IsUseBlueTooth))
			{
				return false;
			}
			PLCState plcState = default(PLCState);
			if (ResultCode.Ok != plcCommunication.GetPLCState(ref plcState))
			{
				return false;
			}
			GlobalFunctions.PLCType = GlobalFunctions.GetEnumPLCFromPLCTypeCharacter((int)plcState.PLCType);
			return true;
		}
		/// <summary>
		/// Only raises the flag. The running loop notices it at its next check, after the current
		/// attempt finishes.
		/// </summary>
		private void btnCancel_Click(object sender, EventArgs e)
		{
			isAborted = true;
		}
		private void CommunicationAutoDetection_FormClosed(object sender, FormClosedEventArgs e)
		{
			isAborted = true;
		}
		/// <summary>
		/// Closing sets the flag too, so a loop still pumping messages through DoEvents stops after
		/// the current attempt.
		/// </summary>
		private void CommunicationAutoDetection_FormClosing(object sender, FormClosingEventArgs e)
		{
			isAborted = true;
		}
		public bool IsAutodetectionSuccessfull
		{
			get
			{
				return isAutomaticDetectionSucceded;
			}
		}
		/// <summary>
		/// Even at opacity 0 the form is still shown, so Shown still starts the search.
		/// </summary>
		private void CommunicationAutoDetection_Load(object sender, EventArgs e)
		{
			if (IsFromCommand)
			{
				btnCancel.Enabled = false;
			}
			if (IsSilentMode)
			{
				Opacity = 0.0;
			}
		}
		/// <summary>
		/// Builds a two-column grid: fixed captions on the left and, on the right, the value labels
		/// that the search methods overwrite. It makes btnCancel the form's CancelButton, so Esc
		/// acts like a click. It also wires the Load, Shown, FormClosing and FormClosed handlers;
		/// without the Shown wiring no full search would start.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.label1 = new System.Windows.Forms.Label();
			this.lblErrorCaption = new DevComponents.DotNetBar.LabelX();
			this.labelX1 = new DevComponents.DotNetBar.LabelX();
			this.labelX2 = new DevComponents.DotNetBar.LabelX();
			this.labelX3 = new DevComponents.DotNetBar.LabelX();
			this.labelX4 = new DevComponents.DotNetBar.LabelX();
			this.lblPort = new DevComponents.DotNetBar.LabelX();
			this.lblStopBits = new DevComponents.DotNetBar.LabelX();
			this.lblParity = new DevComponents.DotNetBar.LabelX();
			this.lblDataBits = new DevComponents.DotNetBar.LabelX();
			this.lblBaudRate = new DevComponents.DotNetBar.LabelX();
			this.btnCancel = new DevComponents.DotNetBar.ButtonX();
			this.styleManager1 = new DevComponents.DotNetBar.StyleManager(this.components);
			base.SuspendLayout();
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(47, 19);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(35, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "label1";
			this.lblErrorCaption.BackColor = System.Drawing.Color.Transparent;
			this.lblErrorCaption.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.lblErrorCaption.BackgroundStyle.BorderBottomWidth = 1;
			this.lblErrorCaption.BackgroundStyle.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.lblErrorCaption.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.lblErrorCaption.BackgroundStyle.BorderLeftWidth = 1;
			this.lblErrorCaption.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.lblErrorCaption.BackgroundStyle.BorderRightWidth = 1;
			this.lblErrorCaption.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.lblErrorCaption.BackgroundStyle.BorderTopWidth = 1;
			this.lblErrorCaption.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblErrorCaption.Location = new System.Drawing.Point(12, 12);
			this.lblErrorCaption.Name = "lblErrorCaption";
			this.lblErrorCaption.Size = new System.Drawing.Size(146, 25);
			this.lblErrorCaption.TabIndex = 13;
			this.lblErrorCaption.Tag = "TXT=BAUD_RATE_1;";
			this.lblErrorCaption.Text = "Baud Rate";
			this.lblErrorCaption.TextAlignment = System.Drawing.StringAlignment.Center;
			this.lblErrorCaption.UseWaitCursor = true;
			this.labelX1.BackColor = System.Drawing.Color.Transparent;
			this.labelX1.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.labelX1.BackgroundStyle.BorderBottomWidth = 1;
			this.labelX1.BackgroundStyle.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.labelX1.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.labelX1.BackgroundStyle.BorderLeftWidth = 1;
			this.labelX1.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.labelX1.BackgroundStyle.BorderRightWidth = 1;
			this.labelX1.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.labelX1.BackgroundStyle.BorderTopWidth = 1;
			this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX1.Location = new System.Drawing.Point(12, 36);
			this.labelX1.Name = "labelX1";
			this.labelX1.Size = new System.Drawing.Size(146, 25);
			this.labelX1.TabIndex = 14;
			this.labelX1.Tag = "TXT=DATA_BITS_1;";
			this.labelX1.Text = "Date Bits";
			this.labelX1.TextAlignment = System.Drawing.StringAlignment.Center;
			this.labelX1.UseWaitCursor = true;
			this.labelX2.BackColor = System.Drawing.Color.Transparent;
			this.labelX2.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.labelX2.BackgroundStyle.BorderBottomWidth = 1;
			this.labelX2.BackgroundStyle.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.labelX2.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.labelX2.BackgroundStyle.BorderLeftWidth = 1;
			this.labelX2.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.labelX2.BackgroundStyle.BorderRightWidth = 1;
			this.labelX2.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.labelX2.BackgroundStyle.BorderTopWidth = 1;
			this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX2.Location = new System.Drawing.Point(12, 60);
			this.labelX2.Name = "labelX2";
			this.labelX2.Size = new System.Drawing.Size(146, 25);
			this.labelX2.TabIndex = 15;
			this.labelX2.Tag = "TXT=PARITY_1";
			this.labelX2.Text = "Parity";
			this.labelX2.TextAlignment = System.Drawing.StringAlignment.Center;
			this.labelX2.UseWaitCursor = true;
			this.labelX3.BackColor = System.Drawing.Color.Transparent;
			this.labelX3.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.labelX3.BackgroundStyle.BorderBottomWidth = 1;
			this.labelX3.BackgroundStyle.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.labelX3.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.labelX3.BackgroundStyle.BorderLeftWidth = 1;
			this.labelX3.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.labelX3.BackgroundStyle.BorderRightWidth = 1;
			this.labelX3.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.labelX3.BackgroundStyle.BorderTopWidth = 1;
			this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX3.Location = new System.Drawing.Point(12, 84);
			this.labelX3.Name = "labelX3";
			this.labelX3.Size = new System.Drawing.Size(146, 25);
			this.labelX3.TabIndex = 16;
			this.labelX3.Tag = "TXT=STOP_BITS_1;";
			this.labelX3.Text = "Stop Bits";
			this.labelX3.TextAlignment = System.Drawing.StringAlignment.Center;
			this.labelX3.UseWaitCursor = true;
			this.labelX4.BackColor = System.Drawing.Color.Transparent;
			this.labelX4.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.labelX4.BackgroundStyle.BorderBottomWidth = 1;
			this.labelX4.BackgroundStyle.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.labelX4.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.labelX4.BackgroundStyle.BorderLeftWidth = 1;
			this.labelX4.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.labelX4.BackgroundStyle.BorderRightWidth = 1;
			this.labelX4.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.labelX4.BackgroundStyle.BorderTopWidth = 1;
			this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.labelX4.Location = new System.Drawing.Point(12, 108);
			this.labelX4.Name = "labelX4";
			this.labelX4.Size = new System.Drawing.Size(146, 25);
			this.labelX4.TabIndex = 17;
			this.labelX4.Tag = "TXT=PORT_2;";
			this.labelX4.Text = "Port";
			this.labelX4.TextAlignment = System.Drawing.StringAlignment.Center;
			this.labelX4.UseWaitCursor = true;
			this.lblPort.BackColor = System.Drawing.Color.Transparent;
			this.lblPort.BackgroundStyle.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
			this.lblPort.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.lblPort.BackgroundStyle.BorderBottomWidth = 1;
			this.lblPort.BackgroundStyle.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.lblPort.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.lblPort.BackgroundStyle.BorderLeftWidth = 1;
			this.lblPort.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.lblPort.BackgroundStyle.BorderRightWidth = 1;
			this.lblPort.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.lblPort.BackgroundStyle.BorderTopWidth = 1;
			this.lblPort.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblPort.Location = new System.Drawing.Point(157, 108);
			this.lblPort.Name = "lblPort";
			this.lblPort.Size = new System.Drawing.Size(146, 25);
			this.lblPort.TabIndex = 22;
			this.lblPort.Tag = "";
			this.lblPort.TextAlignment = System.Drawing.StringAlignment.Center;
			this.lblPort.UseWaitCursor = true;
			this.lblStopBits.BackColor = System.Drawing.Color.Transparent;
			this.lblStopBits.BackgroundStyle.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
			this.lblStopBits.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.lblStopBits.BackgroundStyle.BorderBottomWidth = 1;
			this.lblStopBits.BackgroundStyle.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.lblStopBits.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.lblStopBits.BackgroundStyle.BorderLeftWidth = 1;
			this.lblStopBits.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.lblStopBits.BackgroundStyle.BorderRightWidth = 1;
			this.lblStopBits.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.lblStopBits.BackgroundStyle.BorderTopWidth = 1;
			this.lblStopBits.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblStopBits.Location = new System.Drawing.Point(157, 84);
			this.lblStopBits.Name = "lblStopBits";
			this.lblStopBits.Size = new System.Drawing.Size(146, 25);
			this.lblStopBits.TabIndex = 21;
			this.lblStopBits.Tag = "";
			this.lblStopBits.TextAlignment = System.Drawing.StringAlignment.Center;
			this.lblStopBits.UseWaitCursor = true;
			this.lblParity.BackColor = System.Drawing.Color.Transparent;
			this.lblParity.BackgroundStyle.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
			this.lblParity.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.lblParity.BackgroundStyle.BorderBottomWidth = 1;
			this.lblParity.BackgroundStyle.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.lblParity.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.lblParity.BackgroundStyle.BorderLeftWidth = 1;
			this.lblParity.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.lblParity.BackgroundStyle.BorderRightWidth = 1;
			this.lblParity.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.lblParity.BackgroundStyle.BorderTopWidth = 1;
			this.lblParity.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblParity.Location = new System.Drawing.Point(157, 60);
			this.lblParity.Name = "lblParity";
			this.lblParity.Size = new System.Drawing.Size(146, 25);
			this.lblParity.TabIndex = 20;
			this.lblParity.Tag = "";
			this.lblParity.TextAlignment = System.Drawing.StringAlignment.Center;
			this.lblParity.UseWaitCursor = true;
			this.lblDataBits.BackColor = System.Drawing.Color.Transparent;
			this.lblDataBits.BackgroundStyle.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
			this.lblDataBits.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.lblDataBits.BackgroundStyle.BorderBottomWidth = 1;
			this.lblDataBits.BackgroundStyle.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.lblDataBits.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.lblDataBits.BackgroundStyle.BorderLeftWidth = 1;
			this.lblDataBits.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.lblDataBits.BackgroundStyle.BorderRightWidth = 1;
			this.lblDataBits.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.lblDataBits.BackgroundStyle.BorderTopWidth = 1;
			this.lblDataBits.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblDataBits.Location = new System.Drawing.Point(157, 36);
			this.lblDataBits.Name = "lblDataBits";
			this.lblDataBits.Size = new System.Drawing.Size(146, 25);
			this.lblDataBits.TabIndex = 19;
			this.lblDataBits.Tag = "";
			this.lblDataBits.TextAlignment = System.Drawing.StringAlignment.Center;
			this.lblDataBits.UseWaitCursor = true;
			this.lblBaudRate.BackColor = System.Drawing.Color.Transparent;
			this.lblBaudRate.BackgroundStyle.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
			this.lblBaudRate.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.lblBaudRate.BackgroundStyle.BorderBottomWidth = 1;
			this.lblBaudRate.BackgroundStyle.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.lblBaudRate.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.lblBaudRate.BackgroundStyle.BorderLeftWidth = 1;
			this.lblBaudRate.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.lblBaudRate.BackgroundStyle.BorderRightWidth = 1;
			this.lblBaudRate.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.lblBaudRate.BackgroundStyle.BorderTopWidth = 1;
			this.lblBaudRate.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
			this.lblBaudRate.Location = new System.Drawing.Point(157, 12);
			this.lblBaudRate.Name = "lblBaudRate";
			this.lblBaudRate.Size = new System.Drawing.Size(146, 25);
			this.lblBaudRate.TabIndex = 18;
			this.lblBaudRate.Tag = "";
			this.lblBaudRate.TextAlignment = System.Drawing.StringAlignment.Center;
			this.lblBaudRate.UseWaitCursor = true;
			this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.btnCancel.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(119, 146);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(80, 24);
			this.btnCancel.TabIndex = 23;
			this.btnCancel.Tag = "TXT=CANCEL_0;";
			this.btnCancel.Text = "Cancel";
			this.btnCancel.ThemeAware = true;
			this.btnCancel.UseWaitCursor = true;
			this.btnCancel.Click += new System.EventHandler(btnCancel_Click);
			this.styleManager1.ManagerStyle = DevComponents.DotNetBar.eStyle.Metro;
			this.styleManager1.MetroColorParameters = new DevComponents.DotNetBar.Metro.ColorTables.MetroColorGeneratorParameters(System.Drawing.Color.White, System.Drawing.Color.FromArgb(255, 163, 26));
			base.CancelButton = this.btnCancel;
			base.ClientSize = new System.Drawing.Size(315, 182);
			base.Controls.Add(this.btnCancel);
			base.Controls.Add(this.lblPort);
			base.Controls.Add(this.lblStopBits);
			base.Controls.Add(this.lblParity);
			base.Controls.Add(this.lblDataBits);
			base.Controls.Add(this.lblBaudRate);
			base.Controls.Add(this.labelX4);
			base.Controls.Add(this.labelX3);
			base.Controls.Add(this.labelX2);
			base.Controls.Add(this.labelX1);
			base.Controls.Add(this.lblErrorCaption);
			base.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "CommunicationAutoDetection";
			base.ShowIcon = false;
			base.ShowInTaskbar = false;
			base.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Tag = "TXT=AUTOMATIC_DETECTION_1;";
			this.Text = "Automatic Detection";
			base.UseWaitCursor = true;
			base.FormClosing += new System.Windows.Forms.FormClosingEventHandler(CommunicationAutoDetection_FormClosing);
			base.FormClosed += new System.Windows.Forms.FormClosedEventHandler(CommunicationAutoDetection_FormClosed);
			base.Load += new System.EventHandler(CommunicationAutoDetection_Load);
			base.Shown += new System.EventHandler(CommunicationAutoDetection_Shown);
			base.ResumeLayout(false);
		}
	}
}
