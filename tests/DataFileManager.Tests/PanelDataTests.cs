/*
 * Drives the panel's data jobs through the window's buttons, using the PanelTransferTests helpers
 * to seed the panel, answer dialogs and wait on each job. Each test writes the panel's state.txt,
 * devices.txt and log files, runs a scenario in the child process that clicks buttons in order,
 * then checks the panel and PC folders. The order counts: Job waits until a job's result shows and
 * the window is free before the next button is clicked, so each step sees the state the previous
 * one left.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static DataFileManager.Tests.PanelTransferTests;

namespace DataFileManager.Tests
{
    /// <summary>
    /// The panel's data jobs from the window's buttons: log upload, clears, inner PLC start and
    /// stop, device data to and from CSV files. Confirmations are answered Yes.
    /// </summary>
    public class PanelDataTests
    {
        [Fact]
        public void LogsUploadThenClearAllEmptiesThemAndKeepsRegistersAndTheInnerPlcClearsStartsAndStops()
        {
            // ErrorCode and ExecutionError start nonzero and InnerPLCRun at 0, so the
            // control-function, start and stop steps each change state.txt in a way the scenario
            // can wait for.
            using (ProgramRun run = Panel("Series=FT2J\nErrorCode=3\nExecutionError=2\nInnerPLCRun=0\nProjectFile=p.znv\n", "project"))
            {
                File.WriteAllText(Hmi(run, "project", "p.znv"), "x");
                File.WriteAllText(Hmi(run, "devices.txt"), "LDR3=9\nLKR5=7\nD10=5\n");
                foreach (string log in new[] { "Alarm", "Data", "Operation" })
                {
                    File.WriteAllText(Hmi(run, "logs", log + "Log.csv"), Log(log));
                }

                Run(run, typeof(PanelDataTests), nameof(LogsClearsStartStop));

                foreach (string log in new[] { "Alarm", "Data", "Operation" })
                {
                    Assert.Equal(Log(log), File.ReadAllText(Path.Combine(run.PcDir, log + "Log.csv")));
                }
                Assert.Equal("Date,Time,Operation", File.ReadAllText(Hmi(run, "logs", "OperationLog.csv")).Trim());
                // After Clear all, LKR5=7 is gone while LDR3=9 and D10=5 remain; lines are sorted
                // so their order on the panel does not matter.
                Assert.Equal(new[] { "D10=5", "LDR3=9" }, File.ReadAllLines(Hmi(run, "devices.txt")).OrderBy(s => s));
                Assert.Contains("InnerPLCRun=0", File.ReadAllText(Hmi(run, "state.txt")));
            }
        }

        /// <summary>
        /// A header line and one data row; after a clear only the header line is left, which the
        /// checks compare against.
        /// </summary>
        private static string Log(string kind)
        {
            return "Date,Time," + kind + "\n2026/01/01,10:00:00," + kind + " 1\n";
        }

        private static void LogsClearsStartStop(DataFileManager form)
        {
            Func<string> state = () => File.ReadAllText(Device("state.txt"));
            // The predicate matches no form, so for the whole scenario this timer only presses the
            // first button of each message box.
            Answer(open => false, open => { });
            // The folder dialog proposes the upload folder of the preferences, the PC folder.
            AnswerFileDialog();
            // The working folder is the PC folder, so OperationLog.csv appearing there marks the
            // log upload as done.
            Job(form, "btnPDUploadAllLog", () => File.Exists("OperationLog.csv"));
            Job(form, "btnPDClearAll", () => File.ReadAllText(Device("logs", "AlarmLog.csv")).Trim() == "Date,Time,Alarm");
            Job(form, "btnPDControlFunction", () => state().Contains("ExecutionError=0") && state().Contains("ErrorCode=0"));
            Job(form, "btnPDStart", () => state().Contains("InnerPLCRun=1"));
            Job(form, "btnPDStop", () => state().Contains("InnerPLCRun=0"));
        }

        [Fact]
        public void WriteDeviceDataFromCsvWithResetThenReadItBack()
        {
            using (ProgramRun run = Panel("Series=HG4G_3G\n"))
            {
                File.WriteAllText(Hmi(run, "devices.txt"), "LDR3=9\n");
                File.WriteAllText(Path.Combine(run.PcDir, "LKR10.csv"), "11,\n22,\n33,\n");
                Run(run, typeof(PanelDataTests), nameof(WriteThenRead));
                // Only the three written registers remain, LDR3=9 from the seed included among
                // those gone, and state.txt counts one reset.
                Assert.Equal(new[] { "LKR10=11", "LKR11=22", "LKR12=33" }, File.ReadAllLines(Hmi(run, "devices.txt")).OrderBy(s => s));
                Assert.Contains("ResetCount=1", File.ReadAllText(Hmi(run, "state.txt")));
                // Single asserts that exactly one file whose name starts with LKR11 was written by
                // the read.
                string read = Directory.GetFiles(run.PcDir, "LKR11*").Single();
                Assert.Equal("22,\n33,\n", File.ReadAllText(read).Replace("\r", ""));
            }
        }

        private static void WriteThenRead(DataFileManager form)
        {
            // The device dialog lists LDR then LKR. The file dialogs take the name the program
            // proposes (LKR10.csv to write, LKR11 to read) in the working folder.
            var answers = new Queue<Action<Form>>(new[] { DeviceData(1, 10, 3, true), DeviceData(1, 11, 2, false) });
            // Each showing of the device dialog takes the next answer: first the write (index 1,
            // from 10, 3 values, reset), then the read (from 11, 2 values); a third showing would
            // find the queue empty and throw.
            Answer<GUI.DeviceDataDialog>(dialog => answers.Dequeue()(dialog));
            AnswerFileDialog();
            Job(form, "btnPDWriteDeviceData", () => File.ReadAllText(Device("devices.txt")).Contains("LKR12=33"));
            AnswerFileDialog();
            Job(form, "btnPDReadDeviceData", () => Directory.GetFiles(".", "LKR11*").Any());
        }

        /// <summary>
        /// Values are set before OK is pressed; a NumericUpDown value outside its Minimum and
        /// Maximum would throw instead of being set.
        /// </summary>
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
    }
}
