/*
 * Declares types and a field nested in the communication settings dialog. The string constants
 * name the WMI class Win32_NetworkAdapterConfiguration and several of its property names. The enum
 * gives the outcome codes for configuring an adapter.
 */
using System.Net;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using System.Management;
using DataFileManager.Globals.ResourceManagement;
using System.ComponentModel;

namespace DataFileManager.GUI
{
    public partial class CommunicationSettingsDialog : Form
    {
        #region **Settings**
        public class NetworkAdapterConstants 
        {
            public const string IP_ADDRESS_SEPARATOR = ".";
            public const string MANAGEMENT_CLASS = "Win32_NetworkAdapterConfiguration";
            public const string MANAGEMENTOBJECT_CAPTION = "Caption";
            public const string MANAGEMENTOBJECT_IPENABLED = "IPEnabled";
            public const string MANAGEMENTOBJECT_DESCRIPTION = "Description";
            public const string MANAGEMENTOBJECT_PCI = "PCI";
            public const string MANAGEMENTOBJECT_WIRELESS = "Wireless";
            public const string MANAGEMENTOBJECT_MACADDRESS = "MACAddress";
            public const string MANAGEMENTOBJECT_IPADDRESS = "IPAddress";
            public const string MANAGEMENTOBJECT_IPSUBNET = "IPSubnet";
        }

        /// <summary>
        /// Success is the first member, so it is also the enum's default value, 0.
        /// </summary>
        public enum NetworkAdapterConfigResult
        {
            Success,
            ArgumentError,
            ConnectionError,
            Failure
        }

        #endregion
        /// <summary>
        /// Being static, one IPv4 UDP socket is created with the type and shared by every instance
        /// of the dialog.
        /// </summary>
        static Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
    }
}
