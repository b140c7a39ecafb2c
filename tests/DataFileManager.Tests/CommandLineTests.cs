/*
 * Runs the program's command-line forms against the simulated PLC and panel, each test in a fresh
 * ProgramRun. The device side lives under run.DeviceDir ("plc" or "hmi") and the user's side under
 * run.PcDir. Helpers seed card folders and state.txt, then Run starts the program and fails with
 * its captured output on any non-zero exit. Tests issue commands in sequence, usually a download
 * or write followed by an upload or read, so later steps check what earlier ones left behind.
 * Assertions read the files back, and some also read the dated DFMLog run history in the folder
 * the preferences file names.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace DataFileManager.Tests
{
    /// <summary>
    /// The command-line forms, each run in silent mode against the simulated PLC or panel: the
    /// program must do the job and close by itself.
    /// </summary>
    public class CommandLineTests
    {
        /// <summary>
        /// The default empty path adds nothing, so Plc(run) is the PLC folder itself; callers pass
        /// forward-slash relative paths such as "sd/FCDATA01/PROGRAM", which are appended as given.
        /// </summary>
        private static string Plc(ProgramRun run, string path = "")
        {
            return Path.Combine(run.DeviceDir, "plc", path);
        }

        private static string Hmi(ProgramRun run, string path = "")
        {
            return Path.Combine(run.DeviceDir, "hmi", path);
        }

        /// <summary>
        /// Returns the path of name in the PC folder and, when text is given, first writes that
        /// file, replacing any earlier one, so one call both seeds and names an input. With text
        /// null only the path is built, as for an output file the program is to create.
        /// </summary>
        private static string Pc(ProgramRun run, string name, string text = null)
        {
            string path = Path.Combine(run.PcDir, name);
            if (text != null)
            {
                File.WriteAllText(path, text);
            }
            return path;
        }

        /// <summary>
        /// Passing run.Output as the assertion message makes a failing command show what the
        /// program printed, not just a false result.
        /// </summary>
        private static void Run(ProgramRun run, params string[] args)
        {
            Assert.True(0 == run.RunProgram(args), run.Output);
        }

        /// <summary>A PLC with SD-card folders under \FCDATA01, one file in each.</summary>
        private static void PlcCard(ProgramRun run, string stateText = "")
        {
            // Each folder gets one file named after it and holding its name, e.g.
            // sd/FCDATA01/RECIPE/RECIPE.csv with text "RECIPE", so later checks can tell which
            // folders an upload, clear or format touched.
            foreach (string folder in new[] { "PROGRAM", "DATALOG", "RECIPE", "TRACE" })
            {
                Directory.CreateDirectory(Plc(run, "sd/FCDATA01/" + folder));
                File.WriteAllText(Plc(run, "sd/FCDATA01/" + folder + "/" + folder + ".csv"), folder);
            }
            // state.txt is replaced whole, so stateText is the PLC's entire starting state; the
            // default leaves it empty.
            File.WriteAllText(Plc(run, "state.txt"), stateText);
        }

        /// <summary>A panel with user admin/secret and one file in each media folder.</summary>
        private static void HmiCard(ProgramRun run)
        {
            foreach (string folder in new[] { "ALARM", "RECIPE", "HARDCOPY", "PICTURE", "SOUND" })
            {
                Directory.CreateDirectory(Hmi(run, "SD/" + folder));
                File.WriteAllText(Hmi(run, "SD/" + folder + "/" + folder + ".dat"), folder);
            }
            // User1 pairs with Password1; the panel commands pass these as the trailing
            // "user-admin" and "pass-secret" arguments.
            File.WriteAllText(Hmi(run, "state.txt"), "User1=admin\nPassword1=secret\n");
        }

        /// <summary>
        /// Writes a 40-byte prog.zld, all zero except offsets 2 and 8, and returns its path; the
        /// test later reads the same path to compare bytes.
        /// </summary>
        private static string Zld(ProgramRun run)
        {
            byte[] data = new byte[40];
            data[2] = 2;
            data[8] = 0xA2;
            File.WriteAllBytes(Pc(run, "prog.zld"), data);
            return Pc(run, "prog.zld");
        }

        [Fact]
        public void PlcDownloadThenUploadTheUserProgram()
        {
            using (ProgramRun run = new ProgramRun())
            {
                Run(run, "\\PLC", "-S", "\\download", "-C", Zld(run), "USB");
                Assert.Equal(File.ReadAllBytes(Pc(run, "prog.zld")), File.ReadAllBytes(Plc(run, "program.zld")));

                // The upload writes into the -P folder under the name FC6A_C40XXXE.zld, and its
                // bytes must equal the file downloaded above, so the round trip changes nothing.
                Run(run, "\\PLC", "-S", "\\upload", "-P", run.PcDir, "127.0.0.1");
                Assert.Equal(File.ReadAllBytes(Pc(run, "prog.zld")), File.ReadAllBytes(Pc(run, "FC6A_C40XXXE.zld")));
            }
        }

        [Fact]
        public void PlcWriteThenReadWordDevices()
        {
            using (ProgramRun run = new ProgramRun())
            {
                // Three CSV values go to D200, D201 and D202 in order, so the last one, 3, shows
                // up in state.txt as mem.D.202=3.
                Run(run, "\\PLC", "-S", "\\write_[D200]_3", Pc(run, "in.csv", "1,\n2,\n3,\n"), "127.0.0.1:2101");
                Assert.Contains("mem.D.202=3", File.ReadAllText(Plc(run, "state.txt")));

                // The device token split at its space is joined again.
                Run(run, "\\PLC", "-S", "\\read_[D", "201]_2", Pc(run, "out.csv"), "USB");
                // Reading two words from D201 gives D201=2 and D202=3, the values just written;
                // carriage returns are stripped so the check holds whatever line ending the
                // program writes.
                Assert.Equal("2,\n3,\n", File.ReadAllText(Pc(run, "out.csv")).Replace("\r", ""));
            }
        }

        [Fact]
        public void PlcReadsOverASerialPort()
        {
            using (ProgramRun run = new ProgramRun())
            {
                // state.txt names COM3 as the PLC's serial port and presets D7 to 42; the
                // connection argument begins with the same port name.
                PlcCard(run, "serial_port=COM3\nmem.D.7=42\n");
                Run(run, "\\PLC", "-S", "\\read_[D7]_1", Pc(run, "out.csv"), "COM3:9600:7:2:1");
                Assert.Equal("42,", File.ReadAllText(Pc(run, "out.csv")).Trim());
            }
        }

        [Fact]
        public void PlcInitializeClearsTheDevicesAndWritesTheRunHistory()
        {
            using (ProgramRun run = new ProgramRun())
            {
                PlcCard(run, "mem.D.7=42\n");
                string logs = Path.Combine(run.Root, "logs");
                Directory.CreateDirectory(logs);
                // The preferences turn on the command-line log and point it at the logs folder;
                // the history file is DFMLog plus today's date as yyyyMMdd.
                File.WriteAllText(run.PreferenceIni, "[Common]\nCommandLineLog Enable=1\nCommandLineLog SavedFolderPath=" + logs + "\n");

                Run(run, "\\PLC", "-S", "\\initialize", "-LK", "USB");

                Assert.DoesNotContain("mem.D.7", File.ReadAllText(Plc(run, "state.txt")));
                string history = File.ReadAllText(Path.Combine(logs, "DFMLog" + DateTime.Now.ToString("yyyyMMdd") + ".txt"));
                // The history holds the command as typed and the clear confirmation text, although
                // -S runs with no one to answer it.
                Assert.Contains("DataFileManager.exe \\PLC -S \\initialize -LK USB", history);
                Assert.Contains("Are you sure to continue the Clear operation ?", history);
            }
        }

        [Fact]
        public void PlcCardDownloadUploadInitializeAndFormat()
        {
            using (ProgramRun run = new ProgramRun())
            {
                PlcCard(run);
                Pc(run, "a1.csv", "a1");
                Pc(run, "a2.csv", "a2");
                Pc(run, "ba.csv", "ba");
                // The a*.csv pattern is passed to the program as one argument; it matches a1.csv
                // and a2.csv but not ba.csv, and -U places the matches in the PROGRAM folder.
                Run(run, "\\PLC", "-S", "\\cf_download", "-U", Path.Combine(run.PcDir, "a*.csv"), "USB");
                Assert.True(File.Exists(Plc(run, "sd/FCDATA01/PROGRAM/a2.csv")));
                Assert.False(File.Exists(Plc(run, "sd/FCDATA01/PROGRAM/ba.csv")));

                Directory.CreateDirectory(Pc(run, "up"));
                // The combined -L-T option uploads the DATALOG and TRACE folders only, so no
                // RECIPE folder appears in up.
                Run(run, "\\PLC", "-S", "\\cf_upload", "-L-T", Pc(run, "up"), "USB");
                Assert.True(File.Exists(Pc(run, "up/DATALOG/DATALOG.csv")));
                Assert.True(File.Exists(Pc(run, "up/TRACE/TRACE.csv")));
                Assert.False(Directory.Exists(Pc(run, "up/RECIPE")));

                // -SFDF names a single device file; it lands directly in up as RECIPE.csv, not
                // inside a RECIPE folder.
                Run(run, "\\PLC", "-S", "\\cf_upload", "-SFDF", "/SD/FCDATA01/RECIPE/RECIPE.csv", Pc(run, "up"), "USB");
                Assert.True(File.Exists(Pc(run, "up/RECIPE.csv")));

                // -R clears only the recipe file, and TRACE.csv is checked as a folder it leaves
                // alone.
                Run(run, "\\PLC", "-S", "\\cf_initialize", "-R", "USB");
                Assert.False(File.Exists(Plc(run, "sd/FCDATA01/RECIPE/RECIPE.csv")));
                Assert.True(File.Exists(Plc(run, "sd/FCDATA01/TRACE/TRACE.csv")));

                Run(run, "\\PLC", "-S", "\\cf_format", "USB");
                // After the format the sd folder is empty, FCDATA01 itself included.
                Assert.Empty(Directory.GetFileSystemEntries(Plc(run, "sd")));
            }
        }

        /// <summary>A self-signed X.509 certificate (DER, base64).</summary>
        private const string Certificate =
            "MIIBcTCCARugAwIBAgIUDvAEJEmdLLoJV+PfDQ1zgXNWKC8wDQYJKoZIhvcNAQELBQAwDDEKMAgGA1UEAwwBdDAgFw0yNjEyMTQw" +
            "OTMzNTBaGA8yMTI2MTEyMDA5MzM1MFowDDEKMAgGA1UEAwwBdDBcMA0GCSqGSIb3DQEBAQUAA0sAMEgCQQC1TrfVbDC/n77siDEv" +
            "tErlJDeMa44QQGx32EQjsIT/fX+kpoV8wVOFOJXqYxEVSVbL+DCHsEw9SayfDqxaDlS5AgMBAAGjUzBRMB0GA1UdDgQWBBSXT6e3" +
            "J3KR+d74kZFAglLcMHTrZjAfBgNVHSMEGDAWgBSXT6e3J3KR+d74kZFAglLcMHTrZjAPBgNVHRMBAf8EBTADAQH/MA0GCSqGSIb3" +
            "DQEBCwUAA0EAhuTi3evlwiaoMa5JeK+zhrCWbGGFMpulDDjODry6xmDi0ev37skRqopwymqqk5Reag19X43SSre1uCDqC3f4Lw==";

        /// <summary>
        /// A certificate option of the command line is checked as a certificate: PEM is sent as
        /// it is, DER is converted to PEM first, to the PLC's card or to a Linux-series panel's
        /// first medium; a cut DER is refused with the format message.
        /// </summary>
        [Theory]
        [InlineData("\\PLC", "-SS", "server.pem", "plc/sd/SERVER/server.pem")]
        [InlineData("\\PLC", "-PG", "root.der", "plc/sd/MQTT/root.pem")]
        [InlineData("\\HMI", "-PG", "ca.pem", "hmi/USB1/MQTT/ca.pem")]
        [InlineData("\\HMI", "-PG", "cut.der", null)]
        public void CertificateDownload(string target, string option, string file, string stored)
        {
            using (ProgramRun run = new ProgramRun())
            {
                // The PLC model line and the panel's Series=FT2J with a USB1 folder give the two
                // targets whose stored paths the cases expect.
                PlcCard(run, "model=FC6A_D16XXCEE\n");
                Directory.CreateDirectory(Hmi(run, "USB1"));
                File.WriteAllText(Hmi(run, "state.txt"), "Series=FT2J\n");
                File.WriteAllText(run.PreferenceIni, "[Common]\nCommandLineLog Enable=1\nCommandLineLog SavedFolderPath=" + run.Root + "\n");
                byte[] der = Convert.FromBase64String(Certificate);
                // cut.der keeps only the first 300 bytes of the DER; for a .pem case the file is
                // then overwritten with PEM text.
                File.WriteAllBytes(Pc(run, file), file == "cut.der" ? der.Take(300).ToArray() : der);
                if (file.EndsWith(".pem"))
                {
                    // The regex puts a newline after each full 64-character run of the base64
                    // text, giving the usual PEM line layout.
                    Pc(run, file, "-----BEGIN CERTIFICATE-----\n" + Regex.Replace(Certificate, ".{64}", "$0\n") + "\n-----END CERTIFICATE-----\n");
                }

                Run(run, target, "-S", "\\cf_download", option, Pc(run, file), "USB");

                if (stored == null)
                {
                    // The cut file leaves the format message in the run history and creates no
                    // MQTT folder on the panel.
                    Assert.Contains("File format is invalid.", File.ReadAllText(Path.Combine(run.Root, "DFMLog" + DateTime.Now.ToString("yyyyMMdd") + ".txt")));
                    Assert.False(Directory.Exists(Hmi(run, "USB1/MQTT")));
                }
                else
                {
                    // Both PEM input and converted DER must store the same header line followed by
                    // the first 64 base64 characters; e.g. root.der arrives as
                    // plc/sd/MQTT/root.pem.
                    Assert.Contains("-----BEGIN CERTIFICATE-----\n" + Certificate.Substring(0, 64) + "\n", File.ReadAllText(Path.Combine(run.DeviceDir, stored)));
                }
            }
        }

        [Fact]
        public void HmiDownloadThenUploadTheProjectAndLogs()
        {
            using (ProgramRun run = new ProgramRun())
            {
                byte[] project = new byte[64];
                // Same header layout as PanelTransferTests.Znv: version 460 as a short at offset 2
                // and series byte 0x20 at offset 4.
                BitConverter.GetBytes((short)460).CopyTo(project, 2);
                project[4] = 0x20;
                File.WriteAllBytes(Pc(run, "proj.znv"), project);
                Run(run, "\\HMI", "-S", "\\download", "-CR-CF", "proj.znv", "USB");
                Assert.Equal(project, File.ReadAllBytes(Hmi(run, "project/proj.znv")));

                Directory.CreateDirectory(Pc(run, "up"));
                // The -ALL upload returns the project together with the logs, shown by
                // OperationLog.csv appearing next to proj.znv.
                Run(run, "\\HMI", "-S", "\\upload", "-P", "-ALL", Pc(run, "up"), "127.0.0.1");
                Assert.Equal(project, File.ReadAllBytes(Pc(run, "up/proj.znv")));
                Assert.True(File.Exists(Pc(run, "up/OperationLog.csv")));
            }
        }

        [Fact]
        public void HmiWriteThenReadKeepRegistersWithUserAndPassword()
        {
            using (ProgramRun run = new ProgramRun())
            {
                HmiCard(run);
                // Writing 7 and 8 from LKR10 puts 8 in LKR11, and -R adds a reset, which state.txt
                // counts as ResetCount=1.
                Run(run, "\\HMI", "-S", "\\write_[LKR", "10]_2", "-R", Pc(run, "in.csv", "7,\n8,\n"), "USB", "user-admin", "pass-secret");
                Assert.Contains("LKR11=8", File.ReadAllText(Hmi(run, "devices.txt")));
                Assert.Contains("ResetCount=1", File.ReadAllText(Hmi(run, "state.txt")));

                // The shorter \silent form with no target switch, over an address with port 2537,
                // reads back the two values just written.
                Run(run, "\\silent", "\\read_[LKR10]_2", Pc(run, "out.csv"), "127.0.0.1:2537", "user-admin", "pass-secret");
                Assert.Equal("7,\n8,\n", File.ReadAllText(Pc(run, "out.csv")).Replace("\r", ""));

                Run(run, "\\HMI", "-S", "\\initialize", "-LK", "USB", "user-admin", "pass-secret");
                Assert.DoesNotContain("LKR11=8", File.ReadAllText(Hmi(run, "devices.txt")));
            }
        }

        [Fact]
        public void HmiInitializeClearsTheAlarmLog()
        {
            using (ProgramRun run = new ProgramRun())
            {
                HmiCard(run);
                Directory.CreateDirectory(Hmi(run, "logs"));
                File.WriteAllText(Hmi(run, "logs/AlarmLog.csv"), "Date,Time,Alarm\n2024/01/01,00:00,A1\n");
                File.WriteAllText(Hmi(run, "logs/DataLog.csv"), "Date,Time,Data\n2024/01/01,00:00,D1\n");

                // -A empties the alarm log of its A1 row while DataLog.csv keeps D1.
                Run(run, "\\HMI", "-S", "\\initialize", "-A", "USB", "user-admin", "pass-secret");

                Assert.DoesNotContain("A1", File.ReadAllText(Hmi(run, "logs/AlarmLog.csv")));
                Assert.Contains("D1", File.ReadAllText(Hmi(run, "logs/DataLog.csv")));
            }
        }

        [Fact]
        public void HmiCardDownloadUploadInitializeAndFormat()
        {
            using (ProgramRun run = new ProgramRun())
            {
                HmiCard(run);
                Pc(run, "r1.csv", "r1");
                Run(run, "\\HMI", "-S", "\\cf_download", "-R", Pc(run, "r1.csv"), "USB", "user-admin", "pass-secret");
                Assert.True(File.Exists(Hmi(run, "SD/RECIPE/r1.csv")));

                // S screen hard copies, C pictures, W sound.
                Directory.CreateDirectory(Pc(run, "up"));
                Run(run, "\\HMI", "-S", "\\cf_upload", "-S-C-W", Pc(run, "up"), "USB", "user-admin", "pass-secret");
                // Folder names are sorted so the check does not depend on listing order; exactly
                // the three chosen kinds are uploaded.
                Assert.Equal(new[] { "HARDCOPY", "PICTURE", "SOUND" }, Directory.GetDirectories(Pc(run, "up")).Select(Path.GetFileName).OrderBy(n => n));

                // A wrong password clears nothing; the right one clears the alarm logs and hard copies.
                Run(run, "\\HMI", "-S", "\\cf_initialize", "-A-S", "USB", "user-admin", "pass-wrong");
                // The wrong password still leaves exit code 0, since Run asserts that, yet
                // ALARM.dat stays on the card.
                Assert.True(File.Exists(Hmi(run, "SD/ALARM/ALARM.dat")));
                Run(run, "\\HMI", "-S", "\\cf_initialize", "-A-S", "USB", "user-admin", "pass-secret");
                Assert.False(File.Exists(Hmi(run, "SD/ALARM/ALARM.dat")));
                Assert.False(File.Exists(Hmi(run, "SD/HARDCOPY/HARDCOPY.dat")));
                Assert.True(File.Exists(Hmi(run, "SD/SOUND/SOUND.dat")));

                Run(run, "\\HMI", "-S", "\\cf_format", "USB", "user-admin", "pass-secret");
                // The format empties the SD folder, including folders the initialize step left.
                Assert.Empty(Directory.GetFileSystemEntries(Hmi(run, "SD")));
            }
        }
    }
}
