/*
 * Loads and stores a CommunicationSettings object's serial, USB CDC and Ethernet options as
 * key/value entries in INI files reached through the shared INICollection.Instance. Write stores
 * the connection-type code and then calls one private saver per section, and Read maps that code
 * back and then calls one private reader per section, ending with the USB one. Serial and USB CDC
 * values share the single SerialComm object, so each serial or USB step sets
 * SerialComm.IsUSBCdcUsed to match its section while it runs. Reading the Ethernet section can
 * also seed an empty IPAddress.ini by copying one from a sibling folder.
 */
using System;
using System.IO;
using System.Windows.Forms;
using DataFileManager.Globals.INIFileHandler;
using DataFileManager.Globals.Communication;

namespace DataFileManager.Serialization
{
    /// <summary>
    /// Each instance is bound to one INI path given to the constructor, and every section is read
    /// from and written to that file, except the IPAddress.ini file and the WriteValue target,
    /// which sit beside it.
    /// </summary>
    public class WndLDRCommunicationDataSerializer
    {

        /// <summary>
        /// Backing store for the FileName property; the serializer's own read and write paths take
        /// only iniFilePath.
        /// </summary>
        private string fileName;
        private string talviniaFolderName;
        private string windLDRFolderName;
        private string iniFilePath;
        /// <summary>
        /// Directory that holds iniFilePath; its parent is where ReadEthernetPLCCommSettings looks
        /// for the WindLDR and WindLDR.NET sibling folders.
        /// </summary>
        private string iniFolderPath;

        /// <summary>
        /// Text stored under each section's Network key for a one-to-one network; any other stored
        /// text reads back as one-to-N.
        /// </summary>
        private const string OneToOne = "1To1";
        private const string OneToN = "1ToN";


        /// <summary>
        /// Stores the path and derives its folder once; for a path such as root\Cfg\comm.ini,
        /// iniFolderPath becomes root\Cfg.
        /// </summary>
        public WndLDRCommunicationDataSerializer(string iniFilePath)
        {
            this.iniFilePath = iniFilePath;
            iniFolderPath = Path.GetDirectoryName(iniFilePath);
        }

        /// <summary>
        /// The file is named relative to the folder of iniFilePath rather than to iniFilePath
        /// itself, so iniFileResourceKeyName is a bare file name such as "WINDLDR.ini" that lands
        /// beside the bound file.
        /// </summary>
        public void WriteValue(string iniFileResourceKeyName, string section, string key, string value)
        {
            var communicationDatFilePath = Path.GetDirectoryName(iniFilePath) + Path.DirectorySeparatorChar + iniFileResourceKeyName;
            INIFile communicationIniFile = INICollection.Instance.GetINIFile(communicationDatFilePath);
            communicationIniFile.WriteValue(section, key, value);
        }

