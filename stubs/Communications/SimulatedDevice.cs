// Stand-in for the device maker's communication library (namespace Communications): the pieces
// that the simulated PLC (PLCCommunication.cs) and the simulated panel (PDCommunication) share.
//
// API (all static, in SimulatedDevice):
//   RootFolder                  the devices' root: env DFM_DEVICE_DIR, default <temp>/dfm-devices.
//   DeviceFolder(name)          RootFolder/<name> (e.g. "plc", "hmi"), created when missing.
//   Address                     the address the devices answer at: env DFM_DEVICE_ADDRESS,
//                               default 127.0.0.1 (any port).
//   AnswersAt(address)          true when address (an IP, "ip:port" allowed) is Address.
//   SerialPortExists(port)      true when the COM port exists on this machine.
//   Transfer(length, progress, isCancelled)
//                               calls progress(percent) in steps while a transfer of length bytes
//                               runs; returns false when isCancelled() turns true on the way.
// StateFile: a small key=value text file (one pair per line, '#' starts a comment).
//   var s = StateFile.Load(path);  s.Get(key, default)  s.GetInt(key, default)
//   s.Set(key, value)  s.Remove(key)  s.Keys  s.Save()
// The simulated devices open no network connection; a transfer is a copy between real folders.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Threading;

namespace Communications
{
    public static class SimulatedDevice
    {
        public static string RootFolder
        {
            get
            {
                string dir = Environment.GetEnvironmentVariable("DFM_DEVICE_DIR");
                if (string.IsNullOrEmpty(dir))
                {
                    dir = Path.Combine(Path.GetTempPath(), "dfm-devices");
                }
                return dir;
            }
        }

        public static string DeviceFolder(string name)
        {
            string dir = Path.Combine(RootFolder, name);
            Directory.CreateDirectory(dir);
            return dir;
        }

        public static string Address
        {
            get
            {
                string address = Environment.GetEnvironmentVariable("DFM_DEVICE_ADDRESS");
                return string.IsNullOrEmpty(address) ? "127.0.0.1" : address.Trim();
            }
        }

        public static bool AnswersAt(string address)
        {
            if (string.IsNullOrEmpty(address))
            {
                return false;
            }
            string host = address.Trim();
            int colon = host.IndexOf(':');
            if (colon >= 0)
            {
                host = host.Substring(0, colon);
            }
            return string.Equals(host, Address, StringComparison.OrdinalIgnoreCase);
        }

        public static bool SerialPortExists(string port)
        {
            if (string.IsNullOrEmpty(port))
            {
                return false;
            }
            string[] names;
            try
            {
                names = SerialPort.GetPortNames();
            }
            catch
            {
                return false;
            }
            return names.Any(n => string.Equals(n, port, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Reports the progress of a transfer of length bytes in steps of 10%, pausing per step
        /// about 1 ms per 50 KB (at most 20 ms), and stops early when isCancelled() becomes true.
        /// </summary>
        public static bool Transfer(long length, Action<int> progress, Func<bool> isCancelled)
        {
            int steps = length > 0 ? 10 : 1;
            int pause = (int)Math.Min(20, length / 50000);
            for (int i = 1; i <= steps; i++)
            {
                if (isCancelled != null && isCancelled())
                {
                    return false;
                }
                Thread.Sleep(pause);
                if (progress != null)
                {
                    progress(i * 100 / steps);
                }
            }
            return isCancelled == null || !isCancelled();
        }
    }

    /// <summary>A small key=value state file of a simulated device.</summary>
    public class StateFile
    {
        private static readonly object FileLock = new object();
        private readonly Dictionary<string, string> values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public string Path { get; private set; }

        public IEnumerable<string> Keys
        {
            get { return values.Keys.ToList(); }
        }

        public static StateFile Load(string path)
        {
            StateFile state = new StateFile();
            state.Path = path;
            lock (FileLock)
            {
                if (File.Exists(path))
                {
                    foreach (string line in File.ReadAllLines(path, Encoding.UTF8))
                    {
                        string text = line.Trim();
                        int eq = text.IndexOf('=');
                        if (text.Length == 0 || text.StartsWith("#") || eq <= 0)
                        {
                            continue;
                        }
                        state.values[text.Substring(0, eq).Trim()] = text.Substring(eq + 1).Trim();
                    }
                }
            }
            return state;
        }

        public string Get(string key, string defaultValue)
        {
            string value;
            return values.TryGetValue(key, out value) ? value : defaultValue;
        }

        public int GetInt(string key, int defaultValue)
        {
            string value = Get(key, null);
            int result;
            if (value == null)
            {
                return defaultValue;
            }
            if (value.StartsWith("0x", StringComparison.OrdinalIgnoreCase) &&
                int.TryParse(value.Substring(2), System.Globalization.NumberStyles.HexNumber, null, out result))
            {
                return result;
            }
            return int.TryParse(value, out result) ? result : defaultValue;
        }

        public void Set(string key, object value)
        {
            values[key] = Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
        }

        public void Remove(string key)
        {
            values.Remove(key);
        }

        public void Save()
        {
            lock (FileLock)
            {
                Directory.CreateDirectory(System.IO.Path.GetDirectoryName(Path));
                File.WriteAllLines(Path, values.OrderBy(p => p.Key, StringComparer.OrdinalIgnoreCase).Select(p => p.Key + "=" + p.Value), new UTF8Encoding(false));
            }
        }
    }
}
