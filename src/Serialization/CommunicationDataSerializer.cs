/*
 * Write and Read mirror each other key for key over one INI file, and ReadIPAddress reads a
 * separate address-list file given by path. The Serial settings object holds two copies of its
 * values, and IsUSBCdcUsed picks which copy its properties show. Both Write and Read set that flag
 * to false to reach the Serial copy, then to true to reach the USB copy. They pass the section
 * name to WriteSerialPart or ReadSerialPart for the keys the two copies share. Write puts the
 * caller's flag back when it is done, while Read ends with the flag stored in the file.
 */
using System;
using System.IO;
using DataFileManager.Globals.INIFileHandler;
using DataFileManager.Globals.Communication;

namespace DataFileManager.Serialization
{
    /// <summary>
    /// Reads and writes the PLC communication settings in Preference.ini (sections Ethernet, Serial,
    /// USB and Preferences, in the same form as WndLDRCommunicationDataSerializer uses for
    /// WINDLDR.ini), and the target address lists (PLCIPAddress.ini, PDIPAddress.ini). All file
    /// access goes through the INICollection singleton.
    /// </summary>
    public class CommunicationDataSerializer
    {
        /// <summary>
        /// These are the only two tokens stored under "Network" keys. On reading, any value other
        /// than exactly "1To1" becomes 1ToN.
        /// </summary>
        private const string OneToOne = "1To1";
        private const string OneToN = "1ToN";

        /// <summary>
        /// The path of the settings file used by Write and Read. Its folder is also the base for
        /// WriteValue.
        /// </summary>
        private readonly string iniFilePath;

        public CommunicationDataSerializer(string iniFilePath)
        {
            this.iniFilePath = iniFilePath;
        }

        public string IniFilePath
        {
            get { return this.iniFilePath; }
        }

        /// <summary>
        /// Writes to the file named iniFileName in the folder of IniFilePath.
        /// </summary>
        public void WriteValue(string iniFileName, string section, string key, string value)
        {
            // The directory and the file name are joined by hand, so "C:\app\Preference.ini" with
            // "PLCIPAddress.ini" gives "C:\app\PLCIPAddress.ini".
            string path = Path.GetDirectoryName(this.iniFilePath) + Path.DirectorySeparatorChar + iniFileName;
            INICollection.Instance.GetINIFile(path).WriteValue(section, key, value);
        }