        /// <summary>
        /// Writes every EthernetComm field to the "Ethernet" section; the IP address and port are
        /// not written here, because the reader takes them from IPAddress.ini.
        /// </summary>
        private void SaveEthernetSettings(CommunicationSettings communicationSettings)
        {
            INIFile communicationIniFile = INICollection.Instance.GetINIFile(iniFilePath);
            communicationIniFile.WriteValue("Ethernet", "BaudRate", communicationSettings.EthernetComm.BaudRate.ToString());
            communicationIniFile.WriteValue("Ethernet", "DataLength", communicationSettings.EthernetComm.DataBits.ToString());
            string parity;
            // Ethernet parity is stored as a single letter (E, O or N), unlike the Serial section,
            // which stores the full word; ReadEthernetPLCCommSettings expects the letter form.
            if (communicationSettings.EthernetComm.ParitySelected == CommunicationSettings.Parity.Even)
            {
                parity = "E";
            }
            else if (communicationSettings.EthernetComm.ParitySelected == CommunicationSettings.Parity.Odd)
            {
                parity = "O";
            }
            else
            {
                parity = "N";
            }

            communicationIniFile.WriteValue("Ethernet", "Parity", parity);
            communicationIniFile.WriteValue("Ethernet", "StopBits", communicationSettings.EthernetComm.StopBits.ToString());
            communicationIniFile.WriteValue("Ethernet", "TimeOut", communicationSettings.EthernetComm.TimeOut.ToString());
            communicationIniFile.WriteValue("Ethernet", "Retry", communicationSettings.EthernetComm.Retry.ToString());
            communicationIniFile.WriteValue("Ethernet", "PacketSize", communicationSettings.EthernetComm.PacketSize.ToString());
            communicationIniFile.WriteValue("Ethernet", "PacketDelay", communicationSettings.EthernetComm.PacketDelay.ToString());
            communicationIniFile.WriteValue("Ethernet", "PacketSize_PassThru", communicationSettings.EthernetComm.PacketSizePassthru.ToString());
            communicationIniFile.WriteValue("Ethernet", "PacketDelay_PassThru", communicationSettings.EthernetComm.PacketDelayPassthru.ToString());
            // Booleans and numbers go through ToString, so PassThrough is stored as "True" or
            // "False", and ReadValue with a bool default has to parse that form back.
            communicationIniFile.WriteValue("Ethernet", "PassThrough", communicationSettings.EthernetComm.IsPassthrough.ToString());
            communicationIniFile.WriteValue("Ethernet", "Device Number", communicationSettings.EthernetComm.DeviceNumber.ToString());
            communicationIniFile.WriteValue("Ethernet", "Network", communicationSettings.EthernetComm.NetworkSelected == CommunicationSettings.NetWork.OneToOne ? OneToOne : OneToN);
            communicationIniFile.WriteValue("Ethernet", "TimeDelayBetweenCommunication", communicationSettings.EthernetComm.DelayBetweenCommunication.ToString());
            communicationIniFile.WriteValue("Ethernet", "MaintenanceCommunicationOverModbusTCP", communicationSettings.EthernetComm.MaintenanceCommunicationOverModbusTCP.ToString());
        }

        /// <summary>
        /// The flag is forced to false while the Serial section is written and set back to its
        /// earlier value at the end, so the values stored are whatever the SerialComm members
        /// return in serial mode, and the caller's object keeps its mode.
        /// </summary>
        private void SaveSerialComSettings(CommunicationSettings communicationSettings)
        {
            var isUSBCdcUsed = communicationSettings.SerialComm.IsUSBCdcUsed;
            communicationSettings.SerialComm.IsUSBCdcUsed = false;

            INIFile communicationIniFile = INICollection.Instance.GetINIFile(iniFilePath);
            // The COM port for serial mode goes under "Preferences" rather than "Serial", and
            // ReadSerialPLCCommSettings reads it from the same place.
            communicationIniFile.WriteValue("Preferences", "COM Port", communicationSettings.SerialComm.COMPort);
            communicationIniFile.WriteValue("Serial", "Device Number", communicationSettings.SerialComm.DeviceNumber.ToString());
            communicationIniFile.WriteValue("Serial", "BaudRate", communicationSettings.SerialComm.BaudRate.ToString());
            communicationIniFile.WriteValue("Serial", "DataLength", communicationSettings.SerialComm.DataBits.ToString());
            string parity;
            // Serial parity is stored as the full word (Even, Odd, None); any other parity value
            // is written as "None".
            if (communicationSettings.SerialComm.ParitySelected == CommunicationSettings.Parity.Even)
            {
                parity = "Even";
            }
            else if (communicationSettings.SerialComm.ParitySelected == CommunicationSettings.Parity.Odd)
            {
                parity = "Odd";
            }
            else
            {
                parity = "None";
            }

            communicationIniFile.WriteValue("Serial", "Parity", parity);
            communicationIniFile.WriteValue("Serial", "StopBits", communicationSettings.SerialComm.StopBits.ToString());
            communicationIniFile.WriteValue("Serial", "TimeOut", communicationSettings.SerialComm.TimeOut.ToString());
            communicationIniFile.WriteValue("Serial", "Retry", communicationSettings.SerialComm.Retry.ToString());
            communicationIniFile.WriteValue("Serial", "Network", communicationSettings.SerialComm.NetworkSelected == CommunicationSettings.NetWork.OneToOne ? OneToOne : OneToN);
            communicationIniFile.WriteValue("Serial", "PassThrough", communicationSettings.SerialComm.IsPassthrough.ToString());
            communicationIniFile.WriteValue("Serial", "TimeDelayBetweenPackets", communicationSettings.SerialComm.TimeDelayBetweenPackets.ToString());
            communicationIniFile.WriteValue("Serial", "TimeDelayBetweenPackets_Normal", communicationSettings.SerialComm.TimeDelayBetweenPackets_Normal.ToString());
            communicationIniFile.WriteValue("Serial", "PacketSize_Normal", communicationSettings.SerialComm.PacketSizeNormal.ToString());
            communicationIniFile.WriteValue("Serial", "PacketSize", communicationSettings.SerialComm.PacketSize.ToString());
            communicationIniFile.WriteValue("Serial", "TimeDelayBetweenCommunication", communicationSettings.SerialComm.DelayBetweenCommunication.ToString());
            communicationSettings.SerialComm.IsUSBCdcUsed = isUSBCdcUsed;
        }

