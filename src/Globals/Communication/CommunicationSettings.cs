/*
 * Holds a device connection's settings for serial links (including a USB CDC virtual COM port) and
 * Ethernet links, and answers questions about whichever link SelectedConnectionType names. The
 * outer class owns one Serial and one Ethernet object, both created in its constructor; its
 * methods test the connection type and delegate to one of them, so both sets of settings persist
 * while only one is active. Serial keeps two banks of values, one for a plain COM port and one for
 * USB CDC, and IsUSBCdcUsed picks the bank that each property reads or writes at the moment of the
 * call. Passthrough packet pauses come from an INI file, with a built-in fallback for each baud
 * rate.
 */
#region Using

using System;
using System.Collections.Generic;

using Communications;
using DataFileManager.Globals.INIFileHandler;
using DataFileManager.Globals.ResourceManagement;
using DataFileManager.Globals.Constants;

#endregion

namespace DataFileManager.Globals.Communication
{
    /// <summary>
    /// Methods written as if/else send any ConnectionType other than Serial, USB included, to the
    /// Ethernet object, while the switch in GetDeviceNumber and the Retry property treat USB as a
    /// case of its own.
    /// </summary>
    public class CommunicationSettings
    {
        #region [ Enumerators ]

        public enum ConnectionType
        {
            Serial,
            Ethernet,
            USB,
        }

        /// <summary>
        /// GetCommunicationString abbreviates these as E, O and N.
        /// </summary>
        public enum Parity
        {
            Even,
            Odd,
            None,
        }

        public enum NetWork
        {
            OneToOne,
            OneToN,
        }

        /// <summary>
        /// The explicit values start at 1, so the default of an uninitialized field (0) matches
        /// neither member; the Ethernet constructor sets ConfigureSerialPort.
        /// </summary>
        public enum EthernetType
        {
            ConfigureSerialPort = 1,
            RawTCPIPConnection = 2,
        }

        #endregion

        #region [ Constants ]

        /// <summary>
        /// Ranges and defaults use the units noted on each line; the nested Serial and Ethernet
        /// classes can read these private constants because a nested type sees its containing
        /// class's private members.
        /// </summary>
        private const int COM_TIMEOUT_MIN = 100;             // ms
        private const int COM_TIMEOUT_MAX = 32767;           // ms
        private const int COM_TIMEOUT_DEFAULT = 1200;        // ms

        /// <summary>
        /// COM_PACKET_SIZE_MAX equals 64 and is the multiplier the InBytes properties apply, so a
        /// stored packet size of 8 means 8 × 64 = 512 bytes.
        /// </summary>
        private const int COM_PACKET_SIZE_MIN = 1;           // x 64 bytes
        private const int COM_PACKET_SIZE_MAX = 64;          // x 64 bytes
        private const int COM_PACKET_SIZE_DEFAULT = 8;       // x 64 bytes

        private const int COM_TIME_DELAY_MIN = 1;            // x 0.1 ms
        private const int COM_TIME_DELAY_MAX = 10000;        // x 0.1 ms
        private const int COM_TIME_DELAY_DEFAULT = 10;       // x 0.1 ms

        private const int COM_BOUD_RATE_DEFAULT = 9600;

        private const int COM_PARITY_DEFAULT = 2;
        private const int COM_DATABITS_DEFAULT = 7;
        private const int COM_STOP_BITS_DEFAULT = 0;

        /// <summary>
        /// userProgramSendingSize and packetSizeForFT1A are exposed unchanged through Serial
        /// properties and do not depend on the USB CDC bank.
        /// </summary>
        private const int userProgramSendingSize = 128;

        private const int packetSizeForFT1A = 50;

        public const short comPorts = 8;
        private const short maximumNumberOfDevices = 32;
        /// <summary>
        /// Returned as the device number whenever the network is one-to-one.
        /// </summary>
        private const int DEFAULT_DEVICE_NUMBER = 255;
        private const int DEFAULT_BUFFER_SIZE = 4096;

        #endregion

        #region [ Members ]

        /// <summary>
        /// Both objects are created in the constructor and keep their values when the connection
        /// type changes; the SerialComm and EthernetComm setters can replace them.
        /// </summary>
        private Serial serialComm;
        private Ethernet ethernetComm;
        private ConnectionType connectionType;

        #endregion


        #region [ Constructor ]

        /// <summary>
        /// Starts on a serial connection, with both sub-objects built from their own defaults.
        /// </summary>
        public CommunicationSettings()
        {
            connectionType = ConnectionType.Serial;
            serialComm = new Serial();
            ethernetComm = new Ethernet();
        }

        #endregion

