/*
 * Contract for a named custom monitor that keeps an allocation number, a monitor type and a device
 * range at each index, and can compare itself with another monitor.
 */
namespace DataFileManager.CommonInterfaces
{
    public interface ICustomMonitorData
    {
        string CustomName
        {
            get;
            set;
        }
        string GetAllocationNo(int index);
        void SetAllocationNo(int index, string strAllocation);
        int GetMonitorType(int index);
        void SetMonitorType(int index, int monType);
        uint GetDeviceRange(int index);
        void SetDeviceRange(int index, uint value);
        bool CompareTo(ICustomMonitorData otherCustomMonitorData);
        int GetMaximumNumberOfDataRecords();
    }
}
