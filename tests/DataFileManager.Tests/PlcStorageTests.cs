using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Communications;
using DevComponents.AdvTree;
using Xunit;

namespace DataFileManager.Tests
{
    /// <summary>
    /// The SD card jobs of the window on the simulated PLC (USB link): the card is
    /// devices/plc/sd, the PC folder is the child's working directory.
    /// </summary>
    public class PlcStorageTests
    {
        private static string Card => Path.Combine(Environment.GetEnvironmentVariable("DFM_DEVICE_DIR"), "plc", "sd");

        private static void Run(string scenario)
        {
            using (ProgramRun run = new ProgramRun())
            {
                File.WriteAllText(run.PreferenceIni, "[Common]\nMachineType=0\n[USB]\nIsUsbCdcUsed=True\n");
                string card = Path.Combine(run.DeviceDir, "plc", "sd");
                Directory.CreateDirectory(Path.Combine(card, "sub1"));
                File.WriteAllBytes(Path.Combine(card, "a.bin"), Enumerable.Range(0, 3000).Select(i => (byte)i).ToArray());
                File.WriteAllText(Path.Combine(card, "b.txt"), "hello");
                File.WriteAllText(Path.Combine(card, "sub1", "c.txt"), "inner");
                Assert.True(0 == run.RunScenario(typeof(PlcStorageTests), scenario), run.Output);
            }
        }

        /// <summary>Waits for the root load of Load, makes the run silent and selects the SD card node.</summary>
        private static AdvTree Start(DataFileManager form)
        {
            AdvTree tree = ProgramRun.Get<AdvTree>(form, "advDirTreeView");
            WaitFor(form, () => tree.Nodes.Count > 0 && tree.Nodes[0].Nodes.Count > 0);
            PropertyInfo mode = typeof(DataFileManager).GetProperty("Mode", BindingFlags.Instance | BindingFlags.NonPublic);
            mode.SetValue(form, Enum.Parse(mode.PropertyType, "Silent"));
            tree.SelectedNode = tree.Nodes[0].Nodes[0];
            return tree;
        }

