using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using DataFileManager.ConfigurationManagement;
using DataFileManager.Globals.Enums;
using DataFileManager.Globals.Functions;
using Xunit;

namespace DataFileManager.Tests
{
    /// <summary>
    /// The PLC controller jobs on the simulated PLC (an FC6A-C40XXXE over USB): status, start and
    /// stop, device data to and from CSV, clear, user program and system software download.
    /// </summary>
    public class PlcControllerTests
    {
        // The SD card is left out so that connecting does not browse it.
        private static ProgramRun NewRun(string state, string preference = "")
        {
            ProgramRun run = new ProgramRun();
            File.WriteAllText(run.PreferenceIni, "[Common]\nMachineType=0\n[USB]\nIsUsbCdcUsed=True\n" + preference);
            Directory.CreateDirectory(Path.Combine(run.DeviceDir, "plc"));
            File.WriteAllText(Path.Combine(run.DeviceDir, "plc", "state.txt"), "sd_card=0\n" + state);
            return run;
        }

        private static Dictionary<string, string> State(ProgramRun run)
        {
            return File.ReadAllLines(Path.Combine(run.DeviceDir, "plc", "state.txt")).Where(l => l.Contains("="))
                .ToDictionary(l => l.Substring(0, l.IndexOf('=')), l => l.Substring(l.IndexOf('=') + 1));
        }

        private static void Run(ProgramRun run, string scenario, params string[] args)
        {
            Assert.True(0 == run.RunScenario(typeof(PlcControllerTests), scenario, args), run.Output);
        }

        /// <summary>A .zld made by the program's own writer (ConfigurationManagement/Zld) for a model.</summary>
        private static byte[] MakeZld(string path, EnumPLCTypes model, string code)
        {
            GlobalFunctions.PLCType = model;
            ArrayList data = new ArrayList();
            new Zld().makeZldFileData(new List<ZLDFileInfo> { new ZLDFileInfo { FiletypeID = ZLDFileTypeID.codfile, FileVersion = "1.00", FileBinaryData = System.Text.Encoding.ASCII.GetBytes(code) } }, 220, ref data);
            byte[] bytes = (byte[])data.ToArray(typeof(byte));
            File.WriteAllBytes(path, bytes);
            return bytes;
        }

        // --- helpers of the scenarios (they run in the child process) ---

        /// <summary>Calls the private method of the window with these arguments (overloads by their types).</summary>
        private static object Invoke(object target, string name, params object[] args)
        {
            MethodInfo method = target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .Single(m => m.Name == name && m.GetParameters().Length == args.Length
                    && m.GetParameters().Select((p, i) => p.ParameterType.IsByRef || args[i] == null || p.ParameterType.IsInstanceOfType(args[i])).All(ok => ok));
            return method.Invoke(target, args);
        }

        /// <summary>Waits for a job's task while the window keeps handling its messages.</summary>
        private static void Wait(object task)
        {
            Assert.NotNull(task);
            while (!((Task)task).IsCompleted)
            {
                Application.DoEvents();
            }
            ((Task)task).Wait();
        }

        /// <summary>The value column of a row of the PLC status tab (1 version, 2 run/stop, 10 D8005).</summary>
        private static string Status(DataFileManager form, int row)
        {
            return Convert.ToString(ProgramRun.Get<DataGridView>(form, "dataGridViewXPLCStatus").Rows[row].Cells[1].Value);
        }

        /// <summary>Answers every message box with Yes (or its only button) as a user would.</summary>
        private static Timer AnswerMessageBoxes(Action<Form> other = null)
        {
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                foreach (Form open in Application.OpenForms.Cast<Form>().ToArray())
                {
                    if (open.Visible && open.GetType().Name == "MessageBoxForm")
                    {
                        open.DialogResult = DialogResult.Yes;
                    }
                    else if (open.Visible && other != null)
                    {
                        other(open);
                    }
                }
            };
            timer.Start();
            return timer;
        }

        /// <summary>Mode Silent: the window's message boxes are skipped (answered Yes/OK).</summary>
        private static void Silent(DataFileManager form)
        {
            ProgramRun.Set(form, "Mode", Enum.Parse(ProgramRun.Get<object>(form, "Mode").GetType(), "Silent"));
        }

        private static DeviceInfo Device(DataFileManager form, string abbreviation)
        {
            return ((List<DeviceInfo>)Invoke(form, "GetDeviceInfoFromConnectedTarget")).First(d => d.Abbreviation == abbreviation);
        }

        // --- 1. status ---

