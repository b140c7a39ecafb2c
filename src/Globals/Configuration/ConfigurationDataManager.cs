/*
 * Opens embedded configuration resources from a separately loaded resource assembly. The first
 * read of Instance runs the private constructor, which loads DataFileManagerResources.dll from the
 * folder of the executing assembly into a static field. GetConfigurationDataResource turns a
 * folder enum and file name into a manifest resource name with GetConfigurationResourceName, then
 * opens that resource from the loaded assembly. ReleaseConfigurationDataAssembly clears both
 * static fields, so the next Instance read loads the assembly again.
 */
using System;
using System.IO;
using System.Reflection;
using DataFileManager.Globals.Enums;

namespace DataFileManager.Globals.Configuration
{
    public class ConfigurationDataManager
    {
        /// <summary>
        /// Root segment of every manifest resource name built here. It is not the name of the DLL
        /// that is loaded.
        /// </summary>
        private const string ConfigurationAssemblyName = "ConfigurationDataRepository";

        private const string ResourceFolder = "Resources";

        private const string ConfigurationDataFolder = "ConfigurationData";

        private const string ErrorMessagesFolder = "ErrorMessages";

        private const string InstructionsFolder = "Instructions";

        private const string TagFolder = "Tag";

        /// <summary>
        /// Static, so it is shared by every instance. After a release it stays null until the
        /// constructor runs again.
        /// </summary>
        private static Assembly configurationDataAssembly;

        private static ConfigurationDataManager _instance;

        private ConfigurationDataManager()
        {
            // If loading throws, the exception leaves the Instance getter before _instance is
            // assigned, so the next Instance read tries again.
            LoadConfigurationDataAssembly();
        }

        /// <summary>
        /// After this call, the next Instance access builds a new object and reloads the assembly.
        /// </summary>
        public void ReleaseConfigurationDataAssembly()
        {
            // A reference kept from before the release works again once Instance is read, because
            // the new constructor sets this shared static field again.
            configurationDataAssembly = null;
            _instance = null;
        }

        public string GetConfigurationResourceName(ConfigurationFolder configurationFolder,string fileName)
        {
            string resourceName = string.Empty;
           
            // Manifest resource names join their folder segments with dots. For example, Resources
            // with "Cursor.xml" gives "ConfigurationDataRepository.Resources.Cursor.xml", and
            // ErrorMessages with "x.xml" gives
            // "ConfigurationDataRepository.Resources.ConfigurationData.ErrorMessages.x.xml".
            resourceName = ConfigurationAssemblyName + '.' +
                        ResourceFolder + '.';

            // There is no default branch, so any enum value not listed returns only the prefix
            // "ConfigurationDataRepository.Resources.".
            switch(configurationFolder)
            {
                case ConfigurationFolder.Resources:                 
                    resourceName += fileName;
                    break;
                case ConfigurationFolder.ConfigurationData: 
                    resourceName = resourceName + ConfigurationDataFolder + '.' + fileName;
                    break;

                case ConfigurationFolder.ErrorMessages:
                    resourceName = resourceName + ConfigurationDataFolder + '.' +
                        ErrorMessagesFolder + '.' + fileName;
                    break;

                case ConfigurationFolder.Instructions:
                    resourceName = resourceName + ConfigurationDataFolder + '.' + 
                        InstructionsFolder + '.' + fileName;
                    break;

                case ConfigurationFolder.Tag:
                    resourceName = resourceName + ConfigurationDataFolder + '.' +
                        TagFolder + '.' + fileName;
                    break;

            }

            return resourceName;
        }


        /// <summary>
        /// Load configuration data Assembly
        /// </summary>
        private void LoadConfigurationDataAssembly()
        {
            try
            {
                // The DLL is looked up next to the assembly that contains this class, not in the
                // current working directory.
                string dataFileManagerPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                dataFileManagerPath = dataFileManagerPath + Path.DirectorySeparatorChar + "DataFileManagerResources.dll";
                // Exceptions from this call are rethrown by the catch below to the constructor and
                // then to the Instance getter.
                configurationDataAssembly = Assembly.LoadFrom(dataFileManagerPath);               
            }
            catch (Exception ex)
            {
                throw(ex);

            }          

           
        }

        public Stream GetConfigurationDataResource(ConfigurationFolder configurationFolder, string fileName)
        {
            string resourceName = GetConfigurationResourceName(configurationFolder, fileName);
            // GetManifestResourceStream returns null when no resource has that name. The caller
            // receives the stream and must dispose it.
            return configurationDataAssembly.GetManifestResourceStream(resourceName);
            
        }
        /// <summary>
        /// Instance
        /// </summary>
        public static ConfigurationDataManager Instance
        {
            get
            {
                // Creates the object on first access. Each later access returns the same object
                // until ReleaseConfigurationDataAssembly sets it to null.
                if (_instance == null)
                {
                    _instance = new ConfigurationDataManager();
                }
                return _instance;
            }
        }
    }
}
