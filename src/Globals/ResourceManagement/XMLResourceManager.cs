/*
 * Loads localized strings from XML files chosen by the language in WindLDROptionsData.Instance and
 * answers key lookups for the rest of the program. One instance, created on first access to
 * Default, loads a main table through ConfigurationDataManager. When LoadWNVResources is set, it
 * also loads a secondary table from a file found under the executable's folder. GetMLString checks
 * the main table, then the secondary one, and otherwise returns the key itself. Each Initialize
 * method rebuilds its table when IsLanguageChanged is set or the table has not been built, and
 * further helpers map the selected language to TCE file names and codes.
 */
using System;
using System.Collections;

using System.Windows.Forms;

using System.IO;
using System.Xml;
using DataFileManager.Globals.Configuration;
using DataFileManager.Globals.WindLDROptions;
using DataFileManager.Globals.Enums;

namespace DataFileManager.Globals.ResourceManagement
{
    /// <summary>
    /// class for the xml language resources.
    /// </summary>
    public class XMLResourceManager
    {
        //hastable to store the resources
        private Hashtable resourceHashTable;
        /// <summary>
        /// Secondary table, consulted only for keys the main table lacks; it stays null when
        /// LoadWNVResources is false at construction, until InitializeWNVResources builds it.
        /// </summary>
        private Hashtable wnvResourceHashTable;

        //application path
        private static string ApplicationPath = Path.GetDirectoryName(Application.ExecutablePath);

        //resource folder path
        private string configurationPath = @"\configurationData\";

        /// <summary>
        /// private constructor for the XMLResourceManager
        /// </summary>
        private XMLResourceManager()
        {
            // Tables are loaded eagerly here, so the first access to Default performs file reads
            // and depends on WindLDROptionsData.Instance being available.
            this.InitializeWindLDRResources();
            if (WindLDROptionsData.Instance.LoadWNVResources)
            {
                this.InitializeWNVResources();
            }
        }

        private static XMLResourceManager XMLResourceManager_Inst = null;
        public static XMLResourceManager Default
        {
            get
            {
                if (XMLResourceManager_Inst == null)
                {
                    XMLResourceManager_Inst = new XMLResourceManager();
                }
                return XMLResourceManager_Inst;
            }
        }

        /// <summary>
        /// property to return the hashtable with the resources
        /// </summary>
        public Hashtable GetResourceHashTable
        {
            get
            {
                return this.resourceHashTable;
            }
        }

        /// <summary>
        /// to get the resource file name
        /// </summary>
        /// <returns></returns>
        private string GetWindLDRResourceFileName()
        {
            WindLDROptionsData RegistryData = WindLDROptionsData.Instance;
            // Compares against each enum member's name as text, so a SelectedLanguage matching no
            // name falls through to the English file. German and Spanish also map to the default
            // file here, while the WNV and TCE mappings give them their own files.
            if (RegistryData.SelectedLanguage.Equals(Languages.English.ToString()))
            {
                return @"DFMResources.xml";
            }
            else if (RegistryData.SelectedLanguage.Equals(Languages.Japanese.ToString()))
            {
                return @"DFMResources_JP.xml";
            }
            else if (RegistryData.SelectedLanguage.Equals(Languages.German.ToString()))
            {
                return @"DFMResources.xml";
            }
            else if (RegistryData.SelectedLanguage.Equals(Languages.Spanish.ToString()))
            {
                return @"DFMResources.xml";
            }
            else if (RegistryData.SelectedLanguage.Equals(Languages.Chinese.ToString()))
            {
                return @"DFMResources_CH.xml";
            }

            return @"DFMResources.xml";
        }

        /// <summary>
        /// Gives each language its own WNV file, with English as the fallback; GetWNVResource later
        /// searches for this name rather than using a fixed path.
        /// </summary>
        private string GetWNVResourceFileName()
        {
            WindLDROptionsData RegistryData = WindLDROptionsData.Instance;
            if (RegistryData.SelectedLanguage.Equals(Languages.English.ToString()))
            {
                return @"WNVResources_EN.xml";
            }
            else if (RegistryData.SelectedLanguage.Equals(Languages.Japanese.ToString()))
            {
                return @"WNVResources_JP.xml";
            }
            else if (RegistryData.SelectedLanguage.Equals(Languages.German.ToString()))
            {
                return @"WNVResources_DE.xml";
            }
            else if (RegistryData.SelectedLanguage.Equals(Languages.Spanish.ToString()))
            {
                return @"WNVResources_SP.xml";
            }
            else if (RegistryData.SelectedLanguage.Equals(Languages.Chinese.ToString()))
            {
                return @"WNVResources_CH.xml";
            }

            return @"WNVResources_EN.xml";
        }