        /// <summary>
        /// Saves the connection type and the Serial, Ethernet and USB settings. The Serial and the
        /// USB values are the two copies that SerialComm keeps, picked by IsUSBCdcUsed.
        /// </summary>
        public void Write(CommunicationSettings communicationSettings)
        {
            INIFile ini = INICollection.Instance.GetINIFile(this.iniFilePath);
            // A Serial connection is stored as 0 whatever EthernetType holds, and Read turns 0
            // back into Serial.
            int etherType = 0;
            if (communicationSettings.SelectedConnectionType == CommunicationSettings.ConnectionType.Ethernet)
            {
                etherType = (int)communicationSettings.EthernetComm.EthernetType;
            }
            ini.WriteValue("Ethernet", "EtherType", etherType.ToString());

            CommunicationSettings.Serial serial = communicationSettings.SerialComm;
            // The caller's flag is kept here because the flag is changed below to choose which
            // copy the properties show.
            bool isUSBCdcUsed = serial.IsUSBCdcUsed;
            serial.IsUSBCdcUsed = false;
            // The Serial copy's port goes under Preferences, not Serial, and Read looks for it
            // there too.
            ini.WriteValue("Preferences", "COM Port", serial.COMPort);
            ini.WriteValue("Serial", "BaudRate", serial.BaudRate.ToString());
            ini.WriteValue("Serial", "DataLength", serial.DataBits.ToString());
            // Serial parity is written as the full enum name, such as "Even", while the Ethernet
            // parity below keeps only the first letter ("E"). ReadParity accepts both forms.
            ini.WriteValue("Serial", "Parity", serial.ParitySelected.ToString());
            ini.WriteValue("Serial", "StopBits", serial.StopBits.ToString());
            this.WriteSerialPart(ini, "Serial", serial);
            ini.WriteValue("Serial", "BluetoothCommunication", serial.IsUseBlueTooth.ToString());

            // Switching the flag here makes the same properties return the USB copy's values.
            serial.IsUSBCdcUsed = true;
            ini.WriteValue("USB", "COM Port", serial.COMPort);
            this.WriteSerialPart(ini, "USB", serial);
            // The flag that was actually in use is stored only in the USB section. The line after
            // it restores the caller's object.
            ini.WriteValue("USB", "IsUsbCdcUsed", isUSBCdcUsed.ToString());
            serial.IsUSBCdcUsed = isUSBCdcUsed;

            CommunicationSettings.Ethernet ethernet = communicationSettings.EthernetComm;
            ini.WriteValue("Ethernet", "BaudRate", ethernet.BaudRate.ToString());
            ini.WriteValue("Ethernet", "DataLength", ethernet.DataBits.ToString());
            ini.WriteValue("Ethernet", "Parity", ethernet.ParitySelected.ToString().Substring(0, 1));
            ini.WriteValue("Ethernet", "StopBits", ethernet.StopBits.ToString());
            ini.WriteValue("Ethernet", "TimeOut", ethernet.TimeOut.ToString());
            ini.WriteValue("Ethernet", "Retry", ethernet.Retry.ToString());
            ini.WriteValue("Ethernet", "PacketSize", ethernet.PacketSize.ToString());
            ini.WriteValue("Ethernet", "PacketDelay", ethernet.PacketDelay.ToString());
            ini.WriteValue("Ethernet", "PacketSize_PassThru", ethernet.PacketSizePassthru.ToString());
            ini.WriteValue("Ethernet", "PacketDelay_PassThru", ethernet.PacketDelayPassthru.ToString());
            ini.WriteValue("Ethernet", "PassThrough", ethernet.IsPassthrough.ToString());
            ini.WriteValue("Ethernet", "Device Number", ethernet.DeviceNumber.ToString());
            ini.WriteValue("Ethernet", "Network", ethernet.NetworkSelected == CommunicationSettings.NetWork.OneToOne ? OneToOne : OneToN);
            ini.WriteValue("Ethernet", "TimeDelayBetweenCommunication", ethernet.DelayBetweenCommunication.ToString());
            ini.WriteValue("Ethernet", "MaintenanceCommunicationOverModbusTCP", ethernet.MaintenanceCommunicationOverModbusTCP.ToString());
        }

        /// <summary>
        /// Writes the keys both copies share into the given section. The caller must set
        /// IsUSBCdcUsed first, because it decides which copy's values are read from the properties.
        /// </summary>
        private void WriteSerialPart(INIFile ini, string section, CommunicationSettings.Serial serial)
        {
            ini.WriteValue(section, "TimeOut", serial.TimeOut.ToString());
            ini.WriteValue(section, "Retry", serial.Retry.ToString());
            ini.WriteValue(section, "Network", serial.NetworkSelected == CommunicationSettings.NetWork.OneToOne ? OneToOne : OneToN);
            ini.WriteValue(section, "Device Number", serial.DeviceNumber.ToString());
            ini.WriteValue(section, "PassThrough", serial.IsPassthrough.ToString());
            ini.WriteValue(section, "PacketSize", serial.PacketSize.ToString());
            ini.WriteValue(section, "PacketSize_Normal", serial.PacketSizeNormal.ToString());
            ini.WriteValue(section, "TimeDelayBetweenPackets", serial.TimeDelayBetweenPackets.ToString());
            ini.WriteValue(section, "TimeDelayBetweenPackets_Normal", serial.TimeDelayBetweenPackets_Normal.ToString());
            ini.WriteValue(section, "TimeDelayBetweenCommunication", serial.DelayBetweenCommunication.ToString());
        }