        /// <summary>
        /// Mirrors SaveSerialComSettings with the flag forced to true, so the "USB" section
        /// receives the USB-mode values from the same SerialComm object; baud rate, data bits, stop
        /// bits and parity are not part of this section.
        /// </summary>
        private void SaveUSBCdcComSettings(CommunicationSettings communicationSettings)
        {
            var isUSBCdcUsed = communicationSettings.SerialComm.IsUSBCdcUsed;
            communicationSettings.SerialComm.IsUSBCdcUsed = true;

            INIFile communicationIniFile = INICollection.Instance.GetINIFile(iniFilePath);

            communicationIniFile.WriteValue("USB", "COM Port", communicationSettings.SerialComm.COMPort);
            communicationIniFile.WriteValue("USB", "TimeOut", communicationSettings.SerialComm.TimeOut.ToString());
            communicationIniFile.WriteValue("USB", "Retry", communicationSettings.SerialComm.Retry.ToString());
            communicationIniFile.WriteValue("USB", "Network", communicationSettings.SerialComm.NetworkSelected == CommunicationSettings.NetWork.OneToOne ? OneToOne : OneToN);
            communicationIniFile.WriteValue("USB", "Device Number", communicationSettings.SerialComm.DeviceNumber.ToString());
            communicationIniFile.WriteValue("USB", "PassThrough", communicationSettings.SerialComm.IsPassthrough.ToString());
            communicationIniFile.WriteValue("USB", "TimeDelayBetweenPackets", communicationSettings.SerialComm.TimeDelayBetweenPackets.ToString());
            communicationIniFile.WriteValue("USB", "TimeDelayBetweenPackets_Normal", communicationSettings.SerialComm.TimeDelayBetweenPackets_Normal.ToString());
            communicationIniFile.WriteValue("USB", "PacketSize_Normal", communicationSettings.SerialComm.PacketSizeNormal.ToString());
            communicationIniFile.WriteValue("USB", "PacketSize", communicationSettings.SerialComm.PacketSize.ToString());
            // This stores the caller's flag as it was before it was forced to true above, so the
            // file records whether USB CDC is in use, not the temporary value.
            communicationIniFile.WriteValue("USB", "IsUsbCdcUsed", isUSBCdcUsed.ToString());
            communicationIniFile.WriteValue("USB", "TimeDelayBetweenCommunication", communicationSettings.SerialComm.DelayBetweenCommunication.ToString());
            communicationSettings.SerialComm.IsUSBCdcUsed = isUSBCdcUsed;
        }

        /// <summary>
        /// The connection type is stored as its integer enum value under Ethernet/EtherType in
        /// WINDLDR.ini next to the bound file, and Read looks for this key in iniFilePath itself,
        /// so the two match when the bound file is that WINDLDR.ini. All three sections are then
        /// written whatever the selected type is, so settings for inactive connections are kept
        /// too.
        /// </summary>
        public void Write(CommunicationSettings communicationSettings)
        {
            this.WriteValue("WINDLDR.ini",
                        "Ethernet",
                        "EtherType",
                        ((int)communicationSettings.SelectedConnectionType).ToString());
            
            this.SaveSerialComSettings(communicationSettings);
            this.SaveEthernetSettings(communicationSettings);
            this.SaveUSBCdcComSettings(communicationSettings);
        }