        /// <summary>
        /// Maps a full name or a one-letter code, compared case-sensitively, to Parity; anything
        /// else, such as "e" or "Mark", yields None, the same as the explicit None case. A null
        /// argument throws because Equals is called on it.
        /// </summary>
        private CommunicationSettings.Parity GetParityValue(string parity)
        {
            if (parity.Equals("Even") || parity.Equals("E"))
                return CommunicationSettings.Parity.Even;
            else if (parity.Equals("Odd") || parity.Equals("O"))
                return CommunicationSettings.Parity.Odd;
            else if (parity.Equals("None") || parity.Equals("N"))
                return CommunicationSettings.Parity.None;
            else
                return CommunicationSettings.Parity.None;
        }

        #region [ Methods ]

        /// <summary>
        /// Get Communication String e.g. COM1:9600,7,E,1
        /// </summary>
        /// <returns></returns>
        public string GetCommunicationString()
        {
            string communicationString = string.Empty;
            // Displayed texts are looked up by key; the second argument is the English text given
            // alongside that key.
            XMLResourceManager mlStrings = XMLResourceManager.Default;

            // Builds the summary by concatenation: a plain port COM1 at 9600 baud with 7 data
            // bits, Even parity and 1 stop bit gives COM1:9600,7,E,1.
            if (this.connectionType == CommunicationSettings.ConnectionType.Serial)
            {
                // USB CDC shows no COM port or line settings, only the USB label, followed by ": "
                // and the pass-through text when passthrough is on in the CDC bank.
                if (this.serialComm.IsUSBCdcUsed)
                {
                    communicationString = mlStrings.GetMLString("USB_0", "USB");
                    if (this.serialComm.IsPassthrough)
                        communicationString += ": " + mlStrings.GetMLString("PASS_THROUGH", "Pass-Through");
                }
                else
                {
                    // COMPort reads the plain comPort here because the CDC case was handled above.
                    communicationString = this.serialComm.COMPort;
                    communicationString += ":";
                    // In passthrough the line settings are left out and the text follows the colon
                    // with no space, as in COM1: followed by the pass-through text.
                    if (this.serialComm.IsPassthrough)
                        communicationString += mlStrings.GetMLString("PASS_THROUGH", "Pass-Through");
                    else
                    {
                        communicationString += this.serialComm.BaudRate.ToString();
                        communicationString += "," + this.serialComm.DataBits.ToString();
                        string parity;
                        // Every value other than Even or Odd is written as N.
                        if (this.serialComm.ParitySelected == CommunicationSettings.Parity.Even)
                        {
                            parity = "E";
                        }
                        else if (this.serialComm.ParitySelected == CommunicationSettings.Parity.Odd)
                        {
                            parity = "O";
                        }
                        else
                        {
                            parity = "N";
                        }
                        communicationString += "," + parity;
                        communicationString += "," + this.serialComm.StopBits.ToString();
                    }
                }
            }
            else
            {
                // Every non-serial type, USB included, gets the Ethernet label; only the first
                // true flag among passthrough, Modbus TCP and AlwaysUseSelectedIP adds a suffix,
                // and with none set the label stands alone.
                communicationString = mlStrings.GetMLString("ETHERNET_0", "Ethernet");

                if (this.ethernetComm.IsPassthrough)
                    communicationString += ": " + mlStrings.GetMLString("PASS_THROUGH", "Pass-Through");
                else if (this.ethernetComm.MaintenanceCommunicationOverModbusTCP)
                    communicationString += ": Modbus TCP";
                else if (this.ethernetComm.AlwaysUseSelectedIP)
                    communicationString += ": " + this.ethernetComm.SelectedIPAddress;
            }

            return communicationString;
        }

        /// <summary>
        /// Get Network String e.g. 1:N(17)
        /// </summary>
        /// <returns></returns>
        public string GetNetworkString()
        {
            // Starts at 1:1 so a NetWork value outside both cases still yields a string; one-to-N
            // with device 17 gives 1:N(17), and on the serial side the device number comes from
            // the bank IsUSBCdcUsed selects.
            string networkString = "1:1";
            if (this.connectionType == CommunicationSettings.ConnectionType.Serial)
            {
                switch (serialComm.NetworkSelected)
                {
                    case CommunicationSettings.NetWork.OneToOne:
                        networkString = "1:1";
                        break;
                    case CommunicationSettings.NetWork.OneToN:
                        networkString = "1:N(" + this.serialComm.DeviceNumber.ToString() + ")";
                        break;
                }
            }
            else
            {
                switch (this.EthernetComm.NetworkSelected)
                {
                    case CommunicationSettings.NetWork.OneToOne:
                        networkString = "1:1";
                        break;
                    case CommunicationSettings.NetWork.OneToN:
                        networkString = "1:N(" + this.EthernetComm.DeviceNumber.ToString() + ")";
                        break;
                }
            }

            return networkString;
        }

