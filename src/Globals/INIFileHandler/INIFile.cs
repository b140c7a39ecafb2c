using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace DataFileManager.Globals.INIFileHandler
{
    /// <summary>
    /// Reads and writes one INI file ("[Section]" lines followed by "Key=Value" lines). Section and
    /// key names are compared without regard to case. The contents are kept in memory and read
    /// again whenever the file on disk has changed (or was deleted) since they were loaded, so a
    /// kept instance always sees the file as it is. Every write saves the whole file at once.
    /// </summary>
    public class INIFile
    {
        private readonly string filePath;

        private readonly Dictionary<string, Dictionary<string, string>> data =
            new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);

        private readonly List<string> sections = new List<string>();

        // State of the file when it was last loaded or saved: its time and length, or none.
        private DateTime loadedTime = DateTime.MinValue;
        private long loadedLength = -1;

        public INIFile(string path)
        {
            this.filePath = path;
            this.Load();
        }

        /// <summary>
        /// The section names in file order.
        /// </summary>
        public List<string> Sections
        {
            get
            {
                this.Refresh();
                return this.sections;
            }
        }

        /// <summary>
        /// Reads the file again, with its section list.
        /// </summary>
        public void ReadSections()
        {
            this.Load();
        }

        /// <summary>
        /// The value's text, or an empty string when the key is not there.
        /// </summary>
        public string ReadValue(string section, string key)
        {
            string value;
            return this.TryGetValue(section, key, out value) ? value : string.Empty;
        }

        /// <summary>
        /// The value converted to the type of defaultValue (string, int, bool, ...). A missing key
        /// or a value that does not convert gives defaultValue.
        /// </summary>
        public T ReadValue<T>(string section, string key, T defaultValue)
        {
            string text;
            if (!this.TryGetValue(section, key, out text))
            {
                return defaultValue;
            }

            try
            {
                if (typeof(T) == typeof(string))
                {
                    return (T)(object)text;
                }
                if (typeof(T) == typeof(bool))
                {
                    bool flag;
                    if (bool.TryParse(text, out flag))
                    {
                        return (T)(object)flag;
                    }
                    return (T)(object)(int.Parse(text.Trim(), CultureInfo.InvariantCulture) != 0);
                }
                return (T)Convert.ChangeType(text.Trim(), typeof(T), CultureInfo.InvariantCulture);
            }
            catch (Exception)
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// An unsigned 16-bit value (delays and similar); defaultValue when missing or out of range.
        /// </summary>
        public ushort ReadValue(string section, string key, uint defaultValue)
        {
            return (ushort)this.ReadValue<uint>(section, key, defaultValue);
        }

        /// <summary>
        /// Sets the value, adding the section or key when missing, and saves the file (its folder is
        /// made when it does not exist yet).
        /// </summary>
        public void WriteValue(string section, string key, string value)
        {
            this.Refresh();

            Dictionary<string, string> keys;
            if (!this.data.TryGetValue(section, out keys))
            {
                keys = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                this.data[section] = keys;
                this.sections.Add(section);
            }
            keys[key] = value ?? string.Empty;

            this.Save();
        }

        private bool TryGetValue(string section, string key, out string value)
        {
            this.Refresh();
            value = null;
            Dictionary<string, string> keys;
            return this.data.TryGetValue(section, out keys) && keys.TryGetValue(key, out value);
        }

        private void Refresh()
        {
            FileInfo info = new FileInfo(this.filePath);
            DateTime time = info.Exists ? info.LastWriteTimeUtc : DateTime.MinValue;
            long length = info.Exists ? info.Length : -1;
            if (time != this.loadedTime || length != this.loadedLength)
            {
                this.Load();
            }
        }

        private void Load()
        {
            this.data.Clear();
            this.sections.Clear();
            this.loadedTime = DateTime.MinValue;
            this.loadedLength = -1;

            FileInfo info = new FileInfo(this.filePath);
            if (!info.Exists)
            {
                return;
            }
            this.loadedTime = info.LastWriteTimeUtc;
            this.loadedLength = info.Length;

            Dictionary<string, string> keys = null;
            foreach (string rawLine in File.ReadAllLines(this.filePath, Encoding.UTF8))
            {
                string line = rawLine.Trim();
                if (line.Length == 0 || line.StartsWith(";"))
                {
                    continue;
                }
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    string name = line.Substring(1, line.Length - 2).Trim();
                    if (!this.data.TryGetValue(name, out keys))
                    {
                        keys = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                        this.data[name] = keys;
                        this.sections.Add(name);
                    }
                    continue;
                }
                int equal = line.IndexOf('=');
                if (keys != null && equal > 0)
                {
                    keys[line.Substring(0, equal).Trim()] = line.Substring(equal + 1).Trim();
                }
            }
        }

        private void Save()
        {
            StringBuilder text = new StringBuilder();
            foreach (string section in this.sections)
            {
                text.Append('[').Append(section).Append(']').AppendLine();
                foreach (KeyValuePair<string, string> pair in this.data[section])
                {
                    text.Append(pair.Key).Append('=').Append(pair.Value).AppendLine();
                }
                text.AppendLine();
            }

            string folder = Path.GetDirectoryName(this.filePath);
            if (!string.IsNullOrEmpty(folder))
            {
                Directory.CreateDirectory(folder);
            }
            File.WriteAllText(this.filePath, text.ToString(), new UTF8Encoding(false));

            FileInfo info = new FileInfo(this.filePath);
            this.loadedTime = info.LastWriteTimeUtc;
            this.loadedLength = info.Length;
        }
    }
}
