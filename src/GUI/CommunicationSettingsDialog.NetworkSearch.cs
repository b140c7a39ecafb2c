/*
 * Finds controllers on the local network with a UDP broadcast and lets the user pick one in the
 * communication settings dialog. It can also add IP addresses to the local network adapter so the
 * PC can reach controllers that sit on another subnet. Adapters are read through WMI's
 * Win32_NetworkAdapterConfiguration class. The chosen adapter is kept in the currentAdapter field,
 * which the broadcast socket then binds to. Search results go into ipSearchingResult, are merged
 * into the grid's ipBrowserList, and are written back to GlobalObjects.KeepIPAddressData, so the
 * same rows survive each time the dialog reopens.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Management;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DataFileManager.Globals;
using DataFileManager.Globals.Functions;
using DataFileManager.Globals.ResourceManagement;
using WindOINV3.CDC;
using DataFileManager.Globals.Objects;
using DataFileManager.Globals.Constants;

namespace DataFileManager.GUI
{
	public partial class CommunicationSettingsDialog : Form
	{
        #region EventHandlers
        /// <summary>
        /// Bluetooth fixes the serial line parameters, so the baud, data bits, parity, stop bits
        /// and automatic detection controls are all turned off. One-to-N mode is turned off as
        /// well, and a checked 1:N is first moved to 1:1. Clearing the box turns those controls
        /// back on. The device number stays off in 1:1 mode, because it is only used for 1:N.
        /// </summary>
        private void checkBoxUseBluetoothComOption_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBoxUseBluetoothComOption.Checked == true)
            {
                this.cmbBaudRate.Enabled = false;
                this.cmbDataBits.Enabled = false;
                this.cmbParity.Enabled = false;
                this.cmbStopBits.Enabled = false;
                this.btnAutomaticDetection.Enabled = false;
                if (this.radioOneToN.Checked == true)
                {
                    this.radioOneToOne.Checked = true;
                }
                this.radioOneToN.Enabled = false;
                this.lblDeviceNumber.Enabled = false;
                this.nudDeviceNumber.Enabled = false;
                this.nudMaxDataSize.Enabled = false;
            }
            else
            {
                this.cmbBaudRate.Enabled = true;
                this.cmbDataBits.Enabled = true;
                this.cmbParity.Enabled = true;
                this.cmbStopBits.Enabled = true;
                this.btnAutomaticDetection.Enabled = true;
                this.radioOneToN.Enabled = true;
                if (this.radioOneToOne.Checked == true)
                {
                    this.lblDeviceNumber.Enabled = false;
                    this.nudDeviceNumber.Enabled = false;
                }
                else
                {
                    this.lblDeviceNumber.Enabled = true;
                    this.nudDeviceNumber.Enabled = true;
                }
                this.nudMaxDataSize.Enabled = true;

            }
        }

        /// <summary>
        /// Rebuilds the target grid for the adapter picked in cmbNetworkAdapter. The network is
        /// searched only when that adapter is IP-enabled. Otherwise ipSearchingResult keeps the
        /// results of the last search. The adapter error box appears only when
        /// GlobalObjects.IsDoubleClickStarting is set. In every other case, an adapter that is not
        /// alive simply leads to a rebuild without a new search.
        /// </summary>
        private void SetIPAddressPortNo()
        {
            // The handler is detached while the grid is rebuilt, so rebinding does not raise
            // edits, and it is reattached at the end. The early return below also reattaches it.
            this.dgvTargetList.CellValueChanged -= dgvTargetList_CellValueChanged;
            if (this.cmbNetworkAdapter.SelectedItem != null)
            {
                var tempNetworkAdapter = this.cmbNetworkAdapter.SelectedItem.ToString();
                // IsSelectedAdapterAlive also stores the matching WMI object in currentAdapter,
                // and DoSearch needs that object to bind its socket.
                if (IsSelectedAdapterAlive(tempNetworkAdapter))
                {
                    DoSearch();
                }
                else
                {
                    if (GlobalObjects.IsDoubleClickStarting)
                    {
                        string message = XMLResourceManager.Default.GetMLString("WNV_NETWORK_ADAPTER_INVLID_ERRMSG_50", "Network adapter is not present or invalid.\nPlease check the network settings from the Control Panel.");
                        string title = XMLResourceManager.Default.GetMLString("DATA_FILE_MANAGER_0", "Data File Manager");
                        MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // DialogResult.None keeps the dialog open so the user can choose another
                        // adapter.
                        this.DialogResult = DialogResult.None;
                        this.cmbNetworkAdapter.Focus();
                        this.dgvTargetList.CellValueChanged += dgvTargetList_CellValueChanged;
                        return;
                    }
                }
            }
            
            // Get list bingding broswer
            ipBrowserList.Clear();
            // The grid list is cleared first, because GetDataFromGlobalKeepToView only appends the
            // kept entries to it.
            if (GlobalObjects.IsFirstOpenDFM)
            {
                GetDataFromGlobalKeepToView();
                AddSearchResultToDataGridView();
                // On the first open the first row is always preselected, and the flag is then
                // cleared, so later rebuilds follow the saved selection instead.
                if (ipBrowserList.Count > 0)
                {
                    ipBrowserList[0].IsSelected = true;
                }
                GlobalObjects.IsFirstOpenDFM = false;
            }
            else
            {
                GetDataFromGlobalKeepToView();
                AddSearchResultToDataGridView();
                if (GlobalObjects.KeepIPAddressData.Count == 0)
                {
                    // With no kept entries, the grid holds only search results. A single result is
                    // selected automatically, and several results are left for the user to choose
                    // from.
                    if (ipSearchingResult.Count == 1)
                    {
                        ipBrowserList[0].IsSelected = true;
                    }
                }
                else if (GlobalObjects.SelectedIpNo >= 0)
                {
                    // GlobalObjects.SelectedIpNo must be a valid row index here, because it is
                    // used directly on ipBrowserList.
                    ipBrowserList[GlobalObjects.SelectedIpNo].IsSelected = true;
                }
                bindingSource.ResetBindings(true);
                this.dgvTargetList.Refresh();

            }

            // Writes the merged grid back to the global store, so MAC and type values found by
            // this search are kept for the next time the dialog opens.
            SetDataFromViewToGlobalKeep();
            this.dgvTargetList.CellValueChanged += dgvTargetList_CellValueChanged;
        }

        /// <summary>
        /// Set the content in network adapter.
        /// </summary>
        public void SetAdapterCmboBox()
        {
            // Fills the adapter combo box and picks the adapter to show. If the preference file
            // names a saved adapter under "HMI Ethernet" / "Network Adapter", that adapter is
            // chosen. If nothing is saved, the wired adapter reported by GetAdapterName is chosen,
            // and failing that, the first adapter. An empty item is added when there is nothing
            // valid to select. This covers an empty adapter list, and a saved adapter that no
            // longer exists, so the box shows a blank entry instead of a wrong adapter.
            string cableNetWork = string.Empty;
            List<string> adapterNameList = GetAdapterName(out cableNetWork);

            cmbNetworkAdapter.Items.Clear();
            this.cmbNetworkAdapter.Items.AddRange(adapterNameList.ToArray());
            GlobalFunctions.PreferenceIni.ReadSections();
            string usedAdapter = GlobalFunctions.PreferenceIni.ReadValue("HMI Ethernet", "Network Adapter", string.Empty);
            if (string.IsNullOrEmpty(usedAdapter))
            {
                string tempAdapter = string.Empty;
                if (!string.IsNullOrEmpty(cableNetWork))
                {
                    tempAdapter = cableNetWork;
                }
                else if (adapterNameList.Count > 0)
                {
                    tempAdapter = adapterNameList[0];
                }
                else
                {
                    cmbNetworkAdapter.Items.Add(string.Empty);
                }
                // When there are no adapters, tempAdapter is still the empty string, so this line
                // selects the empty item added just above.
                cmbNetworkAdapter.SelectedItem = tempAdapter;
            }
            else
            {
                if (adapterNameList.Contains(usedAdapter))
                {
                    cmbNetworkAdapter.SelectedItem = usedAdapter;
                }
                else
                {
                    cmbNetworkAdapter.Items.Add(string.Empty);
                    cmbNetworkAdapter.SelectedItem = string.Empty;
                }
            }
        }

        /// <summary>
        /// Throw network adapter whether available or not .
        /// </summary>
        /// <param name="adapter">Network adapter name</param>
        /// <returns>Whether available or not</returns>
        public bool IsSelectedAdapterAlive(string adapter)
        {
            // Returns true only for a non-empty name that matches an IP-enabled adapter. Names are
            // compared after dropping the first 11 characters of Caption, the same cut used in
            // GetAdapterName, so combo box text and WMI captions line up. On a match,
            // currentAdapter is set as a side effect. On no match, currentAdapter keeps its
            // earlier value.
            var phyiscalAdapter = false;
            var networkAdapterCollection = new ManagementClass("Win32_NetworkAdapterConfiguration");
            foreach (ManagementObject tempNetworkAdapterConfiguration in networkAdapterCollection.GetInstances())
            {
                //問題を回避するため、IP情報が設定されておらず、IPが使用不可の状態のものはフィルタリングしています。
                if (!string.IsNullOrEmpty(adapter) && adapter.Equals(((string)tempNetworkAdapterConfiguration["Caption"]).Substring(11))
                    && ((Boolean)tempNetworkAdapterConfiguration["IPEnabled"]))
                {
                    phyiscalAdapter = true;
                    currentAdapter = tempNetworkAdapterConfiguration;
                    break;
                }
            }
            return phyiscalAdapter;
        }

        /// <summary>
        /// Throw the information about the choosed adapter.
        /// </summary>
        /// <param name="adapterName">The name of chosed adapter.</param>
        /// <returns>The information of chosed adapter.</returns>
        private ManagementObject GetAdapter(string adapterName)
        {
            // Uses the same match as IsSelectedAdapterAlive: the adapter must be IP-enabled, and
            // its name is Caption without its first 11 characters. The WMI object is returned
            // rather than stored, and null comes back when nothing matches. CheckAndAddIPAddress
            // reads that object's IPAddress, IPSubnet, MACAddress and IPEnabled properties.
            var networkAdapterCollection = new ManagementClass("Win32_NetworkAdapterConfiguration");
         
            foreach (ManagementObject tempNetworkAdapterConfiguration in networkAdapterCollection.GetInstances())
            {
                //問題を回避するため、IP情報が設定されておらず、IPが使用不可の状態のものはフィルタリングしています。
                if (((Boolean)tempNetworkAdapterConfiguration["IPEnabled"]) && string.Equals(adapterName, ((string)tempNetworkAdapterConfiguration["Caption"]).Substring(11)))
                {
                    return tempNetworkAdapterConfiguration;
                }
            }
            return null;
        }

        /// <summary>
        /// Throw the all usable network adapter.
        /// </summary>
        /// <param name="cableNetwork">The cable network adapter name.</param>
        /// <returns>The name list of all usable adapter.</returns>
        public List<string> GetAdapterName(out string cableNetwork)
        {
            // Lists every IP-enabled adapter by its shortened Caption. As a side result, it
            // reports the wired adapter. This is the first IP-enabled adapter whose Description
            // contains "PCI" but not "Wireless". Once one is found, later adapters are not checked
            // for this, so only the first match is reported. If none matches, cableNetwork stays
            // empty.
            cableNetwork = string.Empty;
            List<string> AdapterList = new List<string>();
            string tempAdapter = string.Empty;
            string tempCableNetwork = string.Empty;
            var networkAdapterCollection = new ManagementClass("Win32_NetworkAdapterConfiguration");
            foreach (ManagementObject tempNetworkAdapterConfiguration in networkAdapterCollection.GetInstances())
            {
                if ((Boolean)tempNetworkAdapterConfiguration["IPEnabled"])
                {
                    tempAdapter = (string)tempNetworkAdapterConfiguration["Caption"];
                    AdapterList.Add(tempAdapter.Substring(11));
                    if (string.IsNullOrEmpty(cableNetwork))
                    {
                        tempCableNetwork = (string)tempNetworkAdapterConfiguration["Description"];
                        if (tempCableNetwork.Contains("PCI") && !tempCableNetwork.Contains("Wireless"))
                        {
                            cableNetwork = tempAdapter.Substring(11);
                        }
                    }
                }
            }
            return AdapterList;
        }

        /// <summary>
        /// Data addition
        /// </summary>
        private void AddSearchResultToDataGridView()
        {
            // Merges the latest search results into the grid list, keyed by IP address. If a row's
            // port also matches, its MAC and type number are refreshed. If the IP matches but the
            // port differs, both are blanked, because the device answered on another port. Found
            // addresses with no row are appended unselected. Rows whose IP was not found are then
            // blanked, so only devices that answered show MAC and type.
            if (ipSearchingResult.Count > 0)
            {
                int tempIndex = -1;
                foreach (var tempAddress in ipSearchingResult)
                {
                    tempIndex = this.ipBrowserList.FindIndex(item => item.StrIPAddress == tempAddress.IPAddress);
                    if (tempIndex >= 0)
                    {
                        if ((ipBrowserList[tempIndex].StrIPAddress == tempAddress.IPAddress) && ipBrowserList[tempIndex].StrPortNo == tempAddress.TargetPortNumber.ToString())
                        {
                            ipBrowserList[tempIndex].StrMacAddress = tempAddress.MACAddress;
                            ipBrowserList[tempIndex].StrTypeNo = tempAddress.TypeNumber;
                        }
                        else
                        {
                            ipBrowserList[tempIndex].StrMacAddress = string.Empty;
                            ipBrowserList[tempIndex].StrTypeNo = string.Empty;
                        }
                    }
                    else
                    {
                        IPAddressListBindingBrowser temp = new IPAddressListBindingBrowser()
                        {
                            IsSelected = false,
                            StrIPAddress = tempAddress.IPAddress,
                            StrMacAddress = tempAddress.MACAddress,
                            StrPortNo = tempAddress.TargetPortNumber.ToString(),
                            StrTypeNo = tempAddress.TypeNumber
                        };
                        ipBrowserList.Add(temp);
                    }
                }

                foreach (var temp in ipBrowserList)
                {
                    tempIndex = this.ipSearchingResult.FindIndex(item => item.IPAddress == temp.StrIPAddress);
                    if (tempIndex < 0)
                    {
                        temp.StrMacAddress = string.Empty;
                        temp.StrTypeNo = string.Empty;
                    }
                }
            }
            else
            {
                // With no results at all, every row loses its MAC and type number, but the rows
                // themselves stay.
                foreach (var tempList in ipBrowserList)
                {
                    tempList.StrMacAddress = string.Empty;
                    tempList.StrTypeNo = string.Empty;
                }
            }

            if (ipBrowserList != null && ipBrowserList.Count > 0)
            {
                // The first row is selected only when nothing is selected yet and no saved
                // selection index exists (GlobalObjects.SelectedIpNo < 0).
                if (!ipBrowserList.Any(i => i.IsSelected) && GlobalObjects.SelectedIpNo < 0)
                {
                    ipBrowserList[0].IsSelected = true;
                }
            }
            // ResetBindings(true) tells the grid that the list's structure may have changed, so
            // appended rows appear as well as edited ones.
            bindingSource.ResetBindings(true);
            this.dgvTargetList.Refresh();
        }

        /// <summary>
        /// Search IP address list
        /// </summary>
        /// <returns></returns>
        private bool DoSearch()
        {
            // Searches only if no other UDP listener holds the search port, because SendRequest
            // binds to that port. When the port is taken, ipSearchingResult is left as it was. The
            // return value is true when at least one device replied.
            bool isSearched = false;
            if (!IsSearchPortInUse())
            {
                ipSearchingResult = SearchMICRO();
                isSearched = ipSearchingResult.Count > 0;
            }

            return isSearched;
        }

        /// <summary>
        /// Checks whether another socket already listens on the search port.
        /// </summary>
        /// <returns></returns>
        public bool IsSearchPortInUse()
        {
            // Looks at the system's active UDP listeners for one on
            // Constant.IPADDRESS_SEARCH_PORT_NUMBER. This checks the port number only, on any
            // local address.
            bool isPortInUse = false;
            IPGlobalProperties tProperties = IPGlobalProperties.GetIPGlobalProperties();
            foreach (IPEndPoint p in tProperties.GetActiveUdpListeners())
            {
                if (p.Port == Constant.IPADDRESS_SEARCH_PORT_NUMBER)
                {
                    isPortInUse = true;
                    break;
                }
            }

            return isPortInUse;
        }

        /// <summary>
        /// Search the network
        /// </summary>
        /// <returns></returns>
        public List<IPAddressSearchingCDC> SearchMICRO()
        {
            // The order matters. SendRequest creates and binds the socket field and sends the
            // broadcast. Receive then reads replies on that same socket and closes it.
            SendRequest();
            return AddRevDataToCDC(Receive());
        }

        /// <summary>
        /// Send the search command
        /// </summary>
        private void SendRequest()
        {
            // Binds a broadcast-enabled UDP socket to the first IP address of currentAdapter, on
            // the search port, so the request goes out through that adapter and replies come back
            // to the same port. The request is 8 bytes: 0x02, the two characters "SH", four zero
            // bytes, and 0x0D. The tempBinaryCounter array only supplies the count of zero bytes.
            // Any exception is swallowed, so errors from socket setup or sending do not reach the
            // caller.
            try
            {
                socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
                socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Broadcast, 1);

                var EPClient = new IPEndPoint(IPAddress.Parse(((string[])currentAdapter["IPAddress"])[0]), Constant.IPADDRESS_SEARCH_PORT_NUMBER);
                socket.Bind(EPClient);
                List<byte> Data = new List<byte>();
                Data.Add(0x02);
                foreach (char word in "SH")
                {
                    Data.Add(Convert.ToByte(word));
                }
                byte[] tempBinaryCounter = new byte[4];
                for (int count = 0; count < tempBinaryCounter.Length; count++)
                {
                    Data.Add(0);
                }
                Data.Add(0x0D);

                byte[] sendData = new byte[Data.Count];
                for (int count = 0; count < Data.Count; count++)
                {
                    sendData[count] = Data[count];
                }
                EPClient = new IPEndPoint(IPAddress.Broadcast, Constant.IPADDRESS_SEARCH_PORT_NUMBER);
                socket.SendTo(sendData, EPClient);
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Collects valid 64-byte replies until no datagram arrives for 500 ms. The loop has no
        /// other exit. The receive timeout raises a SocketException, which ends it, and the finally
        /// block then closes the socket created by SendRequest. So SendRequest must run first, and
        /// the socket cannot be used again afterwards.
        /// </summary>
        private List<byte[]> Receive()
        {
            List<byte[]> receiveData = new List<byte[]>();
            socket.ReceiveTimeout = 500;
            var EPServer = new IPEndPoint(IPAddress.Any, Constant.IPADDRESS_SEARCH_PORT_NUMBER);
            try
            {

                while (true)
                {
                    //Callback the serverIPAddress
                    byte[] tempAddress = new byte[4];
                    string serverAddress = string.Empty;
                    EndPoint tempClient = EPServer;
                    byte[] revData = new byte[64];
                    if (socket.ReceiveFrom(revData, ref tempClient) > 0)
                    {
                        // Replies must start with 0x06 "SH" and have 0x0D at index 63, the last
                        // byte of the 64-byte buffer. The controller address in bytes
                        // 3..6 must equal the sender's address; this rejects replies relayed from
                        // elsewhere and our own broadcast.
                        if (revData[0] == 0x06 && revData[1] == Convert.ToByte("SH"[0]) && revData[2] == Convert.ToByte("SH"[1])
                            && revData[63] == 0x0D)
                        {
                            for (int count = 0; count < tempAddress.Length; count++)
                            {
                                tempAddress[count] = revData[count + 3];
                            }
                            serverAddress = GetAddressStringFromBytes(tempAddress);
                            if (((IPEndPoint)(tempClient)).Address.ToString() == serverAddress)
                            {
                                receiveData.Add(revData);
                            }
                        }
                    }
                }
            }
            catch (SocketException ex)
            {
                var sec = ex.SocketErrorCode;
            }
            catch (Exception) { }
            finally
            {
                socket.Close();
            }
            return receiveData;
        }

        public static string GetAddressStringFromBytes(byte[] bytes)
        {
            return bytes[0].ToString(System.Globalization.CultureInfo.CurrentCulture) + "." +
                    bytes[1].ToString(System.Globalization.CultureInfo.CurrentCulture) + "." +
                    bytes[2].ToString(System.Globalization.CultureInfo.CurrentCulture) + "." +
                    bytes[3].ToString(System.Globalization.CultureInfo.CurrentCulture);
        }

        public static byte[] GetAddressBytesFromString(string word)
        {
            string[] ss = word.Split('.');
            return new byte[] { (byte)int.Parse(ss[0]), (byte)int.Parse(ss[1]),
                (byte)int.Parse(ss[2]), (byte)int.Parse(ss[3])};
        }

        /// <summary>
        /// Decodes each validated reply by fixed offsets. Bytes 3..6 hold the IP address, 7..12 the
        /// MAC address, 13..14 the port, 15..46 the type number as text, 47..48 the version, and
        /// 51..54 the subnet mask. When one device answers more than once, only its first reply is
        /// kept, because later replies with an IP already in the list are skipped.
        /// </summary>
        private List<IPAddressSearchingCDC> AddRevDataToCDC(List<byte[]> list)
        {
            IPAddressSearchingCDC _iPAddressSearching;
            List<IPAddressSearchingCDC> addedList = new List<IPAddressSearchingCDC>();
            List<byte> revData;
            byte[] bytes;
            byte[] all = new byte[64];
            for (int count1 = 0; count1 < list.Count; count1++)
            {
                all = list[count1];
                revData = new List<byte>(all);

                _iPAddressSearching = new IPAddressSearchingCDC();

                bytes = new byte[4];
                for (int i = 0; i < bytes.Length; i++)
                {
                    bytes[i] = all[i + 3];
                }
                _iPAddressSearching.IPAddress = GetAddressStringFromBytes(bytes);

                if (addedList.FindIndex(item => item.IPAddress == _iPAddressSearching.IPAddress) == -1)
                {
                    bytes = new byte[6];
                    for (int i = 0; i < bytes.Length; i++)
                    {
                        bytes[i] = all[i + 7];
                    }
                    _iPAddressSearching.MACAddress = GetMACAddressStringFromBytes(bytes).ToUpperInvariant();

                    bytes = new byte[2];
                    for (int i = 0; i < bytes.Length; i++)
                    {
                        bytes[i] = all[i + 13];
                    }
                    // The two port bytes are read big-endian. For example, 0x09, 0xE9 gives 2537.
                    _iPAddressSearching.TargetPortNumber = GetDECFromHEX(bytes);

                    bytes = new byte[32];
                    for (int i = 0; i < bytes.Length; i++)
                    {
                        bytes[i] = all[i + 15];
                    }
                    // The type number is a 32-byte field padded with NULs. Encoding.Default is the
                    // system ANSI code page, and trailing '\0' characters are trimmed.
                    _iPAddressSearching.TypeNumber = Encoding.Default.GetString(bytes).TrimEnd('\0');

                    bytes = new byte[2];
                    for (int i = 0; i < bytes.Length; i++)
                    {
                        bytes[i] = all[i + 47];
                    }
                    // The version uses the same big-endian reading. For example, 0x00, 0x66 gives
                    // 102, the lowest version GetMICROAccessRange accepts.
                    _iPAddressSearching.Version = GetDECFromHEX(bytes);

                    bytes = new byte[4];
                    for (int i = 0; i < bytes.Length; i++)
                    {
                        bytes[i] = all[i + 51];
                    }
                    _iPAddressSearching.SubnetMask = GetAddressStringFromBytes(bytes);

                    addedList.Add(_iPAddressSearching);
                }
            }
            return addedList;
        }

        /// <summary>
        /// Formats six bytes as colon-separated two-digit hex. For example, {0x00, 0x1A, 0x2B,
        /// 0x3C, 0x4D, 0x5E} becomes "00:1A:2B:3C:4D:5E".
        /// </summary>
        private string GetMACAddressStringFromBytes(byte[] bytes)
        {
            return bytes[0].ToString("X2", System.Globalization.CultureInfo.CurrentCulture) + ":" +
                bytes[1].ToString("X2", System.Globalization.CultureInfo.CurrentCulture) + ":" +
                bytes[2].ToString("X2", System.Globalization.CultureInfo.CurrentCulture) + ":" +
                bytes[3].ToString("X2", System.Globalization.CultureInfo.CurrentCulture) + ":" +
                bytes[4].ToString("X2", System.Globalization.CultureInfo.CurrentCulture) + ":" +
                bytes[5].ToString("X2", System.Globalization.CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Get the value which convert from Hex byte array to Dec.
        /// </summary>
        /// <param name="bytes">The Hex byte array.</param>
        /// <returns>The converted Dec value.</returns>
        private int GetDECFromHEX(byte[] bytes)
        {
            // Joins the bytes as two-digit hex text and parses the result as base 16, which reads
            // them as a big-endian number. For example, {0x01, 0x02} becomes "0102", which gives
            // 258. More than four bytes would overflow Convert.ToInt32, but the callers here pass
            // two.
            string HexStr = string.Empty;
            for (int i = 0; i < bytes.Length; i++)
            {
                HexStr += bytes[i].ToString("X2", System.Globalization.CultureInfo.CurrentCulture);
            }
            return Convert.ToInt32(HexStr, 16);
        }

        /// <summary>
        /// Read the stored IP address settings from the ini file into GlobalObjects.KeepIPAddressData.
        /// </summary>
        private void InitGlobalkeepByInifile()
        {
            // Reads PDIPAddress.ini from the user's roaming application data folder. Its entry
            // count comes from "Other Settings" / "Entry Number". If the count is missing it
            // defaults to -1, so the loop does not run and the global list simply ends up empty.
            // Entries live in sections "IP Address Settings 1" through "IP Address Settings N".
            Globals.INIFileHandler.INIFile ipinifile = new Globals.INIFileHandler.INIFile(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "/Talvinia/DataFileManager/PDIPAddress.ini");
            ipinifile.ReadSections();
            int tempEntry = ipinifile.ReadValue("Other Settings", "Entry Number", -1);
            // Clearing first makes this a full reload, so a second call does not duplicate
            // entries.
            GlobalObjects.KeepIPAddressData.Clear();

            for (int i = 1; i <= tempEntry; i++)
            {
                string tempIP = ipinifile.ReadValue("IP Address Settings " + i, "IP Address", string.Empty);
                string tempPort = ipinifile.ReadValue("IP Address Settings " + i, "Port Number", "2537");
                string tempSetIP = ipinifile.ReadValue("IP Address Settings " + i, "Set IP Address", string.Empty);
                string tempSetSubnetMask = ipinifile.ReadValue("IP Address Settings " + i, "Set Subnet Mask", string.Empty);
                string tempSetDefaultGateway = ipinifile.ReadValue("IP Address Settings " + i, "Set Default Gateway", string.Empty);
                string tempSetPortNo = ipinifile.ReadValue("IP Address Settings " + i, "Set Port No", "2537");
                string tempIsIPaddressChanged = ipinifile.ReadValue("IP Address Settings " + i, "Change IPAddress", "false");
                string tempIsSubnetMaskChanged = ipinifile.ReadValue("IP Address Settings " + i, "Change SubnetMask", "false");
                string tempIsDefaultGatewayChanged = ipinifile.ReadValue("IP Address Settings " + i, "Change DefaultGateway", "false");
                string tempIsPortNoChanged = ipinifile.ReadValue("IP Address Settings " + i, "Change PortNo", "false");
                string tempIsIPSetting = ipinifile.ReadValue("IP Address Settings " + i, "IP Setting Type", "Project Settings");

                IPAddressDataWithChangeCDC tempIPDataWcfg = new IPAddressDataWithChangeCDC()
                {
                    IPAddress = tempIP,
                    TargetPortNumber = tempPort,
                    SetIPAddress = tempSetIP,
                    SubnetMask = tempSetSubnetMask,
                    DefaultGateWay = tempSetDefaultGateway,
                    SetPortNumber = tempSetPortNo,
                    IsChangeIP = tempIsIPaddressChanged == "True",
                    IsChangeSubnetMask = tempIsSubnetMaskChanged == "True",
                    IsChangeDefaultGateway = tempIsDefaultGatewayChanged == "True",
                    IsChangePort = tempIsPortNoChanged == "True",
                    IpSetting = tempIsIPSetting,
                   
                };
                GlobalObjects.KeepIPAddressData.Add(tempIPDataWcfg);
            }
        }

        /// <summary>
        /// GlobalObjects.KeepIPAddressData is added from file or previous data. And store into the form.
        /// </summary>
        private void GetDataFromGlobalKeepToView()
        {
            // Appends one grid row per kept entry, copying its IP, MAC, port and type number. The
            // list is not cleared here, so callers clear ipBrowserList first. Selection is not set
            // here; SetIPAddressPortNo and AddSearchResultToDataGridView decide it afterwards.
            foreach (IPAddressDataWithChangeCDC temp in GlobalObjects.KeepIPAddressData)
            {
                IPAddressListBindingBrowser tempBinding = new IPAddressListBindingBrowser()
                {
                    StrIPAddress = temp.IPAddress,
                    StrMacAddress = temp.MACAddress,
                    StrPortNo = temp.TargetPortNumber,
                    StrTypeNo = temp.TypeNumber,
                };
                ipBrowserList.Add(tempBinding);
            }
        }

        /// <summary>
        /// Eperate the data show in dgview. And write stored data into GlobalObjects.KeepIPAddressData.
        /// </summary>
        private void SetDataFromViewToGlobalKeep()
        {
            // Mirrors the grid back into GlobalObjects.KeepIPAddressData, keyed by IP address. A
            // kept entry with the same IP and port takes the grid's MAC and type number. One whose
            // port differs has them blanked. Grid rows with no kept entry are added as new
            // entries, and their SetIPAddress and SetPortNumber start equal to the current address
            // and port.
            int listIndex = -1;
            foreach (var tempBroswer in ipBrowserList)
            {
                listIndex = GlobalObjects.KeepIPAddressData.FindIndex(item => item.IPAddress == tempBroswer.StrIPAddress);
                if (listIndex >= 0)
                {
                    if ((GlobalObjects.KeepIPAddressData[listIndex].IPAddress == tempBroswer.StrIPAddress)
                        && (GlobalObjects.KeepIPAddressData[listIndex].TargetPortNumber == tempBroswer.StrPortNo))
                    {
                        GlobalObjects.KeepIPAddressData[listIndex].MACAddress = tempBroswer.StrMacAddress;
                        GlobalObjects.KeepIPAddressData[listIndex].TypeNumber = tempBroswer.StrTypeNo;
                    }
                    else
                    {
                        GlobalObjects.KeepIPAddressData[listIndex].MACAddress = string.Empty;
                        GlobalObjects.KeepIPAddressData[listIndex].TypeNumber = string.Empty;
                    }
                }
                else
                {
                    IPAddressDataWithChangeCDC temp = new IPAddressDataWithChangeCDC()
                    {
                        IPAddress = tempBroswer.StrIPAddress,
                        TargetPortNumber = tempBroswer.StrPortNo,
                        MACAddress = tempBroswer.StrMacAddress,
                        SetIPAddress = tempBroswer.StrIPAddress,
                        SetPortNumber = tempBroswer.StrPortNo,
                        TypeNumber = tempBroswer.StrTypeNo,
                    };
                    GlobalObjects.KeepIPAddressData.Add(temp);
                }
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Makes the listed controllers reachable by adding IP addresses to the selected adapter.
        /// GetMICROAccessRange finds each controller's usable address range, and GetAddAddressList
        /// narrows these to the ranges that still need an address, given the adapter's current IPs
        /// and subnets. After the user confirms, one free address from each range is added with
        /// ExecuteNetworkAdapterConfig, and then its subnet mask is set. At the end, one message
        /// lists the controllers that failed, or, if none failed, the addresses that were added.
        /// </summary>
        public void CheckAndAddIPAddress(IWin32Window owner, List<string> addressList)
        {
            // currentAdapter is replaced here by the WMI object for the combo box selection, so
            // the adapter properties read below belong to that adapter.
            currentAdapter = GetAdapter(cmbNetworkAdapter.SelectedItem.ToString());

            //Add Access Range
            Dictionary<Tuple<string, string>, Tuple<uint, uint>> accessList = GetMICROAccessRange(addressList);
            if (accessList == null || accessList.Count == 0)
            {
                return;
            }
            Dictionary<Tuple<string, string>, Tuple<uint, uint>> addAddressList = GetAddAddressList(accessList, (string[])currentAdapter["IPAddress"], (string[])currentAdapter["IPSubnet"]);

            //Finall Check
            string title = XMLResourceManager.Default.GetMLString("DATA_FILE_MANAGER_0", "Data File Manager");
            if (addAddressList.Count > 0)
            {
                if (MessageBox.Show(owner, XMLResourceManager.Default.GetMLString("WNV_ADD_ADAPTER_QUESTION_50"),
                     title, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    if ((Boolean)currentAdapter["IPEnabled"])
                    {
                        string tempAddedAddress = string.Empty;
                        string fAddList = string.Empty;
                        string microIP = string.Empty;
                        NetworkAdapterConfigResult addResult;
                        Boolean addSubnetMaskResult;
                        Boolean tempIsAdded;
                        Dictionary<uint, Tuple<uint, uint>> successAddedList = new Dictionary<uint, Tuple<uint, uint>>();

                        string tempAdapterID = (string)currentAdapter["MACAddress"];
                        // The list of addresses in readyToAddIPList and in successAddedList are
                        // both skipped, so no candidate from those sets is added twice.
                        List<string> readyToAddIPList = GetReady2AddIpList(addAddressList);
                        foreach (var tempAddList in addAddressList)
                        {
                            tempIsAdded = false;
                            addSubnetMaskResult = false;
                            Boolean isInAccessedListPre = false;
                            uint count;

                            // A range is skipped when an address added earlier in this run already
                            // serves it. That happens when the added address lies inside this
                            // controller's range and the controller's IP lies inside the added
                            // address's own range.
                            if (successAddedList.Count > 0)
                            {
                                foreach (KeyValuePair<uint, Tuple<uint, uint>> tempAccessed in successAddedList)
                                {
                                    uint fTIP = CommunicationSettingsDialog.IpArray2Uint(tempAddList.Key.Item1.Split(new string[] { "." }, StringSplitOptions.RemoveEmptyEntries));
                                    if (tempAddList.Value.Item1 <= tempAccessed.Key && tempAccessed.Key <= tempAddList.Value.Item2 && tempAccessed.Value.Item1 <= fTIP && fTIP <= tempAccessed.Value.Item2)
                                    {
                                        isInAccessedListPre = true;
                                        break;
                                    }
                                }
                                if (isInAccessedListPre)
                                {
                                    continue;
                                }
                            }

                            // Tries candidate addresses from the lowest host in the range upward.
                            // Success stops with count left on the added address. ArgumentError or
                            // ConnectionError stop without trying more. Any other result moves on
                            // to the next candidate.
                            for (count = tempAddList.Value.Item1; count <= tempAddList.Value.Item2; count++)
                            {
                                tempAddedAddress = new IPAddress((long)(uint)IPAddress.HostToNetworkOrder(
                                        (int)(count))).ToString();

                                if (!readyToAddIPList.Contains(tempAddedAddress) && !successAddedList.ContainsKey(count))
                                {
                                    addResult = ExecuteNetworkAdapterConfig(true, tempAdapterID, tempAddedAddress, string.Empty);
                                    if (addResult == NetworkAdapterConfigResult.Success)
                                    {
                                        tempIsAdded = true;
                                        break;
                                    }
                                    else if (addResult == NetworkAdapterConfigResult.ArgumentError || addResult == NetworkAdapterConfigResult.ConnectionError)
                                    {
                                        tempIsAdded = false;
                                        break;

                                    }
                                    else
                                    {
                                        tempIsAdded = false;
                                    }

                                }
                            }

                            if (tempIsAdded)
                            {
                                // The address is added first and its subnet mask is set in a
                                // second call, using the controller's mask. The range is counted
                                // as done only if both calls succeed.
                                addSubnetMaskResult = ExecuteNetworkAdapterConfig(false, tempAdapterID, tempAddedAddress, tempAddList.Key.Item2) == NetworkAdapterConfigResult.Success;
                                if (addSubnetMaskResult)
                                {
                                    // Records the new address with its own reachable range. Later
                                    // iterations use this entry to skip controllers that the
                                    // address already covers.
                                    successAddedList.Add(count,
                                        GetAccessRange(tempAddedAddress.Split(new string[] { "." }, StringSplitOptions.RemoveEmptyEntries), tempAddList.Key.Item2.Split(new string[] { "." }, StringSplitOptions.RemoveEmptyEntries)));
                                }
                            }

                            if (!tempIsAdded || !addSubnetMaskResult)
                            {
                                fAddList = string.IsNullOrEmpty(fAddList) ? tempAddList.Key.Item1 : (fAddList + "," + tempAddList.Key.Item1);
                            }
                            else
                            {
                                microIP = string.IsNullOrEmpty(microIP) ? tempAddedAddress : (microIP + "," + tempAddedAddress);
                            }
                        }

                        // if there's adding address, should wait usb device reconnection
                        if (successAddedList.Count > 0)
                        {
                            Thread.Sleep(minUSBTimeOut);
                        }

                        // Failures take precedence: if any controller failed, only the error
                        // message is shown, even when other addresses were added.
                        if (!string.IsNullOrEmpty(fAddList))
                        {
                            MessageBox.Show(owner, string.Format(XMLResourceManager.Default.GetMLString("WNV_FAILED_ADD_IP_ADDRESS_ERRMSG_50"), fAddList), title, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else if (!string.IsNullOrEmpty(microIP))
                        {
                            MessageBox.Show(owner, string.Format(XMLResourceManager.Default.GetMLString("WNV_IP_ADDRESS_ADDED_INFORMATION_50"), microIP), title, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Search device and check UDP port and get IP address and subnetmask.
        /// </summary>
        /// <param name="addressList"></param>
        /// <returns></returns>
        private Dictionary<Tuple<string, string>, Tuple<uint, uint>> GetMICROAccessRange(List<string> addressList)
        {
            // UDP port 52945 must be not used by other application except this program,              
            if (IsSearchPortInUse())
            {
                // null, rather than an empty dictionary, tells the caller that no search was
                // possible or that no device answered. CheckAndAddIPAddress treats both the same
                // and stops.
                return null;
            }

            // Search MICRO
            var searchResultList = SearchMICRO();
            if (searchResultList == null || searchResultList.Count == 0)
            {
                return null;
            }

            // Add IP subnet mask access range
            Dictionary<Tuple<string, string>, Tuple<uint, uint>> accessRangeList = new Dictionary<Tuple<string, string>, Tuple<uint, uint>>();
            // Each requested address is matched by exact string against the search results.
            // Addresses that did not answer, or that report a version below 102, are skipped. Keys
            // are (IP, mask) pairs, so addressList must not repeat an address, because
            // Dictionary.Add throws on a duplicate key.
            foreach (string ip in addressList)
            {
                IPAddressSearchingCDC currentMICRO = null;
                foreach (var result in searchResultList)
                {
                    if (string.Equals(ip, result.IPAddress))
                    {
                        currentMICRO = result;
                        break;
                    }
                }
                // Only available version
                if (currentMICRO == null || currentMICRO.Version < 102)
                {
                    continue;
                }

                string[] subnetMask = currentMICRO.SubnetMask.Split(new string[] { "." }, StringSplitOptions.RemoveEmptyEntries);
                string[] serverIPAddress = currentMICRO.IPAddress.Split(new string[] { "." }, StringSplitOptions.RemoveEmptyEntries);

                if (subnetMask.Length == 4 && serverIPAddress.Length == 4)
                {
                    var tempAccessRange = GetAccessRange(serverIPAddress, subnetMask);
                    // Only non-empty host ranges are kept. A mask with almost no host bits gives a
                    // lower bound that is not below the upper bound, and such a range is dropped.
                    if (tempAccessRange.Item1 < tempAccessRange.Item2)
                    {
                        accessRangeList.Add(Tuple.Create(currentMICRO.IPAddress, currentMICRO.SubnetMask), tempAccessRange);
                    }
                }
            }
            return accessRangeList;
        }

        /// <summary>
        /// Based on IP address and subnet mask to get accessable IP address range
        /// </summary>
        /// <param name="ipAddress">IP address of MICRO</param>
        /// <param name="subnetMask">Subnet mask of MICRO</param>
        /// <returns>Accessable IP address range</returns>
        private Tuple<uint, uint> GetAccessRange(string[] ipAddress, string[] subnetMask)
        {
            // Get Binary subnet mask

            uint binarySubnetMask = IpArray2Uint(subnetMask);

            // Calculate the lowest IP address that can be access and maximum IP address
            // Start from IP address, to the maximum subnet mask.
            var currentServerIP = IpArray2Uint(ipAddress) & binarySubnetMask;
            var maximumServerIP = GetMaxIpAddress(currentServerIP, binarySubnetMask);

            // add range
            return Tuple.Create(currentServerIP + 1, maximumServerIP - 1);
        }

        /// <summary>
        /// Convert every 8bit of binary IP to 32bit uint and calculate sum
        /// </summary>
        /// <param name="ipAddress">ipAddress to convert</param>
        /// <returns>calculate sum</returns>
        public static uint IpArray2Uint(string[] ipAddress)
        {
            // Packs four decimal parts into one uint, with the first part in the top byte. For i =
            // 4 the part at index 0 shifts left by 24, and for i = 1 the part at index 3 is not
            // shifted. For example, "192","168","1","10" gives 0xC0A8010A. The array must have at
            // least four numeric parts, or uint.Parse or the indexing throws.
            uint sum = 0;
            for (int i = 4; i > 0; i--)
            {
                sum |= uint.Parse(ipAddress[4 - i]) << ((i - 1) * 8);
            }
            return sum;
        }
        #endregion
    }
}