        [Fact]
        public void RefreshShowsThePlcStatus()
        {
            using (ProgramRun run = NewRun("firmware_version=220\n"))
            {
                Run(run, nameof(RefreshScenario));
            }
        }

        private static void RefreshScenario(DataFileManager form)
        {
            Assert.Equal("FC6A-C40XXXE", Status(form, 0));
            Assert.Equal("2.20", Status(form, 1));
            Assert.Equal("Stopped", Status(form, 2));
            string state = Path.Combine(Environment.GetEnvironmentVariable("DFM_DEVICE_DIR"), "plc", "state.txt");
            File.WriteAllText(state, "sd_card=0\nfirmware_version=231\nrun=1\nmem.D.8005=4\n");
            Invoke(form, "DataFileManager_KeyDown", form, new KeyEventArgs(Keys.F5));
            Assert.Equal("2.31", Status(form, 1));
            Assert.Equal("Running", Status(form, 2));
            Assert.Equal("4", Status(form, 10));
        }

        // --- 2. start and stop ---

        [Fact]
        public void StopAndStartSwitchThePlc()
        {
            using (ProgramRun run = NewRun("run=1\n"))
            {
                Run(run, nameof(StopStartScenario));
                Assert.Equal("1", State(run)["run"]);
            }
        }

        private static void StopStartScenario(DataFileManager form)
        {
            Silent(form);
            Invoke(form, "btnPLCStop_Click", null, EventArgs.Empty);
            Assert.Equal("Stopped", Status(form, 2));
            Invoke(form, "btnPLCStart_Click", null, EventArgs.Empty);
            Assert.Equal("Running", Status(form, 2));
        }

        // --- 3. read device data to CSV ---

        [Fact]
        public void ReadDeviceDataWritesTheCsvFiles()
        {
            using (ProgramRun run = NewRun("mem.D.0=11\nmem.D.9=65535\nmem.M.1=1\nmem.M.15=1\n"))
            {
                Run(run, nameof(ReadScenario));
                Assert.Equal(new[] { "11,", "0,", "0,", "0,", "0,", "0,", "0,", "0,", "0,", "65535," }, File.ReadAllLines(Path.Combine(run.PcDir, "D0.csv")));
                string[] bits = File.ReadAllLines(Path.Combine(run.PcDir, "M0.csv"));
                Assert.Equal(16, bits.Length);
                Assert.Equal(new[] { 1, 15 }, Enumerable.Range(0, 16).Where(i => bits[i] == "1,"));
            }
        }

        private static void ReadScenario(DataFileManager form)
        {
            Invoke(form, "ReadDeviceData", Device(form, "D"), 0, 10, "D0.csv");
            Invoke(form, "ReadDeviceData", Device(form, "M"), 0, 16, "M0.csv");
        }

        // --- 4. write device data from CSV ---

        [Fact]
        public void WriteDeviceDataStoresTheCsvValues()
        {
            using (ProgramRun run = NewRun("mem.D.101=9\n"))
            {
                File.WriteAllText(Path.Combine(run.PcDir, "D100.csv"), "5,\n0,\n7,\n");
                File.WriteAllText(Path.Combine(run.PcDir, "M0.csv"), "1,\n0,\n1,\n");
                Run(run, nameof(WriteScenario));
                Dictionary<string, string> state = State(run);
                Assert.Equal("5", state["mem.D.100"]);
                Assert.False(state.ContainsKey("mem.D.101"));
                Assert.Equal("7", state["mem.D.102"]);
                Assert.Equal(new[] { "mem.M.0", "mem.M.2" }, state.Keys.Where(k => k.StartsWith("mem.M.")).OrderBy(k => k));
            }
        }

        private static void WriteScenario(DataFileManager form)
        {
            foreach (string file in new[] { "D100.csv", "M0.csv" })
            {
                object[] args = { null, file };
                Invoke(form, "ReadDeviceDataFile", args);
                Wait(Invoke(form, "WriteDeviceDataPLC", Device(form, file.Substring(0, 1)), file == "M0.csv" ? 0 : 100, args[0]));
            }
        }

        // --- 5. clear error and clear data ---

        [Fact]
        public void ClearErrorAndClearDataEmptyThePlc()
        {
            using (ProgramRun run = NewRun("mem.D.5=9\nmem.TP.3=100\nmem.D.8005=3\nmem.D.8006=2\n"))
            {
                Run(run, nameof(ClearScenario));
                Assert.DoesNotContain(State(run).Keys, k => k.StartsWith("mem."));
            }
        }

