/*
 * Checks that a start shows the button panel of the machine type saved in Preference.ini and hides
 * the other one. The test cannot pass the panel names to the child scenario directly, so it writes
 * them into expect.txt in the PC folder.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace DataFileManager.Tests
{
    public class StartTests
    {
        [Theory]
        [InlineData(0, "pnlPLCButtons", "pnlPDButtons")]
        [InlineData(1, "pnlPDButtons", "pnlPLCButtons")]
        public void StartShowsThePanelOfTheSavedMachineType(int machineType, string shown, string hidden)
        {
            using (ProgramRun run = new ProgramRun())
            {
                File.WriteAllText(run.PreferenceIni, "[Common]\nMachineType=" + machineType + "\n[USB]\nIsUsbCdcUsed=True\n");
                File.WriteAllText(Path.Combine(run.PcDir, "expect.txt"), shown + " " + hidden);

                Assert.True(0 == run.RunScenario(typeof(StartTests), nameof(PanelScenario)), run.Output);
            }
        }

        private static void PanelScenario(DataFileManager form)
        {
            // expect.txt is read by a relative name because the child's working directory is the
            // PC folder; it holds the shown name first, then the hidden one.
            string[] names = File.ReadAllText("expect.txt").Split(' ');
            Assert.True(ProgramRun.Get<Control>(form, names[0]).Visible);
            Assert.False(ProgramRun.Get<Control>(form, names[1]).Visible);
        }
    }
}
