namespace DataFileManager.GUI
{
    using Properties;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Net.Sockets;
    using System.Windows.Forms;

    /// <summary>
    /// The communication settings dialog.
    /// </summary>
    public partial class CommunicationSettingsDialog : Form
    {
        #region Methods

        /// <summary>
        /// Gets the max ip address.
        /// </summary>
        /// <param name="minValue">The min value.</param>
        /// <param name="subnetValue">The subnet value.</param>
        /// <returns>The <see cref="uint" />.</returns>
        public static uint GetMaxIpAddress(uint minValue, uint subnetValue)
        {
            return minValue + ~subnetValue;
        }

        /// <summary>
        /// Gets the add address list.
        /// </summary>
        /// <param name="addressList">The address list.</param>
        /// <param name="localIpList">The local ip list.</param>
        /// <param name="localSubnetList">The local subnet list.</param>
        /// <returns>The <see cref="Dictionary{Tuple(string, string), Tuple{uint, uint}}" />.</returns>
        private Dictionary<Tuple<string, string>, Tuple<uint, uint>> GetAddAddressList(Dictionary<Tuple<string, string>, Tuple<uint, uint>> addressList, string[] localIpList, string[] localSubnetList)
        {
            Dictionary<Tuple<string, string>, Tuple<uint, uint>> addList = new Dictionary<Tuple<string, string>, Tuple<uint, uint>>();
            string[] localIpArray, localSubnetArray;
            uint localIpUint, accessIp;
            bool isAdd = true;
            foreach (var item in addressList)
            {
                // Resets for each address, so one address being reachable does not affect the
                // next.
                isAdd = true;
                accessIp = IpArray2Uint(item.Key.Item1.Split(new[] { ".", }, StringSplitOptions.RemoveEmptyEntries));
                for (int i = 0; i < localIpList.Length; i++)
                {
                    localIpArray = localIpList[i].Split(new[] { ".", }, StringSplitOptions.RemoveEmptyEntries);
                    // Entries that do not split into four dotted parts are skipped and never mark
                    // an address as reachable.
                    if (localIpArray.Length == 4)
                    {
                        // The subnet list is read by the same index as the IP list, so it must be
                        // at least as long.
                        localSubnetArray = localSubnetList[i].Split(new[] { ".", }, StringSplitOptions.RemoveEmptyEntries);
                        localIpUint = IpArray2Uint(localIpArray);
                        var addressRange = GetAccessRange(localIpArray, localSubnetArray);
                        // An address is left out only when some adapter lies inside the item's
                        // range and that adapter's subnet covers the address. A subnet range whose
                        // start is not below its end never counts.
                        if ((item.Value.Item1 <= localIpUint) &&
                            (item.Value.Item2 >= localIpUint) &&
                            (addressRange.Item1 < addressRange.Item2) &&
                            ((addressRange.Item1 <= accessIp) &&
                            (addressRange.Item2 >= accessIp)))
                        {
                            isAdd = false;
                            break;
                        }
                    }
                }
                if (isAdd)
                {
                    // Keys come from a dictionary, so they are unique and Add cannot throw here.
                    addList.Add(item.Key, item.Value);
                }
            }
            return addList;
        }

        /// <summary>
        /// Gets the list of ip to add.
        /// </summary>
        /// <param name="addList">The add list.</param>
        /// <returns>The <see cref="List{string}" />.</returns>
        private List<string> GetReady2AddIpList(Dictionary<Tuple<string, string>, Tuple<uint, uint>> addList)
        {
            List<string> readyIpList = new List<string>();
            foreach (var item in addList)
            {
                readyIpList.Add(item.Key.Item1);
            }
            return readyIpList;
        }

        /// <summary>
        /// Executes the network adapter config.
        /// </summary>
        /// <param name="checkOrAdd">The flag of check or add.</param>
        /// <param name="macAddress">The mac address.</param>
        /// <param name="ipAddress">The ip address.</param>
        /// <param name="subnetMask">The subnet mask.</param>
        /// <returns>The <see cref="NetworkAdapterConfigResult" />.</returns>
        public NetworkAdapterConfigResult ExecuteNetworkAdapterConfig(bool checkOrAdd, string macAddress, string ipAddress, string subnetMask = "")
        {
            NetworkAdapterConfigResult result = NetworkAdapterConfigResult.Failure;
            try
            {
                ProcessStartInfo processStartInfo = new ProcessStartInfo();
                processStartInfo.CreateNoWindow = true;
                // Verb "RunAs" works only through the shell, so only the add path asks for
                // elevation. The check runs directly with no window.
                processStartInfo.UseShellExecute = !checkOrAdd;
                processStartInfo.FileName = "NetworkAdapterConfig.exe";
                processStartInfo.WorkingDirectory = Application.StartupPath;
                if (checkOrAdd)
                {
                    processStartInfo.Arguments = $"\"/Check\" \"{QuoteArgumentValue(macAddress)}\" \"{QuoteArgumentValue(ipAddress)}\"";
                }
                else
                {
                    processStartInfo.Arguments = $"\"/Add\" \"{QuoteArgumentValue(macAddress)}\" \"{QuoteArgumentValue(ipAddress)}\" \"{QuoteArgumentValue(subnetMask)}\"";
                    processStartInfo.Verb = "RunAs";
                }
                var process = Process.Start(processStartInfo);
                process.WaitForExit();
                // The exit code is cast as is, so codes outside the enum stay undefined values.
                result = (NetworkAdapterConfigResult)process.ExitCode;
            }
            catch
            {
                // Any failure to start or wait, including a declined elevation prompt, is reported
                // as ConnectionError.
                result = NetworkAdapterConfigResult.ConnectionError;
            }
            return result;
        }

        /// <summary>
        /// Escapes a value so that it stays a single quoted command line argument.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>The escaped value.</returns>
        private static string QuoteArgumentValue(string value)
        {
            // Backslashes must be doubled before quotes are escaped. Otherwise the backslash added
            // before a quote would be doubled too.
            return (value ?? string.Empty).Replace("\\", "\\\\").Replace("\"", "\\\"");
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing">是否释放托管资源</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Methods
    }
}
