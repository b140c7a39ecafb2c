using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace DataFileManager.Tests
{
    public class ConnectionTests
    {
        /// <summary>Settings of a PLC over Ethernet at the simulated address, as the target list keeps it.</summary>
        private static ProgramRun EthernetRun()
        {
            ProgramRun run = new ProgramRun();
            File.WriteAllText(run.PreferenceIni, "[Common]\nMachineType=0\nCommandLineLog Enable=1\nCommandLineLog SavedFolderPath=" + run.PcDir + "\n[Ethernet]\nEtherType=1\n");
            File.WriteAllText(Path.Combine(run.SettingsDir, "PLCIPAddress.ini"),
                "[Other Settings]\nCurrent Row=1\nEntry Number=1\n[IP Address Settings 1]\nIP Address=127.0.0.1\nPort Number=2101\nComment=\n");
            return run;
        }

        [Fact]
        public void SettingsDialogOkConnectsThePlcOverEthernet()
        {
            using (ProgramRun run = EthernetRun())
            {
                Assert.True(0 == run.RunScenario(typeof(ConnectionTests), nameof(ConnectedScenario)), run.Output);

                // OK stored the whole Ethernet setting, which the next start reads.
                string ini = File.ReadAllText(run.PreferenceIni);
                Assert.Contains("TimeOut=3000", ini);
                Assert.Contains("MachineType=0", ini);
            }
        }

        private static void ConnectedScenario(DataFileManager form)
        {
            Assert.Equal("FC6A-C40XXXE", ProgramRun.Get<DevComponents.AdvTree.AdvTree>(form, "advDirTreeView").Nodes[0].Text);
            DataGridView status = ProgramRun.Get<DataGridView>(form, "dataGridViewXPLCStatus");
            Assert.Equal("FC6A-C40XXXE", status.Rows[0].Cells[1].Value);
            Assert.True(ProgramRun.Get<Control>(form, "btnPLCStart").Enabled);
            Assert.StartsWith("127.0.0.1:2101/", ProgramRun.Get<Control>(form, "cmbAddressBox").Text);
        }

        [Fact]
        public void ConnectionWithNoDeviceAtTheAddressFailsWithItsMessage()
        {
            using (ProgramRun run = EthernetRun())
            {
                Assert.True(0 == run.RunScenario(typeof(ConnectionTests), nameof(NoDeviceScenario)), run.Output);

                // A command run writes the failure's message into its run history.
                run.RunProgram(@"\PLC", "-S", @"\initialize", "-LK", "127.0.0.2");
                string log = File.ReadAllText(Directory.GetFiles(run.PcDir, "DFMLog*.txt")[0]);
                Assert.Contains("IP Address 127.0.0.2 is not available.", log);
            }
        }

        private static void NoDeviceScenario(DataFileManager form)
        {
            // The simulated PLC now answers at another address only; the Connection button is
            // pressed, its dialog answered with the saved settings and the failure's message with OK.
            Environment.SetEnvironmentVariable("DFM_DEVICE_ADDRESS", "elsewhere");
            ProgramRun.Step(ProgramRun.Get<Button>(form, "btnPLCConnection").PerformClick, open => ProgramRun.Get<Button>(open, "btnOK").PerformClick());

            Assert.False(ProgramRun.Get<Control>(form, "btnPLCStart").Enabled);
            Assert.Empty(ProgramRun.Get<DevComponents.AdvTree.AdvTree>(form, "advDirTreeView").Nodes);
            Assert.Equal(0, ProgramRun.Get<DataGridView>(form, "dataGridViewXPLCStatus").Rows.Count);
        }
    }
}