        private static void ClearScenario(DataFileManager form)
        {
            Assert.Equal("3", Status(form, 10));
            using (AnswerMessageBoxes())
            {
                Wait(Invoke(form, "PLCClearErr"));
                Assert.Equal(string.Empty, Status(form, 10));
                Wait(Invoke(form, "PLCClearData"));
            }
        }

        // --- 6. user program download and upload ---

        [Fact]
        public void UserProgramDownloadAndUploadGiveTheSameZld()
        {
            using (ProgramRun run = NewRun(string.Empty))
            {
                byte[] zld = MakeZld(Path.Combine(run.PcDir, "program.zld"), EnumPLCTypes.FC6A_C40XXXE, "LD M0 OUT Q0");
                Run(run, nameof(UserProgramScenario));
                Assert.Equal(zld, File.ReadAllBytes(Path.Combine(run.DeviceDir, "plc", "program.zld")));
                Assert.Equal(zld, File.ReadAllBytes(Path.Combine(run.PcDir, "uploaded.zld")));
            }
        }

        private static void UserProgramScenario(DataFileManager form)
        {
            Silent(form);
            Wait(Invoke(form, "DownloadUserProgramEx", "program.zld"));
            Wait(Invoke(form, "UploadUserProgram", Path.GetFullPath("uploaded.zld"), Communications.TransferMode.ProgramAndParam));
        }

        [Fact]
        public void UserProgramOfAnotherModelIsRefused()
        {
            using (ProgramRun run = NewRun(string.Empty))
            {
                MakeZld(Path.Combine(run.PcDir, "other.zld"), EnumPLCTypes.FC6A_C24XXXE, "LD M1");
                Run(run, nameof(OtherModelScenario));
                Assert.False(File.Exists(Path.Combine(run.DeviceDir, "plc", "program.zld")));
                Assert.Contains("PLC type is different", File.ReadAllText(Path.Combine(run.PcDir, "history.txt")));
            }
        }

        private static void OtherModelScenario(DataFileManager form)
        {
            Silent(form);
            ProgramRun.Set(form, "OutputRunHistory", true);
            ProgramRun.Set(form, "RunHistoryFilePath", "history.txt");
            Assert.Null(Invoke(form, "DownloadUserProgramEx", "other.zld"));
        }

        /// <summary>A .zld given as the argument (a file opened by association) is downloaded on start.</summary>
        [Fact]
        public void StartingWithAZldDownloadsIt()
        {
            using (ProgramRun run = NewRun(string.Empty, "[PLC ZLD]\ndoubleclick=USB\n"))
            {
                byte[] zld = MakeZld(Path.Combine(run.PcDir, "opened.zld"), EnumPLCTypes.FC6A_C40XXXE, "LD M2");
                Run(run, nameof(OpenedZldScenario), Path.Combine(run.PcDir, "opened.zld"));
                Assert.Equal(zld, File.ReadAllBytes(Path.Combine(run.DeviceDir, "plc", "program.zld")));
            }
        }

        private static void OpenedZldScenario(DataFileManager form)
        {
            string program = Path.Combine(Environment.GetEnvironmentVariable("DFM_DEVICE_DIR"), "plc", "program.zld");
            // The job has ended when its progress box is closed again.
            for (DateTime end = DateTime.Now.AddSeconds(20); !(File.Exists(program) && ProgramRun.Get<Form>(form, "progressBar") == null) && DateTime.Now < end;)
            {
                Application.DoEvents();
            }
        }

        // --- 7. system software (firmware) download ---

        [Fact]
        public void FirmwareDownloadGivesTheNewVersion()
        {
            string bin = Path.Combine(Path.GetDirectoryName(typeof(ProgramRun).Assembly.Location), "PLC", "FC6A_C40XXXE_230.bin");
            Directory.CreateDirectory(Path.GetDirectoryName(bin));
            File.WriteAllText(bin, "version=230\n");
            using (ProgramRun run = NewRun("firmware_version=220\n"))
            {
                Run(run, nameof(FirmwareScenario));
                Assert.Equal("230", State(run)["firmware_version"]);
            }
            File.Delete(bin);
        }

        private static void FirmwareScenario(DataFileManager form)
        {
            bool started = false;
            using (AnswerMessageBoxes(open =>
            {
                if (open is GUI.DownloadSystemProgramDialog && !started)
                {
                    started = true;
                    open.BeginInvoke(new Action(() => Invoke(open, "btnDownloadSystem_Click", null, EventArgs.Empty)));
                }
            }))
            {
                Invoke(form, "btnPLCFirmwareDownload_Click", null, EventArgs.Empty);
            }
            Assert.Equal("2.30", Status(form, 1));
        }
    }
}
