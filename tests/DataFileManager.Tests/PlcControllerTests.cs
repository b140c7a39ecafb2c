using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DataFileManager.ConfigurationManagement;
using DataFileManager.Globals.Enums;
using DataFileManager.Globals.Functions;
using Xunit;

namespace DataFileManager.Tests
{
    /// <summary>
    /// The PLC controller jobs on the simulated PLC (an FC6A-C40XXXE over USB, device data read also
    /// on an FC5A-D12), each started from its button, menu item or key with its dialogs answered:
    /// status, start and stop, device data to and from CSV, clear, user program and system software
    /// download.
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

        /// <summary>The value column of a row of the PLC status tab (1 version, 2 run/stop, 10 D8005).</summary>
        private static string Status(DataFileManager form, int row)
        {
            return Convert.ToString(ProgramRun.Get<DataGridView>(form, "dataGridViewXPLCStatus").Rows[row].Cells[1].Value);
        }

        /// <summary>The device data button's job: the device (its letter), address and count, then the CSV file.</summary>
        private static void DeviceData(DataFileManager form, string handler, string device, int address, int count)
        {
            ProgramRun.Press(form, handler, dialog =>
            {
                ComboBox type = ProgramRun.Get<ComboBox>(dialog, "cmbDataType");
                type.SelectedIndex = type.Items.Cast<object>().ToList().FindIndex(i => i.ToString().StartsWith(device + ":"));
                ProgramRun.Get<NumericUpDown>(dialog, "nudAdressNumber").Value = address;
                ProgramRun.Get<NumericUpDown>(dialog, "nudDataCount").Value = count;
                ProgramRun.Get<Button>(dialog, "btnOK").PerformClick();
            }, device + address + ".csv");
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
            ProgramRun.Call(form, "DataFileManager_KeyDown", form, new KeyEventArgs(Keys.F5));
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
            ProgramRun.Press(form, "btnPLCStop_Click");
            Assert.Equal("Stopped", Status(form, 2));
            ProgramRun.Press(form, "btnPLCStart_Click");
            Assert.Equal("Running", Status(form, 2));
        }

        // --- 3. device data to and from CSV ---

        [Theory]
        [InlineData("")]
        [InlineData("model=FC5A_D12\n")]
        public void ReadDeviceDataWritesTheCsvFiles(string model)
        {
            using (ProgramRun run = NewRun(model + "mem.D.0=11\nmem.D.9=65535\nmem.M.1=1\nmem.M.17=1\n"))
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
            DeviceData(form, "btnPLCReadDeviceData_Click", "D", 0, 10);
            DeviceData(form, "btnPLCReadDeviceData_Click", "M", 0, 16);
        }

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
            DeviceData(form, "btnPLCWriteDeviceData_Click", "D", 100, 3);
            DeviceData(form, "btnPLCWriteDeviceData_Click", "M", 0, 3);
        }

        // --- 4. clear error and clear data ---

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
            ProgramRun.Press(form, "btnPLCClearError_Click");
            Assert.Equal(string.Empty, Status(form, 10));
            ProgramRun.Press(form, "btnPLCClearData_Click");
        }

        // --- 5. user program download and upload ---

        /// <summary>
        /// The program is downloaded to the running PLC after the warning that it will be stopped,
        /// and uploaded unchanged; one of another model is refused with its message.
        /// </summary>
        [Fact]
        public void UserProgramDownloadAndUploadGiveTheSameZld()
        {
            using (ProgramRun run = NewRun("run=1\n"))
            {
                byte[] zld = MakeZld(Path.Combine(run.PcDir, "program.zld"), EnumPLCTypes.FC6A_C40XXXE, "123456789");
                Run(run, nameof(UserProgramScenario));
                Assert.StartsWith("PLC will be stopped", File.ReadAllText(Path.Combine(run.PcDir, "messages.txt")));
                Assert.Equal(zld, File.ReadAllBytes(Path.Combine(run.PcDir, "uploaded.zld")));
                // The code's CRC (byte 32) is the comment file's CRC (CMTFile) of "123456789".
                Assert.Equal(0x2189, BitConverter.ToUInt16(zld, 32));

                // A command run writes the refusal's message into its run history.
                MakeZld(Path.Combine(run.PcDir, "other.zld"), EnumPLCTypes.FC6A_C24XXXE, "LD M1");
                File.WriteAllText(run.PreferenceIni, "[Common]\nCommandLineLog Enable=1\nCommandLineLog SavedFolderPath=" + run.PcDir + "\n");
                run.RunProgram(@"\PLC", "-S", @"\download", "-C", Path.Combine(run.PcDir, "other.zld"), "USB");
                Assert.Equal(zld, File.ReadAllBytes(Path.Combine(run.DeviceDir, "plc", "program.zld")));
                Assert.Contains("PLC type is different", File.ReadAllText(Directory.GetFiles(run.PcDir, "DFMLog*.txt")[0]));
            }
        }

        private static void UserProgramScenario(DataFileManager form)
        {
            // The confirmation's text is kept in messages.txt.
            PanelTransferTests.Answer(open => false, open => { });
            PanelTransferTests.AnswerFileDialog("program.zld");
            PanelTransferTests.Job(form, "btnPLCProgramdownload", () => File.Exists(Path.Combine(Environment.GetEnvironmentVariable("DFM_DEVICE_DIR"), "plc", "program.zld")));
            ProgramRun.Press(form, "btnPLCProgramupload_Click", null, "uploaded.zld");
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
            // Load's download has ended before a scenario starts.
        }

        // --- 6. system software (firmware) download ---

        [Fact]
        public void FirmwareDownloadGivesTheNewVersion()
        {
            using (ProgramRun run = NewRun("firmware_version=220\n"))
            {
                Run(run, nameof(FirmwareScenario));
                Assert.Equal("230", State(run)["firmware_version"]);
            }
        }

        private static void FirmwareScenario(DataFileManager form)
        {
            ProgramRun.Press(form, "btnPLCFirmwareDownload_Click", dialog => ProgramRun.Get<Button>(dialog, "btnDownloadSystem").PerformClick());
            Assert.Equal("2.30", Status(form, 1));
        }
    }
}