        /// <summary>
        /// Takes its values from the "Ethernet" section of the bound file and the target IP address
        /// and port from IPAddress.ini in the same folder. A missing key gives the default passed
        /// to ReadValue, and the type of that default (int, uint, bool or string) chooses the type
        /// of the result.
        /// </summary>
        private void ReadEthernetPLCCommSettings(ref CommunicationSettings communicationSettings)
        {
            INICollection iniCollection = INICollection.Instance;
            INIFile communicationIniFile = iniCollection.GetINIFile(iniFilePath);

            communicationSettings.EthernetComm.BaudRate = communicationIniFile.ReadValue("Ethernet", "BaudRate", 9600);
            communicationSettings.EthernetComm.DataBits = communicationIniFile.ReadValue("Ethernet", "DataLength", 7);
            var parity = communicationIniFile.ReadValue("Ethernet", "Parity", "E");
            // Only the exact letters "E" and "O" are recognised; any other stored text, such as
            // "Even", reads as no parity.
            if (parity.Equals("E"))
            {
                communicationSettings.EthernetComm.ParitySelected = CommunicationSettings.Parity.Even;
            }
            else if (parity.Equals("O"))
            {
                communicationSettings.EthernetComm.ParitySelected = CommunicationSettings.Parity.Odd;
            }
            else
            {
                communicationSettings.EthernetComm.ParitySelected = CommunicationSettings.Parity.None;
            }
            communicationSettings.EthernetComm.StopBits = communicationIniFile.ReadValue("Ethernet", "StopBits", 1);
            communicationSettings.EthernetComm.TimeOut = communicationIniFile.ReadValue("Ethernet", "TimeOut", 3000);
            communicationSettings.EthernetComm.Retry = communicationIniFile.ReadValue("Ethernet", "Retry", 1);
            communicationSettings.EthernetComm.PacketSize = communicationIniFile.ReadValue("Ethernet", "PacketSize", 8);
            communicationSettings.EthernetComm.PacketDelay = communicationIniFile.ReadValue("Ethernet", "PacketDelay", 0);
            communicationSettings.EthernetComm.PacketSizePassthru = communicationIniFile.ReadValue("Ethernet", "PacketSize_PassThru", 2);
            communicationSettings.EthernetComm.PacketDelayPassthru = communicationIniFile.ReadValue("Ethernet", "PacketDelay_PassThru", 0);
            communicationSettings.EthernetComm.IsPassthrough = communicationIniFile.ReadValue("Ethernet", "PassThrough", false);

            string IPAddressFile = Path.GetDirectoryName(iniFilePath) + Path.DirectorySeparatorChar + "IPAddress.ini";
            INIFile ipAddressIniFile = iniCollection.GetINIFile(IPAddressFile);

            if (ipAddressIniFile != null)
            {
                // When the local IPAddress.ini has no sections, a copy is taken from a WindLDR or
                // WindLDR.NET folder next to the config folder; for iniFolderPath root\Cfg those
                // are root\WindLDR and root\WindLDR.NET.
                if (ipAddressIniFile.Sections.Count.Equals(0))
                {
                    var serializerWindLdrFolderName = Path.GetDirectoryName(iniFolderPath) + Path.DirectorySeparatorChar + "WindLDR";
                    var serializerWindLDRFileName = serializerWindLdrFolderName + Path.DirectorySeparatorChar + "IPAddress.ini";

                    if (System.IO.File.Exists(serializerWindLDRFileName))
                    {
                        // The collection's entry for the path is removed before the file is
                        // overwritten, so the GetINIFile call after the copy is not answered by
                        // the entry obtained before the copy.
                        iniCollection.RemoveINIFile(IPAddressFile);
                        File.Copy(serializerWindLDRFileName, IPAddressFile, true);
                        ipAddressIniFile = iniCollection.GetINIFile(IPAddressFile);
                    }

                    var serializerWindLdrNetFolderName = Path.GetDirectoryName(iniFolderPath) + Path.DirectorySeparatorChar + "WindLDR.NET";
                    var serializerWindLDRNETFileName = serializerWindLdrNetFolderName + Path.DirectorySeparatorChar + "IPAddress.ini";

                    // This check runs even if the WindLDR copy succeeded, so when both folders
                    // have the file the WindLDR.NET version overwrites it and is the one loaded.
                    if (System.IO.File.Exists(serializerWindLDRNETFileName))
                    {
                        iniCollection.RemoveINIFile(IPAddressFile);
                        File.Copy(serializerWindLDRNETFileName, IPAddressFile, true);
                        ipAddressIniFile = iniCollection.GetINIFile(IPAddressFile);
                    }
                }
            }

            int entryNumber = ipAddressIniFile.ReadValue("Other Settings", "Entry Number", 0);
            int lastIndex = ipAddressIniFile.ReadValue("Other Settings", "Current Row", 0);
            // A Current Row of 0, which is also the result when the key is missing, is treated as
            // row 1; with Current Row 3 the section read is "IP Address Settings 3", and with 0 it
            // is "IP Address Settings 1".
            if (lastIndex.Equals(0))
            {
                lastIndex++;
            }
            string sectionName = string.Concat("IP Address Settings ", lastIndex.ToString());
            // A missing IP address gives an empty string, which is stored as it is.
            string ipAddress = ipAddressIniFile.ReadValue(sectionName, "IP Address", string.Empty);
            string port = ipAddressIniFile.ReadValue(sectionName, "Port Number", string.Empty);
            communicationSettings.EthernetComm.SelectedIPAddress = ipAddress;
            int portVal = 2101;
            // Port is assigned only when the stored text parses as an integer; an empty or
            // non-numeric value leaves the Port already in the object unchanged.
            if (Int32.TryParse(port, out portVal))
            {
                communicationSettings.EthernetComm.Port = portVal;
            }
            // Any stored Network value other than "1To1" becomes one-to-N.
            communicationSettings.EthernetComm.NetworkSelected = communicationIniFile.ReadValue("Ethernet", "Network", OneToOne).Equals(OneToOne) ? CommunicationSettings.NetWork.OneToOne : CommunicationSettings.NetWork.OneToN;
            communicationSettings.EthernetComm.DeviceNumber = communicationIniFile.ReadValue("Ethernet", "Device Number", 0);
            communicationSettings.EthernetComm.DelayBetweenCommunication = communicationIniFile.ReadValue("Ethernet", "TimeDelayBetweenCommunication", 0u);
            communicationSettings.EthernetComm.MaintenanceCommunicationOverModbusTCP = communicationIniFile.ReadValue("Ethernet", "MaintenanceCommunicationOverModbusTCP", false);

            // Passthrough takes priority, so maintenance over Modbus TCP is switched off whenever
            // passthrough is on, whatever the file says.
            if (communicationSettings.EthernetComm.IsPassthrough)
            {
                communicationSettings.EthernetComm.MaintenanceCommunicationOverModbusTCP = false;
            }
        }

