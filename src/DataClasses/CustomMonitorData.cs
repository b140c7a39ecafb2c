/*
 * Implements ICustomMonitorData with three parallel arrays indexed by record number, sized from a
 * static record count. Every accessor checks the index against that count, and out-of-range calls
 * return empty or zero, or do nothing. Allocation numbers are stored as given, returned in a
 * language-specific form, and compared in a language-invariant form.
 */
using DataFileManager.CommonInterfaces;
using DataFileManager.Globals.Constants;
using DataFileManager.Globals.Functions;

namespace DataFileManager.DataClasses
{
    public class CustomMonitorData : ICustomMonitorData
    {
        /// <summary>
        /// Static, so every instance shares it. The arrays are sized from it at construction, and
        /// it is the exclusive upper index bound: valid indexes are 0 to 29 by default.
        /// </summary>
        public static int maximumNumberOfDataRecords = 30;
        public CustomMonitorData()
        {
            this.allocationNumber = new string[maximumNumberOfDataRecords];
            this.monitorTypes = new int[maximumNumberOfDataRecords];
            this.deviceRange = new uint[maximumNumberOfDataRecords];
        }

        const int MAX_SIZE_CUSTOM_MON_NAME = 255;
        private string[] allocationNumber;
        private int[] monitorTypes;
        /// <summary>
        /// The name starts empty, but allocation entries start null until SetAllocationNo is
        /// called.
        /// </summary>
        private string customName = string.Empty;
        private uint[] deviceRange;

        #region Interface Functions
        public string CustomName
        {
            get { return customName; }
            set { customName = value; }
        }

        /// <summary>
        /// Function to get the allocation number at the given index
        /// </summary>
        public string GetAllocationNo(int index)
        {
            // With the default count, index 30 or -1 returns string.Empty and does not throw.
            if (index < 0 || maximumNumberOfDataRecords <= index)
            {
                return string.Empty;
            }
            return GlobalFunctions.ConvertToLanguageSpecificAllocationNumber(this.allocationNumber[index]);
        }

        /// <summary>
        /// An out-of-range index is silently ignored, so nothing is stored and no error is raised.
        /// </summary>
        public void SetAllocationNo(int index, string strAllocation)
        {
            if (index < 0 || maximumNumberOfDataRecords <= index)
            {
                return;
            }
            this.allocationNumber[index] = strAllocation;
        }

        public int GetMonitorType(int index)
        {
            if (index < 0 || maximumNumberOfDataRecords <= index)
            {
                return 0;
            }
            return this.monitorTypes[index];
        }

        public void SetMonitorType(int index, int monType)
        {
            if (index < 0 || maximumNumberOfDataRecords <= index)
            {
                return;
            }
            this.monitorTypes[index] = monType;
        }

        public uint GetDeviceRange(int index)
        {
            if (index < 0 || maximumNumberOfDataRecords <= index)
            {
                return 0;
            }
            return this.deviceRange[index];
        }

        public void SetDeviceRange(int index, uint value)
        {
            if (index < 0 || maximumNumberOfDataRecords <= index)
            {
                return;
            }
            this.deviceRange[index] = value;
        }

        #endregion

        /// <summary>
        /// Checks the name first, then each index in turn, and returns false at the first mismatch.
        /// The other monitor's GetAllocationNo returns the language-specific form, so both sides
        /// are converted to the invariant form before comparing. Device ranges are not compared.
        /// The loop uses this class's count, and the other side's accessors decide what is returned
        /// past their own range.
        /// </summary>
        public bool CompareTo(ICustomMonitorData otherCustomMonitorData)
        {
            if (customName != otherCustomMonitorData.CustomName)
            {
                return false;
            }
            for (int count = 0; count < maximumNumberOfDataRecords; count++)
            {
                if (GlobalFunctions.ConvertToLanguageInvariantAllocationNumber(this.allocationNumber[count]) != GlobalFunctions.ConvertToLanguageInvariantAllocationNumber(otherCustomMonitorData.GetAllocationNo(count)))
                {
                    return false;
                }
                if (this.monitorTypes[count] != otherCustomMonitorData.GetMonitorType(count))
                {
                    return false;
                }
            }
            return true;
        }

        public int GetMaximumNumberOfDataRecords()
        {
            return maximumNumberOfDataRecords;
        }
    }
}
