using System.Reflection;
using System.Windows.Forms;

namespace DataFileManager.Globals.Constants
{
    /// <summary>
    /// Module Name
    /// </summary>
    public class ModuleName
    {
        /// <summary>
        /// Dialog Manager Module
        /// </summary>
        public const string DialogManager = "DialogManager";
        /// <summary>
        /// Serialization Module
        /// </summary>
        public const string Serialization = "Serialization";
        /// <summary>
        /// PLC Communication Module
        /// </summary>
        public const string PLCCommunication = "PLCCommunication";
        /// <summary>
        /// Monitor and Simulation Manager Module
        /// </summary>
        public const string MonitorSimulationManager = "MonitorSimulationManager";
        /// <summary>
        /// Configuration Management Module
        /// </summary>
        public const string ConfigurationManagement = "ConfigurationManagement";
        /// <summary>
        /// Common Classes Module
        /// </summary>
        public const string CommonClasses = "CommonClasses";
        /// <summary>
        /// WINDLDR Module
        /// </summary>
        public const string WINDLDR = "WINDLDR";
        /// <summary>
        /// Globals
        /// </summary>
        public const string Globals = "Globals";





    }
}