        /// <summary>
        /// Fills the passed settings from the file and returns them. EtherType 0 (or missing) is
        /// Serial, 1 Ethernet through a serial-port server, 2 raw TCP/IP.
        /// </summary>
        public CommunicationSettings Read(CommunicationSettings communicationSettings)
        {
            INIFile ini = INICollection.Instance.GetINIFile(this.iniFilePath);
            // A missing key gives 0, which is read as a Serial connection.
            int etherType = ini.ReadValue("Ethernet", "EtherType", 0);
            if (etherType == 0)
            {
                communicationSettings.SelectedConnectionType = CommunicationSettings.ConnectionType.Serial;
            }
            else
            {
                communicationSettings.SelectedConnectionType = CommunicationSettings.ConnectionType.Ethernet;
                // Only 1 maps to ConfigureSerialPort, and any other non-zero value, such as 2 or
                // 5, maps to RawTCPIPConnection. For a Serial connection, EthernetType is left as
                // it was.
                communicationSettings.EthernetComm.EthernetType = etherType == 1 ? CommunicationSettings.EthernetType.ConfigureSerialPort : CommunicationSettings.EthernetType.RawTCPIPConnection;
            }

            CommunicationSettings.Serial serial = communicationSettings.SerialComm;
            // The flag is cleared before anything is assigned, so the values land in the Serial
            // copy.
            serial.IsUSBCdcUsed = false;
            serial.COMPort = ini.ReadValue("Preferences", "COM Port", "COM1");
            serial.BaudRate = ini.ReadValue("Serial", "BaudRate", 9600);
            serial.DataBits = ini.ReadValue("Serial", "DataLength", 7);
            serial.ParitySelected = ReadParity(ini.ReadValue("Serial", "Parity", "Even"));
            serial.StopBits = ini.ReadValue("Serial", "StopBits", 1);
            // TimeOut is read here and not in ReadSerialPart because its default differs by
            // section: 1200 for Serial and DefaultUsbCdcTimeout for USB.
            serial.TimeOut = ini.ReadValue("Serial", "TimeOut", 1200);
            // The last argument is the default for PacketSize_Normal, which is 512 for Serial and
            // 128 for USB.
            this.ReadSerialPart(ini, "Serial", serial, 512);
            serial.IsUseBlueTooth = ini.ReadValue("Serial", "BluetoothCommunication", false);

            // From here on, the assignments fill the USB copy.
            serial.IsUSBCdcUsed = true;
            serial.COMPort = ini.ReadValue("USB", "COM Port", "COM1");
            serial.TimeOut = ini.ReadValue("USB", "TimeOut", CommunicationSettings.Serial.DefaultUsbCdcTimeout);
            this.ReadSerialPart(ini, "USB", serial, 128);
            // This sets the copy that is active after Read; it is the Serial copy unless the file
            // says true.
            serial.IsUSBCdcUsed = ini.ReadValue("USB", "IsUsbCdcUsed", false);

            CommunicationSettings.Ethernet ethernet = communicationSettings.EthernetComm;
            ethernet.BaudRate = ini.ReadValue("Ethernet", "BaudRate", 9600);
            ethernet.DataBits = ini.ReadValue("Ethernet", "DataLength", 7);
            ethernet.ParitySelected = ReadParity(ini.ReadValue("Ethernet", "Parity", "E"));
            ethernet.StopBits = ini.ReadValue("Ethernet", "StopBits", 1);
            ethernet.TimeOut = ini.ReadValue("Ethernet", "TimeOut", 3000);
            ethernet.Retry = ini.ReadValue("Ethernet", "Retry", 1);
            ethernet.PacketSize = ini.ReadValue("Ethernet", "PacketSize", 8);
            ethernet.PacketDelay = ini.ReadValue("Ethernet", "PacketDelay", 0);
            ethernet.PacketSizePassthru = ini.ReadValue("Ethernet", "PacketSize_PassThru", 2);
            ethernet.PacketDelayPassthru = ini.ReadValue("Ethernet", "PacketDelay_PassThru", 0);
            ethernet.IsPassthrough = ini.ReadValue("Ethernet", "PassThrough", false);
            ethernet.DeviceNumber = ini.ReadValue("Ethernet", "Device Number", 0);
            // "Network" is read here the same way as in ReadSerialPart.
            ethernet.NetworkSelected = ini.ReadValue("Ethernet", "Network", OneToOne).Equals(OneToOne) ? CommunicationSettings.NetWork.OneToOne : CommunicationSettings.NetWork.OneToN;
            // The 0u default makes ReadValue return a uint.
            ethernet.DelayBetweenCommunication = ini.ReadValue("Ethernet", "TimeDelayBetweenCommunication", 0u);
            // Pass-through and Modbus TCP maintenance are never on together.
            ethernet.MaintenanceCommunicationOverModbusTCP = !ethernet.IsPassthrough && ini.ReadValue("Ethernet", "MaintenanceCommunicationOverModbusTCP", false);
            return communicationSettings;
        }

