// Stand-in for the panel editor's communication data classes (namespace WindOINV3.CDC): the plain
// data classes of the target address lists that the communication settings dialog uses.
using System;

namespace WindOINV3.CDC
{
    /// <summary>A target address with the network settings a project download may change.</summary>
    public class IPAddressDataWithChangeCDC : ICloneable
    {
        public IPAddressDataWithChangeCDC()
        {
        }

        public IPAddressDataWithChangeCDC(IPAddressDataWithChangeCDC other)
        {
            IPAddress = other.IPAddress;
            TargetPortNumber = other.TargetPortNumber;
            MACAddress = other.MACAddress;
            TypeNumber = other.TypeNumber;
            IpSetting = other.IpSetting;
            IsChangeIP = other.IsChangeIP;
            SetIPAddress = other.SetIPAddress;
            IsChangeSubnetMask = other.IsChangeSubnetMask;
            SubnetMask = other.SubnetMask;
            IsChangeDefaultGateway = other.IsChangeDefaultGateway;
            DefaultGateWay = other.DefaultGateWay;
            IsChangePort = other.IsChangePort;
            SetPortNumber = other.SetPortNumber;
        }

        public string IPAddress { get; set; }

        public string TargetPortNumber { get; set; }

        public string MACAddress { get; set; }

        public string TypeNumber { get; set; }

        public string IpSetting { get; set; }

        public bool IsChangeIP { get; set; }

        public string SetIPAddress { get; set; }

        public bool IsChangeSubnetMask { get; set; }

        public string SubnetMask { get; set; }

        public bool IsChangeDefaultGateway { get; set; }

        public string DefaultGateWay { get; set; }

        public bool IsChangePort { get; set; }

        public string SetPortNumber { get; set; }

        public object Clone()
        {
            return new IPAddressDataWithChangeCDC(this);
        }
    }

    /// <summary>A row of the target list grid.</summary>
    public class IPAddressListBindingBrowser
    {
        public bool IsSelected { get; set; }

        public string StrIPAddress { get; set; }

        public string StrMacAddress { get; set; }

        public string StrPortNo { get; set; }

        public string StrTypeNo { get; set; }
    }

    /// <summary>A device that answered the address search.</summary>
    public class IPAddressSearchingCDC
    {
        public string IPAddress { get; set; }

        public string MACAddress { get; set; }

        public string SubnetMask { get; set; }

        public int TargetPortNumber { get; set; }

        public string TypeNumber { get; set; }

        public int Version { get; set; }
    }
}