        /// <summary>
        /// Get Timeout.
        /// </summary>
        /// <returns></returns>
        public int GetTimeout()
        {
            // Non-serial types, USB included, take the Ethernet timeout; the serial value already
            // has the USB CDC minimum applied when that bank is active.
            if (this.connectionType == CommunicationSettings.ConnectionType.Serial)
                return this.serialComm.TimeOut;
            else
                return this.ethernetComm.TimeOut;
        }

        /// <summary>
        /// Get data bits.
        /// </summary>
        /// <returns></returns>
        public int GetDataBits()
        {
            // As with GetTimeout, non-serial types read the Ethernet data bits; the serial data
            // bits have one copy shared by both banks.
            if (this.connectionType == CommunicationSettings.ConnectionType.Serial)
                return this.serialComm.DataBits;
            else
                return this.ethernetComm.DataBits;
        }

        public int GetDeviceNumber()
        {
            // Stays 0 for the USB connection type, which neither case handles; otherwise the
            // sub-object returns 255 for one-to-one or its own device number.
            int deviceId = 0;

            switch (this.connectionType)
            {
                case CommunicationSettings.ConnectionType.Serial:
                    deviceId = this.SerialComm.GetDeviceNumber();
                    break;
                case CommunicationSettings.ConnectionType.Ethernet:
                    deviceId = this.EthernetComm.GetDeviceNumber();
                    break;
            }

            return deviceId;
        }

        /// <summary>
        /// Delegates by connection type; both sub-objects throw when passthrough is off, so callers
        /// should check IsPassthrough first.
        /// </summary>
        public int GetPauseBetweenPacketsForPassthru(UInt32 baudRate, string iniFilePath)
        {
            int pausePackets = 0;

            if (this.SelectedConnectionType == CommunicationSettings.ConnectionType.Serial)
                pausePackets = this.serialComm.GetPauseBetweenPacketsForPassthru(baudRate, iniFilePath);
            else
                pausePackets = this.ethernetComm.GetPauseBetweenPacketsForPassthru(baudRate, iniFilePath);

            return pausePackets;
        }

        public int GetPassthroughPacketSize()
        {
            // The result is in 64-byte units, and the sub-objects throw when passthrough is off.
            int passThroughPacketSize = 1;
            if (this.SelectedConnectionType == CommunicationSettings.ConnectionType.Serial)
                passThroughPacketSize = this.serialComm.GetPassthroughPacketSize();
            else
                passThroughPacketSize = this.ethernetComm.GetPassthroughPacketSize();

            return passThroughPacketSize;
        }

        #endregion


        #region [ Properties ]

        public Serial SerialComm
        {
            get { return this.serialComm; }
            set { serialComm = value; }
        }

        public Ethernet EthernetComm
        {
            get { return this.ethernetComm; }
            set { this.ethernetComm = value; }
        }

        public ConnectionType SelectedConnectionType
        {
            get { return this.connectionType; }
            set { this.connectionType = value; }
        }

