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
        /// Each command-line form of the program, in a child process of its own, parsed by the
        /// window's CommandAnalyze: the mode, machine type, paths and link it sets, or its refusal.
        /// </summary>
        [Fact]
        public void CommandAnalyzeAcceptsEachFormAndRejectsBadOnes()
        {
            string[,] cases =
            {
                { @"\PLC -S \download -C prog.zld USB", "True Silent PLC prog.zld | USB /" },
                { @"\PLC \upload -P out 127.0.0.1:2102", "True Normal PLC out | Ethernet:2102 /" },
                { @"\plc \initialize -LK COM3:BLUETOOTH", "True Normal PLC - | COM3:115200:7:None:1 /" },
                { @"\PLC \initialize -E COM2:19200:8:1:2 pass-pw", "True Normal PLC - | COM2:19200:8:Odd:2 /pw" },
                { @"\PLC \cf_download -U a.csv ./b*.csv USB", "True Normal PLC a.csv,b1.csv | USB /" },
                { @"\PLC \cf_upload -SFDF /SD/FCDATA01/x.csv out USB", "True Normal PLC out | USB /" },
                { @"\PLC \cf_initialize -L-R-T COM4:BLUETOOTH", "True Normal PLC - | COM4:115200:7:None:1 /" },
                { @"\PLC \cf_format 127.0.0.1", "True Normal PLC - | Ethernet:2101 /" },
                { @"\PLC -S \read_[D 100]_10 out/d.csv USB", "True Silent PLC d.csv | USB /" },
                { @"\PLC \write_[M0]_8 data.csv USB", "True Normal PLC data.csv | USB /" },
                { @"\PLC shared.ini", "True GUI PLC shared.ini |" },
                { @"prog.zld", "True GUI PLC prog.zld |" },
                { @"\HMI \download -CR-CF -RN proj.znv USB user-op pass-pw", "True Normal PD proj.znv | USB op/pw" },
                { @"\HMI -S \upload -P-A out 127.0.0.1", "True Silent PD out | Ethernet:2537 /" },
                { @"\normal \initialize -ALL 127.0.0.1:2600 pass-pw", "True Normal PD - | Ethernet:2600 /pw" },
                { @"\silent \cf_download -R a.csv USB", "True Silent PD a.csv | USB /" },
                { @"\HMI \cf_upload -ALL out USB", "True Normal PD out | USB /" },
                { @"\HMI \cf_initialize -A-L USB", "True Normal PD - | USB /" },
                { @"\HMI \cf_format USB", "True Normal PD - | USB /" },
                { @"\HMI \read_[LDR 0]_10 out/l.csv USB", "True Normal PD l.csv | USB /" },
                { @"\HMI \write_[LDR0]_2 -R data.csv USB", "True Normal PD data.csv | USB /" },
                { @"proj.znv", "True GUI PD proj.znv |" },
                // Memory-card functions over a serial cable, C mixed with the C* options, an
                // unknown selector.
                { @"\PLC \cf_download -U a.csv COM2:9600:7:1:1", "False" },
                { @"\HMI \download -C -CR proj.znv USB", "False" },
                { @"\FOO", "False" },
            };

            var failures = new List<string>();
            for (int i = 0; i < cases.GetLength(0); i++)
            {
                using (ProgramRun run = new ProgramRun())
                {
                    foreach (string name in new[] { "prog.zld", "proj.znv", "a.csv", "b1.csv", "data.csv", "shared.ini" })
                    {
                        File.WriteAllText(Path.Combine(run.PcDir, name), string.Empty);
                    }
                    Directory.CreateDirectory(Path.Combine(run.PcDir, "out"));
                    run.RunScenario(typeof(StartAndOptionsTests), nameof(Analyze), cases[i, 0].Split(' '));
                    if (!run.Output.Contains("=> " + cases[i, 1]))
                    {
                        failures.Add(cases[i, 0] + " => " + run.Output);
                    }
                }
            }
            Assert.True(failures.Count == 0, string.Join("\n----\n", failures));
        }

        private static void Analyze()
        {
            DataFileManager form = new DataFileManager();
            if (!(bool)ProgramRun.Call(form, "CommandAnalyze"))
            {
                Console.WriteLine("=> False");
                return;
            }
            string path = ProgramRun.Get<string>(form, "CommandPath");
            List<string> paths = string.IsNullOrEmpty(path) ? ProgramRun.Get<List<string>>(form, "CommandPaths") : new List<string> { path };
            CommunicationSettings link = GlobalObjects.MachineType.ToString() == "PLC" ? GlobalObjects.PLCCommSettings : GlobalObjects.PDCommSettings;
            string linkText = link.SelectedConnectionType == CommunicationSettings.ConnectionType.Ethernet ? "Ethernet:" + link.EthernetComm.Port
                : link.SerialComm.IsUSBCdcUsed ? "USB"
                : string.Join(":", link.SerialComm.COMPort, link.SerialComm.BaudRate, link.SerialComm.DataBits, link.SerialComm.ParitySelected, link.SerialComm.StopBits);
            Console.WriteLine(string.Join(" ", "=> True", ProgramRun.Get<object>(form, "Mode"), GlobalObjects.MachineType,
                paths.Count == 0 ? "-" : string.Join(",", paths.Select(Path.GetFileName)), "|", linkText,
                ProgramRun.Get<string>(form, "CommandUser") + "/" + ProgramRun.Get<string>(form, "CommandPassword")));
        }

        /// <summary>
        /// The options dialog as a user fills it in from the options button; the next start
        /// reads the run-history settings back, and a command run writes its history there.
        /// </summary>
        [Fact]
        public void OptionsAreKeptForTheNextStartAndItsCommandRuns()
        {
            using (ProgramRun run = new ProgramRun())
            {
                File.WriteAllText(run.PreferenceIni, "[Common]\nMachineType=0\n[USB]\nIsUsbCdcUsed=True\n");
                Directory.CreateDirectory(Path.Combine(run.PcDir, "log"));

                Assert.True(0 == run.RunScenario(typeof(StartAndOptionsTests), nameof(SetOptions)), run.Output);
                Assert.True(0 == run.RunScenario(typeof(StartAndOptionsTests), nameof(OptionsReadBack)), run.Output);

                run.RunProgram(@"\PLC", "-S", @"\initialize", "-E", "COM9:9600:7:1:1");
                Assert.Contains(@"DataFileManager.exe \PLC -S \initialize -E COM9:9600:7:1:1", File.ReadAllText(Path.Combine(run.PcDir, "log", HistoryFile())));
            }
        }

        private static string HistoryFile()
        {
            return "DFMLog" + DateTime.Now.ToString("yyyyMMdd") + ".txt";
        }

        private static void SetOptions(DataFileManager form)
        {
            Timer answer = new Timer { Interval = 200 };
            answer.Tick += (sender, e) =>
            {
                foreach (Form open in Application.OpenForms)
                {
                    if (open is DataFileManagerOption && open.Visible)
                    {
                        answer.Stop();
                        ProgramRun.Get<CheckBox>(open, "chkEnableLog").Checked = true;
                        ProgramRun.Get<TextBox>(open, "txtFolderPath").Text = Path.GetFullPath("log");
                        ProgramRun.Get<Button>(open, "btnOK").PerformClick();
                        return;
                    }
                }
            };
            answer.Start();
            ProgramRun.Call(form, "btnPLCDFMOption_Click", form, EventArgs.Empty);
        }

        private static void OptionsReadBack(DataFileManager form)
        {
            Assert.True(ProgramRun.Get<bool>(form, "OutputRunHistory"));
            Assert.Equal(Path.GetFullPath("log") + "\\" + HistoryFile(), ProgramRun.Get<string>(form, "RunHistoryFilePath"));
        }
    }
}