        /// <summary>
        /// Reads the "Serial" section and the COM port from "Preferences" with the flag forced to
        /// false, so the SerialComm members are set in serial mode, then restores the caller's
        /// flag.
        /// </summary>
        private void ReadSerialPLCCommSettings(ref CommunicationSettings communicationSettings)
        {
            var isUSBCdcUsed = communicationSettings.SerialComm.IsUSBCdcUsed;
            communicationSettings.SerialComm.IsUSBCdcUsed = false;
            INIFile communicationIniFile = INICollection.Instance.GetINIFile(iniFilePath);
            communicationSettings.SerialComm.COMPort = communicationIniFile.ReadValue("Preferences", "COM Port", "COM1");

            communicationSettings.SerialComm.BaudRate = communicationIniFile.ReadValue("Serial", "BaudRate", 9600);
            communicationSettings.SerialComm.DataBits = communicationIniFile.ReadValue("Serial", "DataLength", 7);
            communicationSettings.SerialComm.StopBits = communicationIniFile.ReadValue("Serial", "StopBits", 1);
            // Here parity is matched against the full words "Even" and "Odd"; anything else,
            // including the single letters used by the Ethernet section, becomes no parity.
            var parity = communicationIniFile.ReadValue("Serial", "Parity", "Even");
            if (parity.Equals("Even"))
            {
                communicationSettings.SerialComm.ParitySelected = CommunicationSettings.Parity.Even;
            }
            else if (parity.Equals("Odd"))
            {
                communicationSettings.SerialComm.ParitySelected = CommunicationSettings.Parity.Odd;
            }
            else
            {
                communicationSettings.SerialComm.ParitySelected = CommunicationSettings.Parity.None;
            }
            // The serial timeout defaults to 1200, while the Ethernet default is 3000 and the USB
            // default is CommunicationSettings.Serial.DefaultUsbCdcTimeout.
            communicationSettings.SerialComm.TimeOut = communicationIniFile.ReadValue("Serial", "TimeOut", 1200);
            communicationSettings.SerialComm.Retry = communicationIniFile.ReadValue("Serial", "Retry", 2);
            if (communicationIniFile.ReadValue("Serial", "Network", OneToOne).Equals(OneToOne))
            {
                communicationSettings.SerialComm.NetworkSelected = CommunicationSettings.NetWork.OneToOne;
            }
            else
            {
                communicationSettings.SerialComm.NetworkSelected = CommunicationSettings.NetWork.OneToN;
            }
            communicationSettings.SerialComm.DeviceNumber = communicationIniFile.ReadValue("Serial", "Device Number", 0);
            communicationSettings.SerialComm.IsPassthrough = communicationIniFile.ReadValue("Serial", "PassThrough", false);
            communicationSettings.SerialComm.PacketSize = communicationIniFile.ReadValue("Serial", "PacketSize", 128);
            communicationSettings.SerialComm.PacketSizeNormal = communicationIniFile.ReadValue("Serial", "PacketSize_Normal", 512);
            communicationSettings.SerialComm.TimeDelayBetweenPackets = communicationIniFile.ReadValue("Serial", "TimeDelayBetweenPackets", 0u);
            communicationSettings.SerialComm.TimeDelayBetweenPackets_Normal = communicationIniFile.ReadValue("Serial", "TimeDelayBetweenPackets_Normal", 0u);
            communicationSettings.SerialComm.DelayBetweenCommunication = communicationIniFile.ReadValue("Serial", "TimeDelayBetweenCommunication", 0u);
            // BluetoothCommunication is read here but none of the save methods write it, so its
            // value comes only from what is already in the file.
            communicationSettings.SerialComm.IsUseBlueTooth = communicationIniFile.ReadValue("Serial", "BluetoothCommunication", false);
            communicationSettings.SerialComm.IsUSBCdcUsed = isUSBCdcUsed;
        }

