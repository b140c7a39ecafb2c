/*
 * Checks the command-line parsing and the options dialog, each in ProgramRun child processes. The
 * first test runs Analyze once per command line in a fresh world and matches the "=> ..." line it
 * prints. The second runs two scenarios, one after the other, over the same settings folder, so
 * the second start sees only what the first saved to disk.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DataFileManager.Globals.Communication;
using DataFileManager.Globals.Objects;
using Xunit;

namespace DataFileManager.Tests
{
    public class StartAndOptionsTests
    {
        /// <summary>
        /// The command-line forms that no run of CommandLineTests takes, each in a child process of
        /// its own, parsed by the window's CommandAnalyze: the mode, machine type, paths and link
        /// it sets, or its refusal.
        /// </summary>
        [Fact]
        public void CommandAnalyzeAcceptsEachFormAndRejectsBadOnes()
        {
            // Expected text: "True", mode, machine type, file names (or "-"), "|", link, then
            // user/password. For example, "COM3:BLUETOOTH" is expected to give 115200 baud, 7 data
            // bits, no parity and 1 stop bit, and "pass-pw" with no user gives "/pw". Because the
            // match uses Contains, the GUI rows check only up to "|".
            string[,] cases =
            {
                { @"\plc \initialize -LK COM3:BLUETOOTH", "True Normal PLC - | COM3:115200:7:None:1 /" },
                { @"\PLC \initialize -E COM2:19200:8:1:2 pass-pw", "True Normal PLC - | COM2:19200:8:Odd:2 /pw" },
                { @"\PLC \cf_download -U a.csv ./b*.csv USB", "True Normal PLC a.csv,b1.csv | USB /" },
                { @"\PLC \cf_initialize -L-R-T COM4:BLUETOOTH", "True Normal PLC - | COM4:115200:7:None:1 /" },
                { @"\PLC \cf_upload -L USB", "True Normal PLC - | USB /" },
                { @"\PLC shared.ini", "True GUI PLC shared.ini |" },
                { @"\HMI \download -CR-CF -RN proj.znv USB user-op pass-pw", "True Normal PD proj.znv | USB op/pw" },
                { @"\normal \initialize -ALL 127.0.0.1:2600 pass-pw", "True Normal PD - | Ethernet:2600 /pw" },
                { @"proj.znv", "True GUI PD proj.znv |" },
                // Memory-card functions over a serial cable, C mixed with the C* options, an
                // unknown selector.
                { @"\PLC \cf_download -U a.csv COM2:9600:7:1:1", "False" },
                { @"\HMI \download -C -CR proj.znv USB", "False" },
                { @"\FOO", "False" },
            };

            // Failures are collected rather than asserted at once, so a single run reports every
            // form that went wrong.
            var failures = new List<string>();
            for (int i = 0; i < cases.GetLength(0); i++)
            {
                // A new world for each case gives every child empty settings. The empty files are
                // placed in the PC folder, the child's working directory, so relative names such
                // as b*.csv can match b1.csv there.
                using (ProgramRun run = new ProgramRun())
                {
                    foreach (string name in new[] { "proj.znv", "a.csv", "b1.csv", "shared.ini" })
                    {
                        File.WriteAllText(Path.Combine(run.PcDir, name), string.Empty);
                    }
                    // The arguments are split on single spaces. The exit code is ignored, because
                    // a child that fails never prints the expected "=> " line.
                    run.RunScenario(typeof(StartAndOptionsTests), nameof(Analyze), cases[i, 0].Split(' '));
                    if (!run.Output.Contains("=> " + cases[i, 1]))
                    {
                        failures.Add(cases[i, 0] + " => " + run.Output);
                    }
                }
            }
            Assert.True(failures.Count == 0, string.Join("\n----\n", failures));
        }

        /// <summary>
        /// Analyze has no window parameter, so the child calls it without showing a form; the form
        /// is built only to run CommandAnalyze on the child's command line.
        /// </summary>
        private static void Analyze()
        {
            DataFileManager form = new DataFileManager();
            if (!(bool)ProgramRun.Call(form, "CommandAnalyze"))
            {
                Console.WriteLine("=> False");
                return;
            }
            string path = ProgramRun.Get<string>(form, "CommandPath");
            // A single CommandPath takes precedence; when it is empty, the CommandPaths list holds
            // the files of a multi-file download.
            List<string> paths = string.IsNullOrEmpty(path) ? ProgramRun.Get<List<string>>(form, "CommandPaths") : new List<string> { path };
            // The settings that are read follow the machine type that the parse selected.
            CommunicationSettings link = GlobalObjects.MachineType.ToString() == "PLC" ? GlobalObjects.PLCCommSettings : GlobalObjects.PDCommSettings;
            // Ethernet shows only the port, a USB CDC link shows "USB", and any other link shows
            // the five serial fields joined by colons, e.g. COM2:19200:8:Odd:2.
            string linkText = link.SelectedConnectionType == CommunicationSettings.ConnectionType.Ethernet ? "Ethernet:" + link.EthernetComm.Port
                : link.SerialComm.IsUSBCdcUsed ? "USB"
                : string.Join(":", link.SerialComm.COMPort, link.SerialComm.BaudRate, link.SerialComm.DataBits, link.SerialComm.ParitySelected, link.SerialComm.StopBits);
            Console.WriteLine(string.Join(" ", "=> True", ProgramRun.Get<object>(form, "Mode"), GlobalObjects.MachineType,
                paths.Count == 0 ? "-" : string.Join(",", paths.Select(Path.GetFileName)), "|", linkText,
                ProgramRun.Get<string>(form, "CommandUser") + "/" + ProgramRun.Get<string>(form, "CommandPassword")));
        }

        /// <summary>
        /// The options dialog as a user fills it in from the options button; the next start
        /// reads the run-history settings back.
        /// </summary>
        [Fact]
        public void OptionsAreKeptForTheNextStart()
        {
            using (ProgramRun run = new ProgramRun())
            {
                // MachineType=0 and the USB link are the settings that the Load dialog takes when
                // it is answered with OK. The log folder is made under the PC folder, where the
                // child resolves "log".
                File.WriteAllText(run.PreferenceIni, "[Common]\nMachineType=0\n[USB]\nIsUsbCdcUsed=True\n");
                Directory.CreateDirectory(Path.Combine(run.PcDir, "log"));

                // Each scenario is its own child process; the output is passed as the assertion
                // message, so a failure shows the child's error.
                Assert.True(0 == run.RunScenario(typeof(StartAndOptionsTests), nameof(SetOptions)), run.Output);
                Assert.True(0 == run.RunScenario(typeof(StartAndOptionsTests), nameof(OptionsReadBack)), run.Output);
            }
        }

        private static void SetOptions(DataFileManager form)
        {
            // Step presses the options button; the options dialog is neither a message box nor a
            // file dialog, so the answer callback fills it in and presses OK before Settle
            // returns.
            ProgramRun.Step(() => ProgramRun.Get<Button>(form, "btnPLCDFMOption").PerformClick(), dialog =>
            {
                ProgramRun.Get<CheckBox>(dialog, "chkEnableLog").Checked = true;
                ProgramRun.Get<TextBox>(dialog, "txtFolderPath").Text = Path.GetFullPath("log");
                ProgramRun.Get<Button>(dialog, "btnOK").PerformClick();
            });
        }

        private static void OptionsReadBack(DataFileManager form)
        {
            Assert.True(ProgramRun.Get<bool>(form, "OutputRunHistory"));
            // The expected file name is the full log path with a backslash, "DFMLog", today's date
            // as year, month and day, and ".txt".
            Assert.Equal(Path.GetFullPath("log") + "\\DFMLog" + DateTime.Now.ToString("yyyyMMdd") + ".txt", ProgramRun.Get<string>(form, "RunHistoryFilePath"));
        }
    }
}
