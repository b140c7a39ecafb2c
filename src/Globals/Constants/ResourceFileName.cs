using System.IO;
using System.Windows.Forms;

namespace DataFileManager.Globals.Constants
{
    /// <summary>
    /// Resource File Name
    /// </summary>
    public class ResourceFileName
    {
        /// <summary>
        /// DialogManager
        /// </summary>
        public const string DialogManagerResources = "DialogManager.DialogManagerResources"+
            ".resources";
        /// <summary>
        /// Serialization
        /// </summary>
        public const string SerializationResources = "Serialization.SerializationResources" +
            ".resources";
         /// <summary>
        ///Configuration Management
        /// </summary>
        public const string ConfigurationManagementResources = "ConfigurationManagement."
            + "ConfigurationManagementResources.resources";
        /// <summary>
        ///MonitorSimulationManager
        /// </summary>
        public const string MonitorSimulationManagerResources = "MonitorSimulationManager" +
            ".MonitorSimulationResources.resources";
        /// <summary>
        /// CommonClasses
        /// </summary>
        public const string CommonClassesResources = "CommonClasses.CommonClassesResources" +
            ".resources";
        /// <summary>
        /// WINDLDR Resources
        /// </summary>
        public const string WINDLDRResources = "WINDLDR.WindLDRResources" +
            ".resources";
        /// <summary>
        /// PLCCommunication Resources
        /// </summary>
        public const string PLCCommunicationResources = "PLCCommunication.PLCCommunicationResources" +
            ".resources";

        /// <summary>
        /// Globals
        /// </summary>
        public const string GlobalsResources= "Globals.GlobalsResources" +
           ".resources";

    }
}
