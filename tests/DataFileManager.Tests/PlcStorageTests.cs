/*
 * Tests of the SD card jobs. Each fact runs one scenario in a child process through ProgramRun,
 * after Run writes a USB preference file and fills the card with a.bin, b.txt and sub1/c.txt. Each
 * scenario first selects the card node with Start. It then drives the window's handlers through
 * ProgramRun.Call, Press or Step, and checks the result twice: in the file list (ListNames) and in
 * the card folder itself. Relative paths in a scenario resolve against the child's working
 * directory.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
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
        /// <summary>
        /// Built from DFM_DEVICE_DIR, so it is only valid in the child process; the parent side in
        /// Run uses run.DeviceDir for the same folder.
        /// </summary>
        private static string Card => Path.Combine(Environment.GetEnvironmentVariable("DFM_DEVICE_DIR"), "plc", "sd");

        private static void Run(string scenario)
        {
            using (ProgramRun run = new ProgramRun())
            {
                File.WriteAllText(run.PreferenceIni, "[Common]\nMachineType=0\n[USB]\nIsUsbCdcUsed=True\n");
                string card = Path.Combine(run.DeviceDir, "plc", "sd");
                Directory.CreateDirectory(Path.Combine(card, "sub1"));
                // Values 0 to 2999 cast to byte wrap every 256 (256 gives 0), giving a known
                // content that the upload check compares byte for byte.
                File.WriteAllBytes(Path.Combine(card, "a.bin"), Enumerable.Range(0, 3000).Select(i => (byte)i).ToArray());
                File.WriteAllText(Path.Combine(card, "b.txt"), "hello");
                File.WriteAllText(Path.Combine(card, "sub1", "c.txt"), "inner");
                // A non-zero exit code of the child fails the fact, with the child's output as the
                // message.
                Assert.True(0 == run.RunScenario(typeof(PlcStorageTests), scenario), run.Output);
            }
        }

        /// <summary>Selects the SD card node that Load's root listing made.</summary>
        private static AdvTree Start(DataFileManager form)
        {
            AdvTree tree = ProgramRun.Get<AdvTree>(form, "advDirTreeView");
            // Nodes[0].Nodes[0] is the card node under the tree's root, and BrowseScenario and
            // MakeRenameDeleteScenario rely on this position.
            ProgramRun.Step(() => tree.SelectedNode = tree.Nodes[0].Nodes[0]);
            return tree;
        }

        private static string[] ListNames(DataFileManager form)
        {
            // Only top-level names, in display order; the expectations list folders before files,
            // as in sub1, a.bin, b.txt.
            return ProgramRun.Get<AdvTree>(form, "advFilesTreeView").Nodes.Cast<Node>().Select(n => n.Text).ToArray();
        }

        [Fact]
        public void BrowseShowsTheCardAndAFolderTypedInTheAddressBox() => Run(nameof(BrowseScenario));

        private static void BrowseScenario(DataFileManager form)
        {
            AdvTree tree = Start(form);
            // The directory tree holds only folders, so sub1 is the card node's single child while
            // the file list also shows a.bin and b.txt.
            Assert.Equal(new[] { "sub1" }, tree.Nodes[0].Nodes[0].Nodes.Cast<Node>().Select(n => n.Text));
            Assert.Equal(new[] { "sub1", "a.bin", "b.txt" }, ListNames(form));

            ComboBox address = ProgramRun.Get<ComboBox>(form, "cmbAddressBox");
            Action<string> type = path =>
            {
                address.Text = path;
                // Enter is simulated by calling the KeyPress handler directly with the Enter
                // character.
                ProgramRun.Step(() => ProgramRun.Call(form, "cmbAddressBox_KeyPress", address, new KeyPressEventArgs((char)Keys.Enter)));
            };
            // Made after the start, two levels below the loaded card; then X goes from the card.
            Directory.CreateDirectory(Path.Combine(Card, "sub1", "B", "C", "X"));
            File.WriteAllText(Path.Combine(Card, "sub1", "B", "f.txt"), "f");
            type("/SD/sub1/B");
            Assert.Equal(new[] { "C", "f.txt" }, ListNames(form));
            // Folders renders a subtree as name(children), so this shows the typed path loaded B,
            // and also C and X below it, into the directory tree.
            Assert.Equal("sub1(B(C(X())))", Folders(tree.Nodes[0].Nodes[0]));
            // sub1 clicked after the typed path below it shows its own content.
            ProgramRun.Step(() => ProgramRun.Call(form, "advDirTreeView_NodeClick", tree, new TreeNodeMouseEventArgs(tree.SelectedNode = tree.Nodes[0].Nodes[0].Nodes[0])));
            Assert.Equal(new[] { "B", "c.txt" }, ListNames(form));
            Directory.Delete(Path.Combine(Card, "sub1", "B", "C", "X"));
            type("/SD/sub1");
            Assert.Equal(new[] { "B", "c.txt" }, ListNames(form));
            // With X deleted and the path typed again, the tree drops X's node, so it follows the
            // card instead of keeping old nodes.
            Assert.Equal("sub1(B(C()))", Folders(tree.Nodes[0].Nodes[0]));
            Assert.Equal("/SD/sub1", address.Text);
        }

        /// <summary>
        /// Recursive: a node without children gives an empty string, so a leaf shows as "X()", and
        /// siblings are joined by a space.
        /// </summary>
        private static string Folders(Node node) => string.Join(" ", node.Nodes.Cast<Node>().Select(n => n.Text + "(" + Folders(n) + ")"));

        [Fact]
        public void DroppedFileAndFolderAreDownloadedToTheCard() => Run(nameof(DownloadScenario));

        private static void DownloadScenario(DataFileManager form)
        {
            Start(form);
            Directory.CreateDirectory(Path.Combine("fold", "inner"));
            File.WriteAllText(Path.Combine("fold", "inner", "f.txt"), "folder file");
            File.WriteAllBytes("d.bin", new byte[] { 1, 2, 3, 250 });
            // One file and one folder are dropped by full path; the nested inner/f.txt checks that
            // a folder is copied with its subfolders.
            DataObject drop = new DataObject(DataFormats.FileDrop, new[] { Path.GetFullPath("d.bin"), Path.GetFullPath("fold") });
            ProgramRun.Step(() => ProgramRun.Call(form, "advFilesTreeView_DragDrop", null, new DragEventArgs(drop, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy)));

            Assert.Contains("d.bin", ListNames(form));
            Assert.Contains("fold", ListNames(form));
            Assert.Equal(new byte[] { 1, 2, 3, 250 }, File.ReadAllBytes(Path.Combine(Card, "d.bin")));
            Assert.Equal("folder file", File.ReadAllText(Path.Combine(Card, "fold", "inner", "f.txt")));
        }

        [Fact]
        public void ListedFileAndFolderAreUploadedToThePc() => Run(nameof(UploadScenario));

        private static void UploadScenario(DataFileManager form)
        {
            Start(form);
            Directory.CreateDirectory("up");
            AdvTree list = ProgramRun.Get<AdvTree>(form, "advFilesTreeView");
            // The selection is cleared first so that only sub1 and a.bin are uploaded; b.txt is
            // left out, and the last assertion checks that it was not copied.
            list.SelectedNodes.Clear();
            foreach (Node node in list.Nodes.Cast<Node>().Where(n => n.Text != "b.txt").ToArray())
            {
                list.SelectedNodes.Add(node);
            }
            // The last argument answers the folder choice with "up", the target folder on the PC.
            ProgramRun.Press(form, "btnPLCFileupload_Click", null, "up");

            Assert.Equal(File.ReadAllBytes(Path.Combine(Card, "a.bin")), File.ReadAllBytes(Path.Combine("up", "a.bin")));
            Assert.Equal("inner", File.ReadAllText(Path.Combine("up", "sub1", "c.txt")));
            Assert.False(File.Exists(Path.Combine("up", "b.txt")));
        }

        /// <summary>A folder is made; renaming it to a name the card has is refused, another name is taken; then deleted with a file.</summary>
        [Fact]
        public void FolderIsMadeRenamedAndDeletedWithAFile() => Run(nameof(MakeRenameDeleteScenario));

        private static void MakeRenameDeleteScenario(DataFileManager form)
        {
            AdvTree tree = Start(form);
            bool refused = false;
            ProgramRun.Press(form, "toolStripMenuItemStrageNodeMakeFolder_Click", dialog =>
            {
                // A name with a path separator is refused (its message answered) and the dialog stays.
                foreach (string name in new[] { "a/b", "made" })
                {
                    ProgramRun.Get<Control>(dialog, "txtFolderName").Text = name;
                    ProgramRun.Get<Button>(dialog, "btnOK").PerformClick();
                    // A refused name leaves the dialog's result as Retry after OK; the |= keeps
                    // the flag true after "made" is later accepted.
                    refused |= dialog.DialogResult == DialogResult.Retry;
                }
            });
            Assert.True(refused);
            Assert.Contains("made", ListNames(form));
            Assert.True(Directory.Exists(Path.Combine(Card, "made")));

            Node made = tree.Nodes[0].Nodes[0].Nodes.Cast<Node>().Single(n => n.Text == "made");
            foreach (string name in new[] { "b.txt", "renamed" })
            {
                // Renaming the new folder to b.txt, a file already on the card, must be cancelled
                // and leave b.txt untouched, while "renamed" replaces made.
                CellEditEventArgs edit = new CellEditEventArgs(made.Cells[0], eTreeAction.Mouse, name);
                ProgramRun.Step(() => ProgramRun.Call(form, "advDirTreeView_AfterCellEdit", tree, edit));
                Assert.Equal(name == "b.txt", edit.Cancel);
            }
            Assert.Equal("hello", File.ReadAllText(Path.Combine(Card, "b.txt")));
            Assert.True(Directory.Exists(Path.Combine(Card, "renamed")));
            Assert.False(Directory.Exists(Path.Combine(Card, "made")));

            AdvTree list = ProgramRun.Get<AdvTree>(form, "advFilesTreeView");
            list.SelectedNodes.Clear();
            foreach (Node node in list.Nodes.Cast<Node>().Where(n => n.Text == "sub1" || n.Text == "b.txt").ToArray())
            {
                list.SelectedNodes.Add(node);
            }
            // Deletes sub1 with its content together with b.txt; a.bin was not selected and must
            // remain.
            ProgramRun.Press(form, "deleteToolStripMenuItem_Click");
            Assert.False(Directory.Exists(Path.Combine(Card, "sub1")));
            Assert.False(File.Exists(Path.Combine(Card, "b.txt")));
            Assert.True(File.Exists(Path.Combine(Card, "a.bin")));
        }

        [Fact]
        public void FormatEmptiesTheCard() => Run(nameof(FormatScenario));

        private static void FormatScenario(DataFileManager form)
        {
            Start(form);
            // After the click, the card folder must have no entries at all, folders included.
            ProgramRun.Step(ProgramRun.Get<Button>(form, "btnPLCFormatSDCard").PerformClick);
            Assert.Empty(Directory.GetFileSystemEntries(Card));
        }
    }
}
