/*
 * Groups controller constants: a copyable struct of target IP settings, the text prefixes of
 * operand types, and FC6AParamteres with data register numbers, error bit masks, communication
 * mode codes, special input codes and expansion module slot data. Register numbers appear either
 * as bare integers or as "D"-prefixed strings, so a caller needing the other form must add or
 * strip the prefix. Only TargetIPAddressInfo instances hold changeable state.
 */
namespace DataFileManager.Globals.Constants
{
    #region Struct

    /// <summary>
    /// Stores target IP address settings.
    /// </summary>
    public struct TargetIPAddressInfo
    {
        public string IPAddress;
        public string PortNo;
        public string SetIPAddress;
        public string SetSubnetMask;
        public string SetDefaultGateway;
        public string SetPortNo;
        public bool IsChangeIP;
        public bool IsChangeSubnetMask;
        public bool IsChangeDefaultGateway;
        public bool IsChangePortNo;
        public string IpSettingType;

        /// <summary>
        /// Assigns each of the eleven fields from the source; the strings are immutable, so sharing
        /// their references has the same effect as copying them, and the new value can be changed
        /// without touching the source.
        /// </summary>
        public TargetIPAddressInfo(TargetIPAddressInfo obj)
        {
            this.IPAddress = obj.IPAddress;
            this.PortNo = obj.PortNo;
            this.SetIPAddress = obj.SetIPAddress;
            this.SetSubnetMask = obj.SetSubnetMask;
            this.SetDefaultGateway = obj.SetDefaultGateway;
            this.SetPortNo = obj.SetPortNo;
            this.IsChangeIP = obj.IsChangeIP;
            this.IsChangeSubnetMask = obj.IsChangeSubnetMask;
            this.IsChangeDefaultGateway = obj.IsChangeDefaultGateway;
            this.IsChangePortNo = obj.IsChangePortNo;
            this.IpSettingType = obj.IpSettingType;
        }

        /// <summary>
        /// performs deep copy.
        /// </summary>
        /// <returns>TargetIPAddressInfo</returns>
        public TargetIPAddressInfo Clone()
        {
            // Builds the copy through the copy constructor, so a field added to the struct needs
            // an assignment there to be carried over.
            return new TargetIPAddressInfo(this);
        }
    }
    #endregion

    #region Class

    /// <summary>
    /// Stores Operand Type Prefix Constans 
    /// </summary>
    public class OperandTypePrefix
    {
        /// <summary>
        /// Some prefixes begin with others ("T" and "TC", "C" and "CC", "A" and "AI"), so matching
        /// an operand name by its leading text must try two-letter prefixes first, or "TC5" would
        /// match TimerContact.
        /// </summary>
        public const string InputRelay = "I";
        public const string OutputRelay = "Q";
        public const string InternalRelay = "M";
        public const string TimerContact = "T";
        public const string TimerCurrent = "TC";
        public const string TimerPreset = "TP";
        public const string CounterContact = "C";
        public const string CounterCurrent = "CC";
        public const string CounterPreset = "CP";
        public const string ShiftRegister = "R";
        public const string DataRegister = "D";
        public const string LinkRegister = "L";
        public const string HighSpeedTimer = "H";
        public const string DigitalSwitch = "F";
        public const string Unallocated = "U";
        public const string InputRelay_Japanese = "X";
        public const string OutputRelay_Japanese = "Y";
        public const string BlockRelay = "B";
        public const string AnalogInput = "AI";
        /// <summary>
        /// TemporaryDevice and UmacroLocalDevice share "@", so a lookup from prefix back to type
        /// finds both names.
        /// </summary>
        public const string TemporaryDevice = "@";
        public const string SpecialInternalRelay = "SM";
        public const string UmacroArgument = "A";
        public const string UmacroLocalDevice = "@";
        public const string IndexRegister = "P";
    }
    #endregion

    public class FC6AParamteres
    {
        /// <summary>
        /// Bare register numbers without the "D" prefix that the string constants further down use;
        /// the IP address, subnet mask and default gateway sit 4 apart, starting 6 after the MAC
        /// address register.
        /// </summary>
        public const int DataRegisterForMacAddress = 8324;
        public const int DataRegisterForIPAddress = 8330;
        public const int DataRegisterForSubnetMask = 8334;
        public const int DataRegisterForDefaultGW = 8338;
        public const int DataRegisterForConnectionMode = 8278;
        /// <summary>
        /// Connection n uses 8350 + 4 × (n − 1); for connection 5 that is 8350 + 16 = 8366.
        /// </summary>
        public const int DataRegisterForIPAddressOfConnection1 = 8350;
        public const int DataRegisterForIPAddressOfConnection2 = 8354;
        public const int DataRegisterForIPAddressOfConnection3 = 8358;
        public const int DataRegisterForIPAddressOfConnection4 = 8362;
        public const int DataRegisterForIPAddressOfConnection5 = 8366;
        /// <summary>
        /// These entries keep the four-register spacing used by connections 1 to 5.
        /// </summary>
        public const int DataRegisterForIPAddressOfConnection6 = 8370;
        public const int DataRegisterForIPAddressOfConnection7 = 8374;
        public const int DataRegisterForIPAddressOfConnection8 = 8378;
        public const int BatteryVoltageAddress = 8056;
        public const int DefaultFilterForAnalogInput = 10;
        public const int DefaultTypeForAnalogInputAI0 = 0;
        public const int DefaultTypeForAnalogInputAI1 = 1;
        public const int DefaultMinAnalogInput = 0;
        public const int DefaultMaxAnalogInput = 1000;