        /// <summary>Keeps the window's message loop going until done holds and no job holds the device.</summary>
        private static void WaitFor(DataFileManager form, Func<bool> done)
        {
            SemaphoreSlim sem = ProgramRun.Get<SemaphoreSlim>(form, "semOperation");
            DateTime until = DateTime.Now.AddSeconds(30);
            while (!done() || sem.CurrentCount == 0)
            {
                Assert.True(DateTime.Now < until, "The job did not end.");
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        private static string[] ListNames(DataFileManager form)
        {
            return ProgramRun.Get<AdvTree>(form, "advFilesTreeView").Nodes.Cast<Node>().Select(n => n.Text).ToArray();
        }

        [Fact]
        public void BrowseShowsTheCardAndAFolderTypedInTheAddressBox() => Run(nameof(BrowseScenario));

        private static void BrowseScenario(DataFileManager form)
        {
            AdvTree tree = Start(form);
            Assert.Equal(new[] { "sub1" }, tree.Nodes[0].Nodes[0].Nodes.Cast<Node>().Select(n => n.Text));
            Assert.Equal(new[] { "sub1", "a.bin", "b.txt" }, ListNames(form));

            ComboBox address = ProgramRun.Get<ComboBox>(form, "cmbAddressBox");
            address.Text = "/SD/sub1";
            ProgramRun.Call(form, "cmbAddressBox_KeyPress", address, new KeyPressEventArgs((char)Keys.Enter));
            WaitFor(form, () => ListNames(form).SequenceEqual(new[] { "c.txt" }));
            Assert.Equal("/SD/sub1", address.Text);
        }

        [Fact]
        public void DroppedFileAndFolderAreDownloadedToTheCard() => Run(nameof(DownloadScenario));

        private static void DownloadScenario(DataFileManager form)
        {
            Start(form);
            Directory.CreateDirectory(Path.Combine("fold", "inner"));
            File.WriteAllText(Path.Combine("fold", "inner", "f.txt"), "folder file");
            File.WriteAllBytes("d.bin", new byte[] { 1, 2, 3, 250 });
            DataObject drop = new DataObject(DataFormats.FileDrop, new[] { Path.GetFullPath("d.bin"), Path.GetFullPath("fold") });
            ProgramRun.Call(form, "advFilesTreeView_DragDrop", null, new DragEventArgs(drop, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
            WaitFor(form, () => ListNames(form).Contains("d.bin") && ListNames(form).Contains("fold"));

            Assert.Equal(new byte[] { 1, 2, 3, 250 }, File.ReadAllBytes(Path.Combine(Card, "d.bin")));
            Assert.Equal("folder file", File.ReadAllText(Path.Combine(Card, "fold", "inner", "f.txt")));
        }

        [Fact]
        public void ListedFileAndFolderAreUploadedToThePc() => Run(nameof(UploadScenario));

        private static void UploadScenario(DataFileManager form)
        {
            Start(form);
            FileFolderInfo[] items = ProgramRun.Get<AdvTree>(form, "advFilesTreeView").Nodes.Cast<Node>()
                .Select(n => (FileFolderInfo)n.Tag).Where(i => i.Name != "b.txt").ToArray();
            // The step after the folder dialog of the Upload button.
            MethodInfo uploadTo = typeof(DataFileManager).GetMethod("UploadFileFolder", BindingFlags.Instance | BindingFlags.NonPublic,
                null, new[] { typeof(string), typeof(FileFolderInfo[]), typeof(string) }, null);
            Task upload = (Task)uploadTo.Invoke(form, new object[] { Path.GetFullPath("up"), items, "" });
            WaitFor(form, () => upload.IsCompleted);

            Assert.Equal(File.ReadAllBytes(Path.Combine(Card, "a.bin")), File.ReadAllBytes(Path.Combine("up", "a.bin")));
            Assert.Equal("inner", File.ReadAllText(Path.Combine("up", "sub1", "c.txt")));
            Assert.False(File.Exists(Path.Combine("up", "b.txt")));
        }

        [Fact]
        public void FolderIsMadeRenamedAndDeletedWithAFile() => Run(nameof(MakeRenameDeleteScenario));

        private static void MakeRenameDeleteScenario(DataFileManager form)
        {
            AdvTree tree = Start(form);
            AnswerFolderName("made");
            ProgramRun.Call(form, "toolStripMenuItemStrageNodeMakeFolder_Click", null, EventArgs.Empty);
            WaitFor(form, () => ListNames(form).Contains("made"));
            Assert.True(Directory.Exists(Path.Combine(Card, "made")));

            Node made = tree.Nodes[0].Nodes[0].Nodes.Cast<Node>().Single(n => n.Text == "made");
            CellEditEventArgs edit = new CellEditEventArgs(made.Cells[0], eTreeAction.Mouse, "renamed");
            ProgramRun.Call(form, "advDirTreeView_AfterCellEdit", tree, edit);
            Assert.False(edit.Cancel);
            Assert.True(Directory.Exists(Path.Combine(Card, "renamed")));
            Assert.False(Directory.Exists(Path.Combine(Card, "made")));

            AdvTree list = ProgramRun.Get<AdvTree>(form, "advFilesTreeView");
            list.SelectedNodes.Clear();
            foreach (Node node in list.Nodes.Cast<Node>().Where(n => n.Text == "sub1" || n.Text == "b.txt").ToArray())
            {
                list.SelectedNodes.Add(node);
            }
            ProgramRun.Call(form, "deleteToolStripMenuItem_Click", null, EventArgs.Empty);
            WaitFor(form, () => !Directory.Exists(Path.Combine(Card, "sub1")) && !File.Exists(Path.Combine(Card, "b.txt")));
            Assert.True(File.Exists(Path.Combine(Card, "a.bin")));
        }

        [Fact]
        public void RenameToAnExistingNameIsRefused() => Run(nameof(RenameToExistingScenario));

        private static void RenameToExistingScenario(DataFileManager form)
        {
            AdvTree tree = Start(form);
            Node sub1 = tree.Nodes[0].Nodes[0].Nodes[0];
            CellEditEventArgs edit = new CellEditEventArgs(sub1.Cells[0], eTreeAction.Mouse, "b.txt");
            ProgramRun.Call(form, "advDirTreeView_AfterCellEdit", tree, edit);

            Assert.True(edit.Cancel);
            Assert.True(File.Exists(Path.Combine(Card, "sub1", "c.txt")));
            Assert.Equal("hello", File.ReadAllText(Path.Combine(Card, "b.txt")));
        }

        [Fact]
        public void FormatEmptiesTheCard() => Run(nameof(FormatScenario));

        private static void FormatScenario(DataFileManager form)
        {
            Start(form);
            ProgramRun.Call(form, "btnPLCFormatSDCard_Click", null, EventArgs.Empty);
            WaitFor(form, () => Directory.GetFileSystemEntries(Card).Length == 0);
        }

        /// <summary>Types the name into the InputFolderName dialog when it opens and presses OK.</summary>
        private static void AnswerFolderName(string name)
        {
            System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer { Interval = 100 };
            answer.Tick += (sender, e) =>
            {
                foreach (Form open in Application.OpenForms)
                {
                    if (open is GUI.InputFolderName && open.Visible)
                    {
                        answer.Stop();
                        ProgramRun.Get<Control>(open, "txtFolderName").Text = name;
                        ProgramRun.Get<Button>(open, "btnOK").PerformClick();
                        return;
                    }
                }
            };
            answer.Start();
        }
    }
}
