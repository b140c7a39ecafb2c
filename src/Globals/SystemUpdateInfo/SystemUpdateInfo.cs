using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using DataFileManager.Globals.Enums;
using DataFileManager.Globals.Functions;
using DataFileManager.Globals.INIFileHandler;

namespace DataFileManager.Globals.SystemUpdateInfo
{
    /// <summary>
    /// The catalogue of system program (firmware) files, read from SystemSoftware.ini next to the
    /// program. One section per PLC model, named as EnumPLCTypes names it (e.g. [FC6A_C24XXXE]);
    /// per module (an EnumModuleType name, e.g. CPU, Digital) the keys
    ///   "CPU Versions"              the versions, oldest first, comma-separated ("1.10,1.20.01");
    ///   "CPU 1.20.01 File"          the .bin file name without extension (in the PLC folder);
    ///   "CPU 1.20.01 Description"   the text shown for that version;
    /// and for the CPU only: "CPU 1.20.01 Sub File" / "Sub Title" (sub-CPU file of the book
    /// models), "CPU 1.20.01 Pic File" / "Pic Version" (the PIC file of FC5A_D12).
    /// </summary>
    public class SystemUpdateInfo
    {
        private const string FileName = "SystemSoftware.ini";

        private static SystemUpdateInfo instance;

        private readonly INIFile iniFile;

        private SystemUpdateInfo()
        {
            string path = Path.GetDirectoryName(Application.ExecutablePath) + Path.DirectorySeparatorChar + FileName;
            if (File.Exists(path))
            {
                this.iniFile = new INIFile(path);
                this.SystemInfoValid = this.iniFile.Sections.Count > 0;
            }
        }

        public static SystemUpdateInfo Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new SystemUpdateInfo();
                }
                return instance;
            }
        }

        /// <summary>
        /// False when SystemSoftware.ini is missing or empty.
        /// </summary>
        public bool SystemInfoValid { get; private set; }

        private string Read(EnumPLCTypes plcType, string key)
        {
            return this.iniFile == null ? string.Empty : this.iniFile.ReadValue(plcType.ToString(), key, string.Empty);
        }

        /// <summary>
        /// The CPU versions of the model, oldest first.
        /// </summary>
        public List<string> GetSystemProgramsList(EnumPLCTypes plcType)
        {
            return this.GetExModuleSystemProgramList(plcType, EnumModuleType.CPU);
        }

        public List<string> GetExModuleSystemProgramList(EnumPLCTypes plcType, EnumModuleType moduleType)
        {
            List<string> versions = new List<string>();
            foreach (string version in this.Read(plcType, moduleType + " Versions").Split(','))
            {
                if (version.Trim().Length > 0)
                {
                    versions.Add(version.Trim());
                }
            }
            return versions;
        }

        /// <summary>
        /// The Preference.ini key that keeps the version chosen last for the model.
        /// </summary>
        public string GetIniKeyForSelectedSystemProgram(EnumPLCTypes plcType)
        {
            return "Selected System Program " + plcType;
        }

        /// <summary>
        /// The file name (without .bin) of a version; throws when the catalogue has no such version.
        /// </summary>
        public string GetSystemFilename(EnumPLCTypes plcType, string version, EnumModuleType moduleType)
        {
            string file = this.Read(plcType, moduleType + " " + version + " File");
            if (string.IsNullOrEmpty(file))
            {
                throw new ArgumentException("No system program " + moduleType + " " + version + " for " + plcType);
            }
            return file;
        }

        public string GetSystemDescription(EnumPLCTypes plcType, string version, EnumModuleType moduleType)
        {
            return this.Read(plcType, moduleType + " " + version + " Description");
        }

        public string GetPicFileName(EnumPLCTypes plcType, string version)
        {
            return this.Read(plcType, "CPU " + version + " Pic File");
        }

        public string GetPicVersionNumber(EnumPLCTypes plcType, string version)
        {
            return this.Read(plcType, "CPU " + version + " Pic Version");
        }

        /// <summary>
        /// The sub-CPU file of a CPU version; false when the catalogue has none.
        /// </summary>
        public bool GetCpuSubFile(EnumPLCTypes plcType, string versionCPU, out string file, out string titleSelNumber)
        {
            file = this.Read(plcType, "CPU " + versionCPU + " Sub File");
            titleSelNumber = this.Read(plcType, "CPU " + versionCPU + " Sub Title");
            return !string.IsNullOrEmpty(file);
        }

        /// <summary>
        /// The version as the PLC reports it: "2.10" gives 210 (0 when it is not a number).
        /// </summary>
        public int GetSystemVersionNumber(string version, EnumPLCTypes plcType)
        {
            int number;
            int.TryParse(this.GetSystemVersionNumber(version), out number);
            return number;
        }

        /// <summary>
        /// The version without its revision and dot: "2.10.01" gives "210".
        /// </summary>
        public string GetSystemVersionNumber(string version)
        {
            string revision = string.Empty;
            version = version ?? string.Empty;
            GlobalFunctions.DivideSystemVerAndRevision(ref version, ref revision);
            return version.Replace(".", string.Empty).Trim();
        }
    }
}
