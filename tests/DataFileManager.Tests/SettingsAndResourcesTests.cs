/*
 * Writes communication settings and PLC IP-address entries through CommunicationDataSerializer
 * into a temporary Preference.ini, drops the cached INI instance, reads everything back through a
 * new serializer and compares it field by field. The folder is deleted in the finally block even
 * when an assertion fails.
 */
using System;
using System.IO;
using DataFileManager.Globals.Communication;
using DataFileManager.Globals.INIFileHandler;
using DataFileManager.Serialization;
using Xunit;

namespace DataFileManager.Tests
{
    public class SettingsAndResourcesTests
    {
        [Fact]
        public void CommunicationSettingsWrittenToPreferenceIniReadBack()
        {
            // The folder is not created here; the finally block deletes it only if it exists, so a
            // failure before any write leaves nothing to clean.
            string folder = Path.Combine(Path.GetTempPath(), "dfm-test-" + Guid.NewGuid().ToString("N"));
            string iniPath = Path.Combine(folder, "Preference.ini");
            try
            {
                // Both the serial and the Ethernet parts are filled, even though Ethernet is the
                // selected type, so the read-back checks that neither part is lost.
                CommunicationSettings written = new CommunicationSettings();
                written.SelectedConnectionType = CommunicationSettings.ConnectionType.Ethernet;
                written.EthernetComm.EthernetType = CommunicationSettings.EthernetType.RawTCPIPConnection;
                written.EthernetComm.TimeOut = 4500;
                written.SerialComm.COMPort = "COM3";
                written.SerialComm.BaudRate = 19200;
                written.SerialComm.ParitySelected = CommunicationSettings.Parity.Odd;
                written.SerialComm.IsUSBCdcUsed = true;
                written.SerialComm.TimeOut = 6000;

                CommunicationDataSerializer serializer = new CommunicationDataSerializer(iniPath);
                serializer.Write(written);
                serializer.WriteValue("PLCIPAddress.ini", "Other Settings", "Current Row", "2");
                serializer.WriteValue("PLCIPAddress.ini", "IP Address Settings 2", "IP Address", "127.0.0.1");
                serializer.WriteValue("PLCIPAddress.ini", "IP Address Settings 2", "Port Number", "2102");

                // A fresh read of the file, not the kept instance.
                INICollection.Instance.RemoveINIFile(iniPath);
                CommunicationSettings read = new CommunicationDataSerializer(iniPath).Read(new CommunicationSettings());
                // The IP-address file is read by its full path in the folder of Preference.ini,
                // which is where the test expects WriteValue to have put it.
                read.EthernetComm = serializer.ReadIPAddress(Path.Combine(folder, "PLCIPAddress.ini"), read.EthernetComm, false);

                Assert.Equal(CommunicationSettings.ConnectionType.Ethernet, read.SelectedConnectionType);
                Assert.Equal(CommunicationSettings.EthernetType.RawTCPIPConnection, read.EthernetComm.EthernetType);
                Assert.Equal(4500, read.EthernetComm.TimeOut);
                Assert.True(read.SerialComm.IsUSBCdcUsed);
                Assert.Equal(6000, read.SerialComm.TimeOut);
                read.SerialComm.IsUSBCdcUsed = false;
                Assert.Equal("COM3", read.SerialComm.COMPort);
                Assert.Equal(19200, read.SerialComm.BaudRate);
                Assert.Equal(CommunicationSettings.Parity.Odd, read.SerialComm.ParitySelected);
                Assert.Equal("127.0.0.1", read.EthernetComm.SelectedIPAddress);
                // The port was written as the string "2102" and is compared as a number.
                Assert.Equal(2102, read.EthernetComm.Port);
            }
            finally
            {
                if (Directory.Exists(folder))
                {
                    Directory.Delete(folder, true);
                }
            }
        }
    }
}