        /// <summary>
        /// The counterpart of WriteSerialPart. Missing keys fall back to fixed defaults, for
        /// example Retry 2 and PacketSize 128, except PacketSize_Normal, whose default the caller
        /// passes in.
        /// </summary>
        private void ReadSerialPart(INIFile ini, string section, CommunicationSettings.Serial serial, int packetSizeNormal)
        {
            serial.Retry = ini.ReadValue(section, "Retry", 2);
            serial.NetworkSelected = ini.ReadValue(section, "Network", OneToOne).Equals(OneToOne) ? CommunicationSettings.NetWork.OneToOne : CommunicationSettings.NetWork.OneToN;
            serial.DeviceNumber = ini.ReadValue(section, "Device Number", 0);
            serial.IsPassthrough = ini.ReadValue(section, "PassThrough", false);
            serial.PacketSize = ini.ReadValue(section, "PacketSize", 128);
            serial.PacketSizeNormal = ini.ReadValue(section, "PacketSize_Normal", packetSizeNormal);
            serial.TimeDelayBetweenPackets = ini.ReadValue(section, "TimeDelayBetweenPackets", 0u);
            serial.TimeDelayBetweenPackets_Normal = ini.ReadValue(section, "TimeDelayBetweenPackets_Normal", 0u);
            serial.DelayBetweenCommunication = ini.ReadValue(section, "TimeDelayBetweenCommunication", 0u);
        }

        /// <summary>
        /// Only the first character is checked, and the check is case-sensitive. "Even" or "E"
        /// gives Even, "Odd" or "O" gives Odd, and anything else, including "None", "N" or "even",
        /// gives None.
        /// </summary>
        private static CommunicationSettings.Parity ReadParity(string parity)
        {
            if (parity.StartsWith("E"))
            {
                return CommunicationSettings.Parity.Even;
            }
            if (parity.StartsWith("O"))
            {
                return CommunicationSettings.Parity.Odd;
            }
            return CommunicationSettings.Parity.None;
        }

        /// <summary>
        /// Takes the target in use from an address list file ("Current Row", 1-based, 0 or missing
        /// meaning the first "IP Address Settings N" section) into the passed Ethernet settings and
        /// returns them. For the panel (isPD) the address-change settings of that entry come too.
        /// A missing file or entry leaves the settings as they are.
        /// </summary>
        public CommunicationSettings.Ethernet ReadIPAddress(string path, CommunicationSettings.Ethernet ethernet, bool isPD)
        {
            INIFile ini = INICollection.Instance.GetINIFile(path);
            // A Current Row of 3 selects section "IP Address Settings 3". Only 0 is changed to 1;
            // any other value is used as it is.
            int row = ini.ReadValue("Other Settings", "Current Row", 0);
            if (row == 0)
            {
                row = 1;
            }
            string section = "IP Address Settings " + row.ToString();

            // An empty or missing address keeps the address already in the settings.
            string ipAddress = ini.ReadValue(section, "IP Address", string.Empty);
            if (!string.IsNullOrEmpty(ipAddress))
            {
                ethernet.SelectedIPAddress = ipAddress;
            }
            int port;
            // The port is replaced only when the text parses as an int, so an empty or non-numeric
            // entry keeps the old Port.
            if (int.TryParse(ini.ReadValue(section, "Port Number", string.Empty), out port))
            {
                ethernet.Port = port;
            }

            if (isPD)
            {
                // Unlike the address and the port, these panel fields are assigned even when their
                // keys are missing, getting empty text, false, or "Project Settings".
                ethernet.SetIPAddress = ini.ReadValue(section, "Set IP Address", string.Empty);
                ethernet.SetSubnetMask = ini.ReadValue(section, "Set Subnet Mask", string.Empty);
                ethernet.SetDefaultGateway = ini.ReadValue(section, "Set Default Gateway", string.Empty);
                // The default is the Port read just above, or the previous Port if none was
                // parsed.
                ethernet.SetPortNo = ini.ReadValue(section, "Set Port No", ethernet.Port);
                ethernet.IsChangeIPAddress = ini.ReadValue(section, "Change IPAddress", false);
                ethernet.IsChangeSubnetMask = ini.ReadValue(section, "Change SubnetMask", false);
                ethernet.IsChangeDefaultGateway = ini.ReadValue(section, "Change DefaultGateway", false);
                ethernet.IsChangePortNo = ini.ReadValue(section, "Change PortNo", false);
                ethernet.IPSettingType = ini.ReadValue(section, "IP Setting Type", "Project Settings");
            }
            return ethernet;
        }
    }
}