        /// <summary>
        /// Unlike the serial reader, this one does not restore the previous flag. It forces USB
        /// mode while reading, and its last step sets the flag from the stored IsUsbCdcUsed value,
        /// which is false when missing.
        /// </summary>
        private void ReadUSBCdcPLCCommSettings(ref CommunicationSettings communicationSettings)
        {
            communicationSettings.SerialComm.IsUSBCdcUsed = true;

            INIFile communicationIniFile = INICollection.Instance.GetINIFile(iniFilePath);
            communicationSettings.SerialComm.COMPort = communicationIniFile.ReadValue("USB", "COM Port", "COM1");
            communicationSettings.SerialComm.TimeOut = communicationIniFile.ReadValue("USB", "TimeOut", CommunicationSettings.Serial.DefaultUsbCdcTimeout);
            communicationSettings.SerialComm.Retry = communicationIniFile.ReadValue("USB", "Retry", 2);
            if (communicationIniFile.ReadValue("USB", "Network", OneToOne).Equals(OneToOne))
            {
                communicationSettings.SerialComm.NetworkSelected = CommunicationSettings.NetWork.OneToOne;
            }
            else
            {
                communicationSettings.SerialComm.NetworkSelected = CommunicationSettings.NetWork.OneToN;
            }
            communicationSettings.SerialComm.DeviceNumber = communicationIniFile.ReadValue("USB", "Device Number", 0);
            communicationSettings.SerialComm.IsPassthrough = communicationIniFile.ReadValue("USB", "PassThrough", false);
            communicationSettings.SerialComm.PacketSize = communicationIniFile.ReadValue("USB", "PacketSize", 128);
            // The USB default for PacketSize_Normal is 128, while the Serial section uses 512 for
            // the same key.
            communicationSettings.SerialComm.PacketSizeNormal = communicationIniFile.ReadValue("USB", "PacketSize_Normal", 128);
            communicationSettings.SerialComm.TimeDelayBetweenPackets = communicationIniFile.ReadValue("USB", "TimeDelayBetweenPackets", 0u);
            communicationSettings.SerialComm.TimeDelayBetweenPackets_Normal = communicationIniFile.ReadValue("USB", "TimeDelayBetweenPackets_Normal", 0u);
            communicationSettings.SerialComm.DelayBetweenCommunication = communicationIniFile.ReadValue("USB", "TimeDelayBetweenCommunication", 0u);
            communicationSettings.SerialComm.IsUSBCdcUsed = communicationIniFile.ReadValue("USB", "IsUsbCdcUsed", false);
        }

