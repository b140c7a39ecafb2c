using System;
using System.Collections.Generic;
using System.IO;

namespace DataFileManager.Globals.INIFileHandler
{
    /// <summary>
    /// Keeps one INIFile per path, so every part of the program shares the same instance.
    /// </summary>
    public class INICollection
    {
        private static INICollection instance;

        private readonly Dictionary<string, INIFile> files =
            new Dictionary<string, INIFile>(StringComparer.OrdinalIgnoreCase);

        private INICollection()
        {
        }

        public static INICollection Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new INICollection();
                }
                return instance;
            }
        }

        /// <summary>
        /// The kept instance for the path, made (and the file read, when it exists) on first use.
        /// </summary>
        public INIFile GetINIFile(string path)
        {
            string key = Path.GetFullPath(path);
            lock (this.files)
            {
                INIFile file;
                if (!this.files.TryGetValue(key, out file))
                {
                    file = new INIFile(path);
                    this.files[key] = file;
                }
                return file;
            }
        }

        /// <summary>
        /// Drops the kept instance, so the next GetINIFile reads the file afresh.
        /// </summary>
        public void RemoveINIFile(string path)
        {
            lock (this.files)
            {
                this.files.Remove(Path.GetFullPath(path));
            }
        }
    }
}
