using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace DataFileManager.Tests
{
    /// <summary>
    /// The panel's data jobs from the window's buttons: log uploads, clears, inner PLC start and
    /// stop, device data to and from CSV files.
    /// </summary>
    public class PanelDataTests
    {
        private static string Hmi => Path.Combine(Environment.GetEnvironmentVariable("DFM_DEVICE_DIR"), "hmi");

        /// <summary>A PD-mode run on USB whose panel starts with the given state lines.</summary>
        private static ProgramRun Panel(string state, string devices = "")
        {
            ProgramRun run = new ProgramRun();
            string hmi = Path.Combine(run.DeviceDir, "hmi");
            Directory.CreateDirectory(Path.Combine(hmi, "logs"));
            Directory.CreateDirectory(Path.Combine(hmi, "project"));
            File.WriteAllText(Path.Combine(hmi, "project", "p.znv"), "x");
            File.WriteAllText(Path.Combine(hmi, "state.txt"), state + "\nProjectFile=p.znv\n");
            File.WriteAllText(Path.Combine(hmi, "devices.txt"), devices);
            foreach (string log in new[] { "Alarm", "Data", "Operation" })
            {
                File.WriteAllText(Path.Combine(hmi, "logs", log + "Log.csv"), "Date,Time," + log + "\n2026/01/01,10:00:00," + log + " 1\n");
            }
            // Mono's file dialogs start at the desktop folder, which XDG_CONFIG_HOME names.
            File.WriteAllText(Path.Combine(run.ConfigDir, "user-dirs.dirs"), "XDG_DESKTOP_DIR=\"" + run.PcDir + "\"\n");
            File.WriteAllText(run.PreferenceIni, "[Common]\nMachineType=1\n[USB]\nIsUsbCdcUsed=True\n[HMI Path]\nUploadFolder=" + run.PcDir + "\n");
            return run;
        }

        private static void Check(ProgramRun run, string scenario)
        {
            Assert.True(0 == run.RunScenario(typeof(PanelDataTests), scenario), run.Output);
        }

        [Fact]
        public void AllLogDataUploadsTheThreeLogs()
        {
            using (ProgramRun run = Panel("Series=HG4G_3G"))
            {
                Check(run, nameof(UploadAllLogs));
                foreach (string log in new[] { "AlarmLog.csv", "DataLog.csv", "OperationLog.csv" })
                {
                    Assert.Equal(File.ReadAllText(Path.Combine(run.DeviceDir, "hmi", "logs", log)), File.ReadAllText(Path.Combine(run.PcDir, log)));
                }
            }
        }

        private static void UploadAllLogs(DataFileManager form)
        {
            Job(form, "btnPDUploadAllLog_Click", AcceptDialog);
        }

        [Fact]
        public void ClearAllEmptiesTheLogsAndKeepRegistersAndClearErrorResetsTheInnerPLC()
        {
            using (ProgramRun run = Panel("Series=FT2J\nErrorCode=3\nExecutionError=2", "LDR3=9\nLKR5=7\nD10=5\n"))
            {
                Check(run, nameof(ClearAllAndError));
                string hmi = Path.Combine(run.DeviceDir, "hmi");
                Assert.Equal("Date,Time,Alarm", File.ReadAllText(Path.Combine(hmi, "logs", "AlarmLog.csv")).Trim());
                Assert.Equal("Date,Time,Operation", File.ReadAllText(Path.Combine(hmi, "logs", "OperationLog.csv")).Trim());
                Assert.Equal(new[] { "D10=5", "LDR3=9" }, File.ReadAllLines(Path.Combine(hmi, "devices.txt")).OrderBy(s => s));
                string state = File.ReadAllText(Path.Combine(hmi, "state.txt"));
                Assert.Contains("ErrorCode=0", state);
                Assert.Contains("ExecutionError=0", state);
            }
        }

        private static void ClearAllAndError(DataFileManager form)
        {
            Silent(form);
            Job(form, "btnPDClearAll_Click");
            Job(form, "btnPDClearControlFunction_Click");
        }

        [Fact]
        public void StartAndStopSwitchTheInnerPLC()
        {
            using (ProgramRun run = Panel("Series=FT2J\nInnerPLCRun=0"))
            {
                Check(run, nameof(StartThenStop));
                Assert.Contains("InnerPLCRun=0", File.ReadAllText(Path.Combine(run.DeviceDir, "hmi", "state.txt")));
            }
        }

        private static void StartThenStop(DataFileManager form)
        {
            Silent(form);
            Job(form, "btnPDStart_Click");
            Assert.Contains("InnerPLCRun=1", File.ReadAllText(Path.Combine(Hmi, "state.txt")));
            Job(form, "btnPDStop_Click");
        }

        [Fact]
        public void WriteDeviceDataFromCsvWithResetThenReadItBack()
        {
            using (ProgramRun run = Panel("Series=HG4G_3G", "LDR3=9\n"))
            {
                File.WriteAllText(Path.Combine(run.PcDir, "LKR10.csv"), "11,\n22,\n33,\n");
                Check(run, nameof(WriteThenRead));
                string hmi = Path.Combine(run.DeviceDir, "hmi");
                Assert.Equal(new[] { "LKR10=11", "LKR11=22", "LKR12=33" }, File.ReadAllLines(Path.Combine(hmi, "devices.txt")).OrderBy(s => s));
                Assert.Contains("ResetCount=1", File.ReadAllText(Path.Combine(hmi, "state.txt")));
                string read = Directory.GetFiles(run.PcDir, "LKR11*").Single();
                Assert.Equal("22,\n33,\n", File.ReadAllText(read).Replace("\r", ""));
            }
        }

        private static void WriteThenRead(DataFileManager form)
        {
            // The device dialog lists LDR then LKR. The file dialogs take the name the program
            // proposes (LKR10.csv to write, LKR11 to read) in the working folder.
            Job(form, "btnPDWriteDeviceData_Click", DeviceData(1, 10, 3, true), InWorkingFolder);
            Job(form, "btnPDReadDeviceData_Click", DeviceData(1, 11, 2, false), InWorkingFolder);
        }

        private static void InWorkingFolder(Form dialog)
        {
            var controls = new List<Control> { dialog };
            for (int i = 0; i < controls.Count; i++)
            {
                controls.AddRange(controls[i].Controls.Cast<Control>());
            }
            ComboBox name = controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown);
            name.Text = Path.Combine(Environment.CurrentDirectory, name.Text);
            AcceptDialog(dialog);
        }

        private static Action<Form> DeviceData(int device, int address, int count, bool reset)
        {
            return dialog =>
            {
                ProgramRun.Get<ComboBox>(dialog, "cmbDataType").SelectedIndex = device;
                ProgramRun.Get<NumericUpDown>(dialog, "nudAdressNumber").Value = address;
                ProgramRun.Get<NumericUpDown>(dialog, "nudDataCount").Value = count;
                ProgramRun.Get<CheckBox>(dialog, "chkReset").Checked = reset;
                ProgramRun.Get<Button>(dialog, "btnOK").PerformClick();
            };
        }

        private static void AcceptDialog(Form dialog)
        {
            ((Button)dialog.AcceptButton).PerformClick();
        }

        private static void Silent(DataFileManager form)
        {
            // The mode the code itself uses to answer its confirmations with Yes.
            ProgramRun.Set(form, "Mode", Enum.Parse(typeof(DataFileManager).GetNestedType("ActiveMode", BindingFlags.NonPublic), "Silent"));
        }

        /// <summary>
        /// Clicks a button's handler, answering the modal dialogs it opens in turn, waits until the
        /// job it starts has completed its progress list and freed the panel, and closes the list.
        /// </summary>
        private static void Job(DataFileManager form, string handler, params Action<Form>[] answers)
        {
            var pending = new Queue<Action<Form>>(answers);
            var timer = new System.Windows.Forms.Timer { Interval = 300 };
            Form answered = null;
            timer.Tick += (sender, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f != form && f.Visible && f.Modal);
                if (dialog != null && dialog != answered && pending.Count > 0)
                {
                    // The answer runs after the tick, as a click would, so that the timer goes on
                    // while a dialog it opens is shown.
                    answered = dialog;
                    form.BeginInvoke(pending.Dequeue(), dialog);
                }
            };
            timer.Start();
            ProgramRun.Set(form, "progressList", null);
            ProgramRun.Call(form, handler, form, EventArgs.Empty);
            timer.Stop();
            Assert.Empty(pending);
            var semaphore = ProgramRun.Get<SemaphoreSlim>(form, "semOperation");
            DateTime end = DateTime.Now.AddSeconds(30);
            while (ProgramRun.Get<object>(form, "progressList") == null || semaphore.CurrentCount == 0)
            {
                Assert.True(DateTime.Now < end, handler + " did not end");
                Application.DoEvents();
                Thread.Sleep(20);
            }
            // What the list's Close button does first (its posted window message is Windows-only).
            ProgramRun.Get<Form>(form, "progressList").Close();
        }
    }
}