        /// <summary>
        /// Each mask is a single bit, so several errors can be set at once: 0x0401 matches both
        /// ClockError and PowerFailure. Bit 5 (0x0020) has no entry.
        /// </summary>
        public struct GeneralErrorCodeMask
        {
            public const int PowerFailure = (0x0001);
            public const int WatchdogTimerError = (0x0002);
            public const int DataLinkError = (0x0004);
            public const int UserProgramCRCError = (0x0008);
            public const int TIMCNTValueChangeError = (0x0010);
            public const int KeepDataError = (0x0040);
            public const int UserPrgramSyntaxError = (0x0080);
            public const int UserProgramWritingError = (0x0100);
            public const int SystemError = (0x0200);
            public const int ClockError = (0x0400);
            public const int ExpansionBusInitializationError = (0x0800);
            public const int SDMemoryTransferError = (0x1000);
            public const int UserProgramExecutionError = (0x2000);
            public const int SDAccessError = (0x4000);
        }

        /// <summary>
        /// Values are not contiguous (3, 6 and 7 have no name); casting an unlisted number to this
        /// enum still succeeds but gives an unnamed value.
        /// </summary>
        public enum CommunicationMode
        {
            Unused = 0x00,
            UserClient = 0x01,
            ModbusClient = 0x02,
            UserCommunicationUDP = 0x04,
            BACnet = 0x05,
            MaintenanceServer = 0x08,
            UserServer = 0x09,
            ModbusServer = 0x0A,
        }

        /// <summary>
        /// The four mode values lie in bits 4 to 6 and the slave-number flags in bit 7, so a mode
        /// and a flag can be OR-ed without overlap, for example 0x60 | 0x80 = 0xE0.
        /// </summary>
        public const byte CommModeMaintenance = 0x00;
        public const byte CommModeUser = 0x10;
        public const byte CommModeModbusRTUslave = 0x40;
        public const byte CommModeModbusRTUmaster = 0x60;
        public const byte CommSlaveNumberUseDataRegister = 0x80;
        public const byte CommSlaveNumberUseConstant = 0x00;

        public const byte CommunicationParamMaintenanceDefault = 0xFF;
        public const byte CommunicationParamModbusMaster = 0x10;
        public const byte CommunicationTimeoutDefault = 50;
        /// <summary>
        /// The general and Modbus RTU format defaults differ only in bit 5 (0x17 ^ 0x37 = 0x20).
        /// </summary>
        public const byte CommunicationFormatDefault = 0x17;
        public const byte CommunicationFormatModbusRTUDefault = 0x37;
        public const byte CommunicationModeDefault = 0x00;

        /// <summary>
        /// Text addresses with the "D" prefix; port numbers have no fixed spacing (ports 1, 2 and 3
        /// map to 8100, 8102 and 8103), and only ports 1 to 4 and 10 have entries.
        /// </summary>
        public const string DataRegisterForPort1 = "D8100";
        public const string DataRegisterForPort2 = "D8102";
        public const string DataRegisterForPort3 = "D8103";
        public const string DataRegisterForPort4 = "D8149";
        public const string DataRegisterForPort10 = "D8605";

        /// <summary>
        /// Codes run from 1 to 8, with no value for 0.
        /// </summary>
        public const byte SpecialInputNormal = 1;
        public const byte SpecialInputHSCDual = 2;
        public const byte SpecialInputHSCSingle = 3;
        public const byte SpecialInputInterrupt = 4;
        public const byte SpecialInputCatch = 5;
        public const byte SpecialInputFrequency = 6;
        public const byte SpecialInputUpDownSelection = 7;
        public const byte SpecialInputDownPulse = 8;

        public class ExpainsionModule
        {
            public class SlotNo
            {
                /// <summary>
                /// HMI shares slot 0 with Min, so the range 0 to 15 includes the HMI slot.
                /// </summary>
                public const int HMI = 0;
                public const int Min = 0;
                public const int Max = 15;
            }

            public class SpecialDataRegister
            {
                public const string HMIInfo = "D8120";
                /// <summary>
                /// Module n is at D(8470 + 2 × (n − 1)); module 15 gives 8470 + 28 = 8498, while
                /// the HMI entry sits apart at D8120.
                /// </summary>
                public const string Module1Info = "D8470";
                public const string Module2Info = "D8472";
                public const string Module3Info = "D8474";
                public const string Module4Info = "D8476";
                public const string Module5Info = "D8478";
                public const string Module6Info = "D8480";
                public const string Module7Info = "D8482";
                public const string Module8Info = "D8484";
                public const string Module9Info = "D8486";
                public const string Module10Info = "D8488";
                public const string Module11Info = "D8490";
                public const string Module12Info = "D8492";
                public const string Module13Info = "D8494";
                public const string Module14Info = "D8496";
                public const string Module15Info = "D8498";

            }

            public class Status
            {
                /// <summary>
                /// Codes 1 to 128 have no name here; the error codes run consecutively from 129 to
                /// 133.
                /// </summary>
                public const int Normal = 0;                         //normal
                public const int ErrorCommunication = 129;           //communication error
                public const int ErrorUnknownModule = 130;           //unknown module
                public const int ErrorSetting = 131;                 //configuration error
                public const int ErrorWriting = 132;                 //writing error
                public const int ErrorSystemUpdate = 133;            //system update error
            }

        }
    }
}