        /// <summary>
        /// Uses == where the neighbouring methods use Equals; for strings both compare by value, so
        /// the mapping works the same way, with the English file for unknown languages.
        /// </summary>
        public string GetTCEResourceFileName()
        {
            WindLDROptionsData RegistryData = WindLDROptionsData.Instance;
            if (RegistryData.SelectedLanguage == Languages.English.ToString())
            {
                return @"TCE_EN.xml";
            }
            else if (RegistryData.SelectedLanguage == Languages.Japanese.ToString())
            {
                return @"TCE_JP.xml";
            }
            else if (RegistryData.SelectedLanguage == Languages.German.ToString())
            {
                return @"TCE_DE.xml";
            }
            else if (RegistryData.SelectedLanguage == Languages.Spanish.ToString())
            {
                return @"TCE_SP.xml";
            }
            else if (RegistryData.SelectedLanguage == Languages.Chinese.ToString())
            {
                return @"TCE_CH.xml";
            }

            return @"TCE_EN.xml";
        }

        /// <summary>
        /// Short codes returned by GetLanguageCodeForTCE; the fields are static and writable, so
        /// assigning one changes what later calls return.
        /// </summary>
        public static class LaunguageCodeForTCE
        {
            public static string English = "en";
            public static string Japanese = "jp";
            public static string German = "de";
            public static string Spanish = "sp";
            public static string Chinese = "ch";
            
        }

        /// <summary>
        /// Static, so it needs no XMLResourceManager instance. Example: a SelectedLanguage equal to
        /// Languages.German.ToString() returns "de".
        /// </summary>
        public static string GetLanguageCodeForTCE()
        {
            WindLDROptionsData RegistryData = WindLDROptionsData.Instance;
            if (RegistryData.SelectedLanguage.Equals(Languages.English.ToString()))
            {
                return LaunguageCodeForTCE.English;
            }
            else if (RegistryData.SelectedLanguage.Equals(Languages.Japanese.ToString()))
            {
                return LaunguageCodeForTCE.Japanese;
            }
            else if (RegistryData.SelectedLanguage.Equals(Languages.German.ToString()))
            {
                return LaunguageCodeForTCE.German;
            }
            else if (RegistryData.SelectedLanguage.Equals(Languages.Spanish.ToString()))
            {
                return LaunguageCodeForTCE.Spanish;
            }
            else if (RegistryData.SelectedLanguage.Equals(Languages.Chinese.ToString()))
            {
                return LaunguageCodeForTCE.Chinese;
            }

            return LaunguageCodeForTCE.English;
        }

        /// <summary>
        /// function to loop through the resources and get the value
        /// </summary>
        /// <param name="resourceKey"></param>
        /// <returns></returns>
        public string GetMLString(string resourceKey)
        {
            // Starts as the key itself, so a key found in neither table is returned unchanged; an
            // empty key returns an empty string without touching either table.
            string resourceValue = resourceKey;
            if (resourceKey == string.Empty)
            {
                return string.Empty;
            }
            try
            {
                // The main table wins when a key appears in both. If the main table is null, or
                // the key is missing there and the secondary table was never built, the resulting
                // exception is caught and the key is returned.
                if (this.resourceHashTable.ContainsKey(resourceKey))
                {
                    resourceValue = this.resourceHashTable[resourceKey].ToString();
                }
                else
                {
                    if (wnvResourceHashTable.ContainsKey(resourceKey))
                    {
                        resourceValue = wnvResourceHashTable[resourceKey].ToString();
                    }
                }
  
            }
            catch
            {
                Console.WriteLine("Key not present in Hash table.");
            }
            return resourceValue;
        }

        /// <summary>
        /// function to loop through the resources and get the value
        /// </summary>
        /// <param name="resourceKey"></param>
        /// <param name="defaultValue"></param>
        /// <returns></returns>
        public string GetMLString(string resourceKey, string defaultValue)
        {
            string rscString = String.Empty;
            rscString = GetMLString(resourceKey);
            // Treats the lookup as a miss when the result equals the key or is empty. Example: key
            // "Save" is absent from both tables, so GetMLString returns "Save" and defaultValue
            // comes back; a table entry that maps a key to itself gives the same result.
            if (rscString.Equals(resourceKey) || string.IsNullOrEmpty(rscString))
            {
                rscString = defaultValue;
            }
            
            return rscString;
        }