        /// <summary>
        /// Checks only the active link's flag, so a passthrough flag left set on the inactive link
        /// is ignored, and the USB connection type gives false.
        /// </summary>
        public bool IsPassthrough
        {
            get
            {
                if (this.connectionType == CommunicationSettings.ConnectionType.Serial && this.serialComm.IsPassthrough)
                    return true;
                else if (this.connectionType == CommunicationSettings.ConnectionType.Ethernet && this.ethernetComm.IsPassthrough)
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// Unlike the if/else methods above, this treats the USB connection type separately and
        /// returns a fixed value of 1 for it.
        /// </summary>
        public int Retry
        {
            get
            {
                if (this.connectionType == CommunicationSettings.ConnectionType.Serial)
                    return this.serialComm.Retry;
                else if (this.connectionType == CommunicationSettings.ConnectionType.Ethernet)
                    return this.ethernetComm.Retry;
                else
                    return 1;
            }
        }


        #endregion


        #region [ Serial ]

        /// <summary>
        /// Every setting that exists for both a plain COM port and a USB CDC port is stored twice,
        /// and each such property checks isUSBCdcUsed at the moment of the call. When loading
        /// values, set IsUSBCdcUsed first: assigning TimeOut or COMPort before switching the flag
        /// writes into the other bank, where the switch then hides it.
        /// </summary>
        public class Serial
        {
            #region [ Members ]

            private string comPort;
            /// <summary>
            /// Line settings have a single copy used whichever bank is active.
            /// </summary>
            private int baudRate;
            private int dataBits;
            private Parity parity;
            private int stopBits;

            private int timeDelay;
            private int timeOut;
            private int retry;
            private int deviceNumber;
            private NetWork network;

            /// <summary>
            /// Plain COM port copies of the bank-switched settings; isPassthrough,
            /// timeDelayBetweenPackets and timeDelay are not set by the constructor, so they start
            /// as false and 0.
            /// </summary>
            private bool isPassthrough;
            private UInt16 timeDelayBetweenPackets;
            private UInt16 timeDelayBetweenPackets_Normal;

            private int packetSizeNormal;  // x 64 bytes
            private int packetSize;  // x 64 bytes
            /// <summary>
            /// Neither delay field is set by the constructor, so both start at 0.
            /// </summary>
            private UInt16 serialDelayBetweenCommunication;
            private UInt16 usbDelayBetweenCommunication;

            /// <summary>
            /// USB CDC bank, used instead of the matching plain fields whenever isUSBCdcUsed is
            /// true.
            /// </summary>
            private bool isUSBCdcUsed;
            private string usbCdcComPort;
            private int usbCdcTimeOut;
            private int usbCdcRetry;
            private NetWork usbCdcNetwork;
            private int usbCdcDeviceNumber;
            private bool isUsbCdcPassthrough;
            private UInt16 usbCdcTimeDelayBetweenPackets;
            private UInt16 usbCdcTimeDelayBetweenPackets_Normal;
            private int usbCdcPacketSize;  // x 64 bytes
            private int usbCdcPacketSizeNormal;  // x 64 bytes

            /// <summary>
            /// The TimeOut property enforces MinimumUsbCdcTimeout as a floor on the CDC bank.
            /// </summary>
            public const int MinimumUsbCdcTimeout = 5000;        // ms
            public const int DefaultUsbCdcTimeout = 5000;        // ms
            private bool isUseBlueTooth;

            #endregion

            #region [ Constructor ]

            /// <summary>
            /// These defaults give COM1:9600,7,E,1 in GetCommunicationString, a 1200 ms timeout,
            /// two retries and one-to-one addressing; the passthrough packet size starts at 2 (128
            /// bytes) in both banks, and the normal size is 8 (512 bytes) for a plain port but 2
            /// for USB CDC.
            /// </summary>
            public Serial()
            {
                this.comPort = "COM1";
                this.baudRate = COM_BOUD_RATE_DEFAULT;
                this.parity = Parity.Even;
                this.dataBits = 7;
                this.stopBits = 1;

                this.timeOut = COM_TIMEOUT_DEFAULT;
                this.retry = 2;
                this.deviceNumber = 0;
                this.network = NetWork.OneToOne;

                this.packetSize = 2;
                this.packetSizeNormal = 8;
                this.timeDelayBetweenPackets_Normal = 0;

                this.isUSBCdcUsed = false;
                this.usbCdcComPort = "COM1";
                this.usbCdcTimeOut = MinimumUsbCdcTimeout;
                this.usbCdcRetry = 2;
                this.usbCdcDeviceNumber = 0;
                this.usbCdcNetwork = NetWork.OneToOne;
                this.isUsbCdcPassthrough = false;
                this.usbCdcTimeDelayBetweenPackets = 0;
                this.usbCdcTimeDelayBetweenPackets_Normal = 0;
                this.usbCdcPacketSize = 2;
                this.usbCdcPacketSizeNormal = 2;

                this.IsUseBlueTooth = false;
            }

            #endregion

            /// <summary>
            /// The device number comes from the bank IsUSBCdcUsed selects: one-to-N with a stored
            /// device number of 3 returns 3, while one-to-one returns 255 whatever DeviceNumber
            /// holds.
            /// </summary>
            public int GetDeviceNumber()
            {
                int deviceId = DEFAULT_DEVICE_NUMBER;
                if (this.NetworkSelected != NetWork.OneToOne)
                    deviceId = this.DeviceNumber;

                return deviceId;
            }

            /// <summary>
            /// Each listed baud rate reads its own key from the INI file at the given path, from
            /// section USB for CDC or Serial otherwise, passing the number shown as the default to
            /// ReadValue; an unlisted rate such as 14400 leaves 0. The active bank's
            /// TimeDelayBetweenPackets is then added, so a plain port at 9600 with a stored value
            /// of 133 and a delay of 5 returns 138. The method throws when passthrough is off in
            /// the active bank, before the INI file is fetched.
            /// </summary>
            public int GetPauseBetweenPacketsForPassthru(UInt32 baudRate, string iniFilePath)
            {
                int pausePackets = 0;
                if (this.IsPassthrough)
                {
                    // INICollection.Instance supplies the INIFile for this path, and only the
                    // selected baud rate's key is read.
                    INIFile iniFile = INICollection.Instance.GetINIFile(iniFilePath);
                    if (this.isUSBCdcUsed)
                    {
                        switch (baudRate)
                        {
                            case 115200:
                                pausePackets = iniFile.ReadValue("USB", "PauseBetweenPackets115200", 16);
                                break;
                            case 57600:
                                pausePackets = iniFile.ReadValue("USB", "PauseBetweenPackets57600", 27);
                                break;
                            case 38400:
                                pausePackets = iniFile.ReadValue("USB", "PauseBetweenPackets38400", 39);
                                break;
                            case 19200:
                                pausePackets = iniFile.ReadValue("USB", "PauseBetweenPackets19200", 72);
                                break;
                            case 9600:
                                pausePackets = iniFile.ReadValue("USB", "PauseBetweenPackets9600", 139);
                                break;
                            case 4800:
                                pausePackets = iniFile.ReadValue("USB", "PauseBetweenPackets4800", 272);
                                break;
                            case 2400:
                                pausePackets = iniFile.ReadValue("USB", "PauseBetweenPackets2400", 538);
                                break;
                            case 1200:
                                pausePackets = iniFile.ReadValue("USB", "PauseBetweenPackets1200", 1070);
                                break;
                        }
                    }
                    else
                    {
                        switch (baudRate)
                        {
                            case 115200:
                                pausePackets = iniFile.ReadValue("Serial", "PauseBetweenPackets115200", 0);
                                break;
                            case 57600:
                                pausePackets = iniFile.ReadValue("Serial", "PauseBetweenPackets57600", 21);
                                break;
                            case 38400:
                                pausePackets = iniFile.ReadValue("Serial", "PauseBetweenPackets38400", 33);
                                break;
                            case 19200:
                                pausePackets = iniFile.ReadValue("Serial", "PauseBetweenPackets19200", 66);
                                break;
                            case 9600:
                                pausePackets = iniFile.ReadValue("Serial", "PauseBetweenPackets9600", 133);
                                break;
                            case 4800:
                                pausePackets = iniFile.ReadValue("Serial", "PauseBetweenPackets4800", 266);
                                break;
                            case 2400:
                                pausePackets = iniFile.ReadValue("Serial", "PauseBetweenPackets2400", 532);
                                break;
                            case 1200:
                                pausePackets = iniFile.ReadValue("Serial", "PauseBetweenPackets1200", 1064);
                                break;
                        }
                    }
                }
                else
                    throw new System.Exception("Passthrough not selected.");

                // The UInt16 delay widens to int before the addition, so the sum does not wrap at
                // 65535.
                return (pausePackets + TimeDelayBetweenPackets);
            }

            /// <summary>
            /// Returns the active bank's PacketSize in 64-byte units, so 2 means 128 bytes; the
            /// initial 1 is never returned, because a call with passthrough off throws.
            /// </summary>
            public int GetPassthroughPacketSize()
            {
                int passThroughPacketSize = 1;
                if (this.IsPassthrough)
                    passThroughPacketSize = this.PacketSize;
                else
                    throw new System.Exception("Passthrough not selected.");

                return passThroughPacketSize;
            }

            #region [ Properties ]

            /// <summary>
            /// Switching this flag copies nothing between banks; it only changes which fields the
            /// other properties read and write.
            /// </summary>
            public bool IsUSBCdcUsed
            {
                get { return this.isUSBCdcUsed; }
                set { this.isUSBCdcUsed = value; }
            }

            /// <summary>
            /// A CDC port and a plain port are remembered separately: both are COM1 after
            /// construction, but each changes independently.
            /// </summary>
            public string COMPort
            {
                get
                {
                    if (this.isUSBCdcUsed)
                        return this.usbCdcComPort;
                    else
                        return this.comPort;
                }
                set
                {
                    if (this.isUSBCdcUsed)
                        this.usbCdcComPort = value;
                    else
                        this.comPort = value;
                }
            }

            /// <summary>
            /// Baud rate, data bits, parity, stop bits and TimeDelay have one copy each, so they
            /// read the same whether or not USB CDC is selected.
            /// </summary>
            public int BaudRate
            {
                get { return this.baudRate; }
                set { this.baudRate = value; }
            }

            public int DataBits
            {
                get { return this.dataBits; }
                set { this.dataBits = value; }
            }

            public Parity ParitySelected
            {
                get { return this.parity; }
                set { this.parity = value; }
            }

            public int StopBits
            {
                get { return this.stopBits; }
                set { this.stopBits = value; }
            }

            public int TimeDelay
            {
                get { return this.timeDelay; }
                set { this.timeDelay = value; }
            }

            public bool IsUseBlueTooth
            {
                get { return this.isUseBlueTooth; }
                set { this.isUseBlueTooth = value; }
            }

            /// <summary>
            /// For USB CDC the value is never below 5000 ms: setting 3000 stores 5000, and the
            /// getter applies the same floor. The plain port timeout is stored as given, with no
            /// range check.
            /// </summary>
            public int TimeOut
            {
                get
                {
                    if (this.isUSBCdcUsed)
                    {
                        if (this.usbCdcTimeOut < MinimumUsbCdcTimeout)
                            return MinimumUsbCdcTimeout;
                        else
                            return this.usbCdcTimeOut;
                    }
                    else
                        return this.timeOut;
                }
                set
                {
                    if (this.isUSBCdcUsed)
                    {
                        if (value < MinimumUsbCdcTimeout)
                            this.usbCdcTimeOut = MinimumUsbCdcTimeout;
                        else
                            this.usbCdcTimeOut = value;
                    }
                    else
                        this.timeOut = value;
                }
            }

            /// <summary>
            /// Retry, DeviceNumber, NetworkSelected, IsPassthrough, the packet delays, the packet
            /// sizes and DelayBetweenCommunication all switch banks the same way as COMPort.
            /// </summary>
            public int Retry
            {
                get
                {
                    if (this.isUSBCdcUsed)
                        return this.usbCdcRetry;
                    else
                        return this.retry;
                }
                set
                {
                    if (this.isUSBCdcUsed)
                        this.usbCdcRetry = value;
                    else
                        this.retry = value;
                }
            }

            public int DeviceNumber
            {
                get
                {
                    if (this.isUSBCdcUsed)
                        return this.usbCdcDeviceNumber;
                    else
                        return this.deviceNumber;
                }
                set
                {
                    if (this.isUSBCdcUsed)
                        this.usbCdcDeviceNumber = value;
                    else
                        this.deviceNumber = value;
                }
            }

            public NetWork NetworkSelected
            {
                get
                {
                    if (this.isUSBCdcUsed)
                        return this.usbCdcNetwork;
                    else
                        return this.network;
                }
                set
                {
                    if (this.isUSBCdcUsed)
                        this.usbCdcNetwork = value;
                    else
                        this.network = value;
                }
            }

            public bool IsPassthrough
            {
                get
                {
                    if (this.isUSBCdcUsed)
                        return this.isUsbCdcPassthrough;
                    else
                        return this.isPassthrough;
                }
                set
                {
                    if (this.isUSBCdcUsed)
                        this.isUsbCdcPassthrough = value;
                    else
                        this.isPassthrough = value;
                }
            }

            /// <summary>
            /// GetPauseBetweenPacketsForPassthru adds this value to the pause read from the INI
            /// file.
            /// </summary>
            public UInt16 TimeDelayBetweenPackets
            {
                get
                {
                    if (this.isUSBCdcUsed)
                        return this.usbCdcTimeDelayBetweenPackets;
                    else
                        return this.timeDelayBetweenPackets;
                }
                set
                {
                    if (this.isUSBCdcUsed)
                        this.usbCdcTimeDelayBetweenPackets = value;
                    else
                        this.timeDelayBetweenPackets = value;
                }
            }

            public UInt16 TimeDelayBetweenPackets_Normal
            {
                get
                {
                    if (this.isUSBCdcUsed)
                        return this.usbCdcTimeDelayBetweenPackets_Normal;
                    else
                        return this.timeDelayBetweenPackets_Normal;
                }
                set
                {
                    if (this.isUSBCdcUsed)
                        this.usbCdcTimeDelayBetweenPackets_Normal = value;
                    else
                        this.timeDelayBetweenPackets_Normal = value;
                }
            }

            public int PacketSizeNormal
            {
                get
                {
                    if (this.isUSBCdcUsed)
                        return this.usbCdcPacketSizeNormal;
                    else
                        return this.packetSizeNormal;
                }
                set
                {
                    if (this.isUSBCdcUsed)
                        this.usbCdcPacketSizeNormal = value;
                    else
                        this.packetSizeNormal = value;
                }
            }

            /// <summary>
            /// Multiplies the active bank's normal size by 64; with constructor values a plain port
            /// gives 8 × 64 = 512 and USB CDC gives 2 × 64 = 128. There is no setter, so change
            /// PacketSizeNormal instead.
            /// </summary>
            public int PacketSizeNormalInBytes
            {
                get
                {
                    if (this.isUSBCdcUsed)
                        return this.usbCdcPacketSizeNormal * COM_PACKET_SIZE_MAX;
                    else
                        return this.packetSizeNormal * COM_PACKET_SIZE_MAX;
                }
            }

            /// <summary>
            /// This is the passthrough packet size that GetPassthroughPacketSize returns.
            /// </summary>
            public int PacketSize
            {
                get
                {
                    if (this.isUSBCdcUsed)
                        return this.usbCdcPacketSize;
                    else
                        return this.packetSize;
                }
                set
                {
                    if (this.isUSBCdcUsed)
                        this.usbCdcPacketSize = value;
                    else
                        this.packetSize = value;
                }
            }

            /// <summary>
            /// Both fixed values come from outer-class constants and ignore the bank switch.
            /// </summary>
            public int PacketSizeForFT1A
            {
                get { return packetSizeForFT1A; }
            }

            public int UserProgramSendingSize
            {
                get { return userProgramSendingSize; }
            }

            public UInt16 DelayBetweenCommunication
            {
                get
                {
                    if (this.isUSBCdcUsed)
                        return this.usbDelayBetweenCommunication;
                    else
                        return this.serialDelayBetweenCommunication;
                }
                set
                {
                    if (this.isUSBCdcUsed)
                        this.usbDelayBetweenCommunication = value;
                    else
                        this.serialDelayBetweenCommunication = value;
                }
            }

            #endregion
        }

        #endregion


        #region [ Ethernet ]

        /// <summary>
        /// Holds one copy of each setting, with no bank switching; passthrough instead has its own
        /// packet size and delay fields next to the normal ones, and IsPassthrough decides which of
        /// them PacketSizeInBytes and the pause calculation use.
        /// </summary>
        public class Ethernet
        {
            #region [ Members ]

            private EthernetType ethernetType;
            private int baudRate;
            private int dataBits;
            private Parity parity;
            private int stopBits;

            private int timeOut;
            private int retry;
            /// <summary>
            /// packetSize and packetDelay serve normal traffic; the Passthru pair is used only
            /// while isPassthrough is true.
            /// </summary>
            private bool packetization;
            private int packetSize;  // x 64 bytes
            private int packetDelay;
            private int packetSizePassthru;  // x 64 bytes
            private int packetDelayPassthru;

            private int port;
            private List<string> ipAddressList;
            private string selectedIPAddress;      // IP Address if not AlwaysUseSelectedIP

            private bool alwaysUseSelectedIP;
            private bool isPassthrough;
            private int deviceNumber;
            /// <summary>
            /// network is not set in the constructor, so it starts at OneToOne, the first enum
            /// value; packetSizePassthru, packetDelayPassthru, delayBetweenCommunication and
            /// isPassthrough likewise start at 0 or false.
            /// </summary>
            private CommunicationSettings.NetWork network;
            private UInt16 delayBetweenCommunication;

            public const int PassthruPortNo = 2538;
            public const int MinimumTimeout = 3000;             // This is in millisecond; 3 seconds
            #endregion

            #region [ Constructor ]

            /// <summary>
            /// Defaults match the plain serial line settings (9600, 7 data bits, Even, 1 stop bit)
            /// with a 2000 ms timeout, one retry and packetization off; the port comes from
            /// Constant.EtherPortNumForMaintenance.
            /// </summary>
            public Ethernet()
            {
                this.ethernetType = EthernetType.ConfigureSerialPort;
                this.baudRate = COM_BOUD_RATE_DEFAULT;
                this.parity = Parity.Even;
                this.dataBits = 7;
                this.stopBits = 1;

                this.timeOut = 2000;          // This is in millisecond; 2 seconds
                this.retry = 1;
                this.packetization = false;
                this.packetDelay = 0;
                this.packetSize = 2;
                this.deviceNumber = 0;

                this.port = Constant.EtherPortNumForMaintenance;
                this.ipAddressList = new List<string>();
                this.selectedIPAddress = "192.168.1.5";
                this.alwaysUseSelectedIP = false;
            }

            #endregion

            /// <summary>
            /// This auto-property starts false; GetCommunicationString shows Modbus TCP for it only
            /// when passthrough is off.
            /// </summary>
            public bool MaintenanceCommunicationOverModbusTCP
            {
                get;
                set;
            }

            /// <summary>
            /// Follows the same rule as Serial: one-to-one gives 255, and one-to-N gives
            /// DeviceNumber.
            /// </summary>
            public int GetDeviceNumber()
            {
                if (this.NetworkSelected == NetWork.OneToOne)
                    return DEFAULT_DEVICE_NUMBER;
                else
                    return this.DeviceNumber;
            }

            /// <summary>
            /// Uses the same fallback numbers as a plain serial port but reads the Ethernet
            /// section, and adds PacketDelayPassthru rather than PacketDelay: at 19200 with a
            /// stored value of 66 and a delay of 10 it returns 76. Unlisted rates contribute 0, and
            /// a call with passthrough off throws.
            /// </summary>
            public int GetPauseBetweenPacketsForPassthru(UInt32 baudRate, string iniFilePath)
            {
                int pausePackets = 0;
                if (this.IsPassthrough)
                {
                    INIFile iniFile = INICollection.Instance.GetINIFile(iniFilePath);
                    switch (baudRate)
                    {
                        case 115200:
                            pausePackets = iniFile.ReadValue("Ethernet", "PauseBetweenPackets115200", 0);
                            break;
                        case 57600:
                            pausePackets = iniFile.ReadValue("Ethernet", "PauseBetweenPackets57600", 21);
                            break;
                        case 38400:
                            pausePackets = iniFile.ReadValue("Ethernet", "PauseBetweenPackets38400", 33);
                            break;
                        case 19200:
                            pausePackets = iniFile.ReadValue("Ethernet", "PauseBetweenPackets19200", 66);
                            break;
                        case 9600:
                            pausePackets = iniFile.ReadValue("Ethernet", "PauseBetweenPackets9600", 133);
                            break;
                        case 4800:
                            pausePackets = iniFile.ReadValue("Ethernet", "PauseBetweenPackets4800", 266);
                            break;
                        case 2400:
                            pausePackets = iniFile.ReadValue("Ethernet", "PauseBetweenPackets2400", 532);
                            break;
                        case 1200:
                            pausePackets = iniFile.ReadValue("Ethernet", "PauseBetweenPackets1200", 1064);
                            break;
                    }
                }
                else
                    throw new System.Exception("Passthrough not selected.");

                return (pausePackets + PacketDelayPassthru);
            }

            /// <summary>
            /// Returns PacketSizePassthru, not PacketSize; it is 0 until assigned.
            /// </summary>
            public int GetPassthroughPacketSize()
            {
                int passThroughPacketSize = 1;
                if (this.IsPassthrough)
                    passThroughPacketSize = this.PacketSizePassthru;
                else
                    throw new System.Exception("Passthrough not selected.");

                return passThroughPacketSize;
            }

            #region [ Properties ]

            public EthernetType EthernetType
            {
                get { return this.ethernetType; }
                set { this.ethernetType = value; }
            }

            public int BaudRate
            {
                get { return this.baudRate; }
                set { this.baudRate = value; }
            }

            public int DataBits
            {
                get { return this.dataBits; }
                set { this.dataBits = value; }
            }

            public Parity ParitySelected
            {
                get { return this.parity; }
                set { this.parity = value; }
            }

            public int StopBits
            {
                get { return this.stopBits; }
                set { this.stopBits = value; }
            }

            public int TimeOut
            {
                get { return this.timeOut; }
                set { this.timeOut = value; }
            }

            public int Retry
            {
                get { return this.retry; }
                set { this.retry = value; }
            }

            public bool Packetization
            {
                get { return this.packetization; }
                set { this.packetization = value; }
            }

            public int PacketSize
            {
                get { return this.packetSize; }
                set { this.packetSize = value; }
            }

            public int PacketSizePassthru
            {
                get { return this.packetSizePassthru; }
                set { this.packetSizePassthru = value; }
            }

            /// <summary>
            /// Uses the passthrough size while IsPassthrough is true and the normal size otherwise,
            /// each multiplied by 64; with constructor values that is 0 or 2 × 64 = 128.
            /// </summary>
            public int PacketSizeInBytes
            {
                get
                {
                    if (this.IsPassthrough)
                        return this.PacketSizePassthru * COM_PACKET_SIZE_MAX;
                    else
                        return this.PacketSize * COM_PACKET_SIZE_MAX;
                }
            }

            public int PacketDelay
            {
                get { return this.packetDelay; }
                set { this.packetDelay = value; }
            }

            public int PacketDelayPassthru
            {
                get { return this.packetDelayPassthru; }
                set { this.packetDelayPassthru = value; }
            }

            public int Port
            {
                get { return this.port; }
                set { this.port = value; }
            }

            public string SelectedIPAddress
            {
                get { return this.selectedIPAddress; }
                set { this.selectedIPAddress = value; }
            }

            /// <summary>
            /// The Set* values and their IsChange* flags are plain auto-properties with no checks,
            /// and nothing here links a value to its flag.
            /// </summary>
            public string SetIPAddress { get; set; }

            public string SetSubnetMask { get; set; }

            public string SetDefaultGateway { get; set; }

            public int SetPortNo { get; set; }

            public bool IsChangeIPAddress { get; set; }

            public bool IsChangeSubnetMask { get; set; }

            public bool IsChangeDefaultGateway { get; set; }

            public bool IsChangePortNo { get; set; }

            public string IPSettingType { get; set; }

            /// <summary>
            /// When this is true and neither passthrough nor Modbus TCP is set,
            /// GetCommunicationString shows SelectedIPAddress.
            /// </summary>
            public bool AlwaysUseSelectedIP
            {
                get { return alwaysUseSelectedIP; }
                set { alwaysUseSelectedIP = value; }
            }

            /// <summary>
            /// Switches PacketSizeInBytes to the passthrough size and lets the passthrough methods
            /// run instead of throwing.
            /// </summary>
            public bool IsPassthrough
            {
                get { return this.isPassthrough; }
                set { this.isPassthrough = value; }
            }

            public int DeviceNumber
            {
                get { return this.deviceNumber; }
                set { this.deviceNumber = value; }
            }

            public CommunicationSettings.NetWork NetworkSelected
            {
                get { return this.network; }
                set { this.network = value; }
            }

            public UInt16 DelayBetweenCommunication
            {
                get { return this.delayBetweenCommunication; }
                set { this.delayBetweenCommunication = value; }
            }

            #endregion
        }

        #endregion
    }
}
