// Stand-in for the device maker's communication library (namespace Communications): the HMI panel
// side of Helper. The library keeps the series of the panel it last read (PLCType); the series
// checks that steer the program follow from it. The other members are in Helper.cs.
using System;

namespace Communications
{
    public static partial class Helper
    {
        /// <summary>The series of the connected panel, set when its information is read.</summary>
        public static PDSeriesID PLCType { get; set; }

        /// <summary>True when the connected panel is a Linux series (USB1/USB2 media, .znx projects).</summary>
        public static bool IsLinuxSeries
        {
            get { return IsLinux(PLCType); }
        }

        /// <summary>True when the connected panel has an inner PLC (control function).</summary>
        public static bool IsInnerPLCSeries
        {
            get { return IsInnerPLC(PLCType); }
        }

        /// <summary>True for the handheld (HT) models; the simulated panels include none.</summary>
        public static bool IsHT(PDSeriesID type)
        {
            return false;
        }

        /// <summary>The inner PLC's run state from the panel's run/stop value (1 run, else stop).</summary>
        public static PLCState.RunStopState GetInnerPLCState(object runStopStatus)
        {
            int value;
            if (runStopStatus != null && int.TryParse(Convert.ToString(runStopStatus), out value) && value == 1)
            {
                return PLCState.RunStopState.Run;
            }
            return PLCState.RunStopState.Stop;
        }

        internal static bool IsLinux(PDSeriesID series)
        {
            switch (series)
            {
                case PDSeriesID.FT2J:
                case PDSeriesID.HG2J:
                case PDSeriesID.HG1J:
                case PDSeriesID.FT1J:
                    return true;
                default:
                    return false;
            }
        }

        internal static bool IsInnerPLC(PDSeriesID series)
        {
            return series == PDSeriesID.FT2J || series == PDSeriesID.FT1J;
        }
    }
}