        /// <summary>
        /// Fills the given object in place and returns it. Stored EtherType 0 or a missing key
        /// selects Serial, 1 selects Ethernet configured as a serial port, and any other number
        /// (for example 2) selects Ethernet over a raw TCP/IP connection. Every section is read
        /// whatever the type.
        /// </summary>
        public CommunicationSettings Read(CommunicationSettings communicationSettings)
        {
            var connectionType = INICollection.Instance.GetINIFile(iniFilePath).ReadValue("Ethernet", "EtherType", 0);
            if (connectionType == 0)
            {
                communicationSettings.SelectedConnectionType = CommunicationSettings.ConnectionType.Serial;
            }
            else if (connectionType == 1)
            {
                communicationSettings.SelectedConnectionType = CommunicationSettings.ConnectionType.Ethernet;
                communicationSettings.EthernetComm.EthernetType = CommunicationSettings.EthernetType.ConfigureSerialPort;
            }
            else
            {
                communicationSettings.SelectedConnectionType = CommunicationSettings.ConnectionType.Ethernet;
                communicationSettings.EthernetComm.EthernetType = CommunicationSettings.EthernetType.RawTCPIPConnection;
            }
            ReadSerialPLCCommSettings(ref communicationSettings);
            ReadEthernetPLCCommSettings(ref communicationSettings);
            // The USB reader runs last so that its stored IsUsbCdcUsed value is the final flag on
            // the returned object; running it earlier would let the serial reader's restore step
            // put back the previous flag.
            ReadUSBCdcPLCCommSettings(ref communicationSettings);
            return communicationSettings;
        }

        /// <summary>
        /// Plain get/set holder; setting it does not change which INI file the serializer reads or
        /// writes.
        /// </summary>
        public string FileName
        {
            get
            {
                return fileName;
            }
            set
            {
                fileName = value;
            }
        }

        /// <summary>
        /// Plain get/set holder kept on the instance.
        /// </summary>
        public string TalviniaFolderName
        {
            get
            {
                return talviniaFolderName;
            }
            set
            {
                talviniaFolderName = value;
            }
        }

        /// <summary>
        /// Plain get/set holder; the folder searched for IPAddress.ini is built from iniFolderPath,
        /// not from this value.
        /// </summary>
        public string WindLDRFolderName
        {
            get
            {
                return windLDRFolderName;
            }
            set
            {
                windLDRFolderName = value;
            }
        }

        /// <summary>
        /// Read-only, because the path is fixed at construction and the derived iniFolderPath would
        /// otherwise go out of step.
        /// </summary>
        public string IniFilePath
        {
            get
            {
                return iniFilePath;
            }
        }

    }
}