        /// <summary>
        /// function to get the dataset with the resources
        /// </summary>
        /// <returns></returns>
        private Hashtable GetWindLDRResource()
        {
            DSWindLDRResources resourceDS = null;
            Hashtable resourceTable = new Hashtable();
            try
            {
                string filename = GetWindLDRResourceFileName();
                string path = ApplicationPath + configurationPath + filename;
                // Requests the stream by file name from the configuration data folder. If a
                // language-specific file is missing, the default file is tried once, and null is
                // returned when that is missing too.
                Stream resourceStream = ConfigurationDataManager.Instance.GetConfigurationDataResource(ConfigurationFolder.ConfigurationData, filename);
                if (resourceStream == null)
                {
                    if (!Path.GetFileName(filename).Equals(@"DFMResources.xml"))
                    {
                        filename = @"DFMResources.xml";
                        path = ApplicationPath + configurationPath + filename;
                        resourceStream = ConfigurationDataManager.Instance.GetConfigurationDataResource(ConfigurationFolder.ConfigurationData, filename);

                        if (resourceStream == null)
                        {
                            return null;
                        }
                    }
                }
                resourceDS = new DSWindLDRResources();
                // The typed DataSet parses the XML; only the Key and Value columns of its first
                // table are copied into the Hashtable.
                resourceDS.ReadXml(new StreamReader(resourceStream));

                int iRowCount = resourceDS.Tables[0].Rows.Count;
                for (int i = 0; i < iRowCount; i++)
                {
                    try
                    {
                        // Indexer assignment replaces existing entries, so with a duplicate Key
                        // the later row's Value wins; rows the Hashtable rejects with an
                        // ArgumentException are skipped.
                        resourceTable[resourceDS.Tables[0].Rows[i]["Key"]] = resourceDS.Tables[0].Rows[i]["Value"];
                    }
                    catch (ArgumentException)
                    {
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return resourceTable;
        }

        /// <summary>
        /// function to get the dataset with the resources
        /// </summary>
        /// <returns></returns>
        private Hashtable GetWNVResource()
        {
            Hashtable resourceTable = new Hashtable();
            try
            {
                var filename = GetWNVResourceFileName();
                // Searches the executable's folder and all its subfolders; only the first match is
                // loaded, and no match leaves the table empty.
                string[] filePaths = Directory.GetFiles(ApplicationPath, filename, SearchOption.AllDirectories);
                if (filePaths.Length > 0)
                {
                    XmlDocument xdoc = new XmlDocument();
                    xdoc.Load(filePaths[0]);
                    // Each child element of the root is read for Key and Value attributes.
                    foreach (XmlNode rsc in xdoc.DocumentElement.ChildNodes)
                    {
                        try
                        {
                            // Add throws on a duplicate key, so the first occurrence is kept and a
                            // message box names the repeated key.
                            resourceTable.Add(rsc.Attributes["Key"].Value, rsc.Attributes["Value"].Value);
                        }
                        catch
                        {
                            MessageBox.Show("Key " + rsc.Attributes["Key"].Value + "already exists.");
                        }
                    }
                }
            }
            catch
            {
            }
            // When loading fails partway, the method returns an empty or partly filled table
            // instead of throwing.
            return resourceTable;
        }
        /// <summary>
        /// function which initializes the language resources
        /// </summary>
        public void InitializeWindLDRResources()
        {
            // Rebuilds on a language change or first use. GetWindLDRResource returns null when no
            // resource file is found, which leaves the table unset, so the next call tries again.
            if (WindLDROptionsData.Instance.IsLanguageChanged || this.resourceHashTable == null)
            {
                this.resourceHashTable = this.GetWindLDRResource();
            }
        }

        /// <summary>
        /// function which initializes the language resources
        /// </summary>
        public void InitializeWNVResources()
        {
            // Same reload rule for the secondary table; GetWNVResource always returns a table, so
            // after this call the field is not null.
            if (WindLDROptionsData.Instance.IsLanguageChanged || this.wnvResourceHashTable == null)
            {
               
                wnvResourceHashTable = this.GetWNVResource();
            }
        }

    }
}
