using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevComponents.AdvTree;
using Xunit;

namespace DataFileManager.Tests
{
    /// <summary>
    /// The panel jobs of the window in PD mode against the simulated panel: status, storage,
    /// project and memory download and upload, and the password prompt. Each scenario runs in
    /// the child process, starts each job from its control, answers the dialogs the job opens as
    /// a user would and waits until the job shows its end; the test then looks at the panel's
    /// folder and the PC folder.
    /// </summary>
    public class PanelTransferTests
    {
        private const string Classic = "Series=GPMICROS\nSystemVersion=4.60\n";

        /// <summary>A PD-mode run on a panel with the given state and media; the desktop is the PC folder.</summary>
        internal static ProgramRun Panel(string state, params string[] media)
        {
            ProgramRun run = new ProgramRun();
            File.WriteAllText(run.PreferenceIni, "[Common]\nMachineType=1\n[HMI USB]\nIsUsbCdcUsed=True\n[HMI Path]\nUploadFolder=" + run.PcDir + "\n");
            // Mono's file and folder dialogs start at the desktop folder, which XDG_CONFIG_HOME names.
            File.WriteAllText(Path.Combine(run.ConfigDir, "user-dirs.dirs"), "XDG_DESKTOP_DIR=\"" + run.PcDir + "\"\n");
            Directory.CreateDirectory(Hmi(run, "logs"));
            foreach (string medium in media)
            {
                Directory.CreateDirectory(Hmi(run, medium));
            }
            File.WriteAllText(Hmi(run, "state.txt"), state);
            Directory.CreateDirectory(Path.Combine(run.PcDir, "up"));
            return run;
        }

        internal static string Hmi(ProgramRun run, params string[] parts)
        {
            return Path.Combine(new[] { run.DeviceDir, "hmi" }.Concat(parts).ToArray());
        }

        /// <summary>A path in the panel's folder, from the scenario's side.</summary>
        internal static string Device(params string[] parts)
        {
            return Path.Combine(new[] { Environment.GetEnvironmentVariable("DFM_DEVICE_DIR"), "hmi" }.Concat(parts).ToArray());
        }

        internal static void Run(ProgramRun run, Type type, string scenario)
        {
            Assert.True(0 == run.RunScenario(type, scenario), run.Output);
        }

        private static void Run(ProgramRun run, string scenario)
        {
            Run(run, typeof(PanelTransferTests), scenario);
        }

        [Fact]
        public void RefreshShowsTheProjectAndTheInnerPlcRows()
        {
            using (ProgramRun run = Panel("Series=FT2J\nSystemVersion=5.00\nInnerPLCRun=1\n", "USB1"))
            {
                Run(run, nameof(StatusScenario));
                string status = File.ReadAllText(Path.Combine(run.PcDir, "status.txt"));
                Assert.Contains("Project Name:=Line1", status);
                Assert.Contains("Scan Time(Current value):=3 ms", status);
            }
        }

        private static void StatusScenario(DataFileManager form)
        {
            // The panel changes after the window has read it.
            File.AppendAllText(Device("state.txt"), "ProjectName=Line1\nScanTimeCurrent=3\n");
            DataGridView grid = ProgramRun.Get<DataGridView>(form, "dataGridViewXPLCStatus");
            Job(form, "btnPDRefresh", () => grid.Rows.Cast<DataGridViewRow>().Any(r => "Line1".Equals(r.Cells[1].Value)));
            File.WriteAllLines("status.txt", grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + "=" + r.Cells[1].Value));
        }

        [Fact]
        public void StorageDownloadsUploadsMakesRenamesAndDeletesOnTheCard()
        {
            using (ProgramRun run = Panel(Classic, "SD"))
            {
                Directory.CreateDirectory(Hmi(run, "SD", "DATA"));
                File.WriteAllText(Hmi(run, "SD", "DATA", "log.csv"), "1,2");
                File.WriteAllText(Hmi(run, "SD", "a.txt"), "a");
                File.WriteAllText(Path.Combine(run.PcDir, "a.csv"), "a");

                Run(run, nameof(StorageScenario));

                Assert.Equal("1,2", File.ReadAllText(Path.Combine(run.PcDir, "DATA", "log.csv")));
                Assert.Equal(new[] { "a.csv", "renamed" }, Directory.GetFileSystemEntries(Hmi(run, "SD")).Select(Path.GetFileName).OrderBy(s => s));
                Assert.Equal("a", File.ReadAllText(Hmi(run, "SD", "a.csv")));
            }
        }

        private static void StorageScenario(DataFileManager form)
        {
            AdvTree tree = ProgramRun.Get<AdvTree>(form, "advDirTreeView");
            AdvTree list = ProgramRun.Get<AdvTree>(form, "advFilesTreeView");
            Node sd = tree.Nodes[0].Nodes.Cast<Node>().Single(n => n.Text == "SD Card");
            Node usb = tree.Nodes[0].Nodes.Cast<Node>().Single(n => n.Text == "USB Flash Drive");
            // The missing USB memory stands as a "not inserted" node.
            Assert.Equal(Communications.PDStorageType.Root, ((Communications.FileFolderInfo)usb.Tag).StorageType);
            Func<System.Collections.IEnumerable, string, bool> shows = (nodes, text) => nodes.Cast<Node>().Any(n => n.Text == text);
            tree.SelectedNode = sd;
            AnswerFileDialog("a.csv");
            Job(form, "toolStripMenuItemStrageNodeFileDL", () => File.Exists(Device("SD", "a.csv")));

            // The folder upload goes to the folder that the folder dialog proposes: the desktop.
            tree.SelectedNode = sd.Nodes.Cast<Node>().Single(n => n.Text == "DATA");
            AnswerFileDialog();
            Job(form, "toolStripMenuItemFolderNodeFolderUL", () => File.Exists(Path.Combine("DATA", "log.csv")));

            tree.SelectedNode = sd;
            Answer<GUI.InputFolderName>(dialog =>
            {
                ProgramRun.Get<Control>(dialog, "txtFolderName").Text = "made";
                ProgramRun.Get<Button>(dialog, "btnOK").PerformClick();
            });
            Job(form, "toolStripMenuItemStrageNodeMakeFolder", () => shows(sd.Nodes, "made"));

            Node made = sd.Nodes.Cast<Node>().Single(n => n.Text == "made");
            ProgramRun.Call(form, "advDirTreeView_AfterCellEdit", tree, new CellEditEventArgs(made.Cells[0], eTreeAction.Mouse, "renamed"));
            Until(form, "rename", () => Directory.Exists(Device("SD", "renamed")));

            list.SelectedNodes.Clear();
            foreach (Node node in list.Nodes.Cast<Node>().Where(n => n.Text == "DATA" || n.Text == "a.txt").ToArray())
            {
                list.SelectedNodes.Add(node);
            }
            Job(form, "deleteToolStripMenuItem", () => !shows(list.Nodes, "a.txt"));

            // Refresh lists the card's folder, not the same-named one on a USB memory now inserted (USB1).
            Directory.CreateDirectory(Device("USB1", "renamed"));
            ProgramRun.Call(form, "advDirTreeView_NodeClick", tree, new TreeNodeMouseEventArgs(tree.SelectedNode = sd.Nodes.Cast<Node>().Single(n => n.Text == "renamed")));
            File.WriteAllText(Device("SD", "renamed", "new.csv"), "3");
            Job(form, "btnPDRefresh", () => shows(list.Nodes, "new.csv"));
        }

        [Fact]
        public void UsbMenuFormatEmptiesTheFirstMedium()
        {
            using (ProgramRun run = Panel("Series=FT2J\nSystemVersion=5.00\n", "USB1", "USB2"))
            {
                File.WriteAllText(Hmi(run, "USB1", "a.txt"), "a");
                File.WriteAllText(Hmi(run, "USB2", "b.txt"), "b");

                Run(run, nameof(FormatScenario));

                Assert.True(File.Exists(Hmi(run, "USB2", "b.txt")));
            }
        }

        private static void FormatScenario(DataFileManager form)
        {
            Answer(open => false, open => { });
            Job(form, "toolStripMenuItemStrageNodeFormatForUSB", () => !Directory.EnumerateFileSystemEntries(Device("USB1")).Any());
        }

        [Fact]
        public void ProjectDownloadKeepsTheOptionsAndUploadGivesTheProjectBack()
        {
            using (ProgramRun run = Panel(Classic, "SD"))
            {
                byte[] project = Znv(0x20, 470);
                File.WriteAllBytes(Path.Combine(run.PcDir, "Line2.znv"), project);
                File.WriteAllText(Path.Combine(run.SettingsDir, "PDIPAddress.ini"), "[Other Settings]\nCurrent Row=1\nEntry Number=1\n[IP Address Settings 1]\nIP Address=127.0.0.1\n"
                    + "Set IP Address=127.0.0.9\nSet Subnet Mask=255.0.0.0\nSet Default Gateway=0.0.0.0\nChange IPAddress=True\nIP Setting Type=Do not change\n");

                Run(run, nameof(ProjectScenario));

                string state = File.ReadAllText(Hmi(run, "state.txt"));
                Assert.Contains("ProjectName=Line2", state);
                Assert.Contains("ProjectIPAddress=127.0.0.9", state);
                Assert.Contains("ProjectPort=2800", state);
                Assert.Contains("Download Fonts=1", File.ReadAllText(run.PreferenceIni));
                Assert.Equal(project, File.ReadAllBytes(Path.Combine(run.PcDir, "up", "Line2.znv")));
            }
        }

        private static void ProjectScenario(DataFileManager form)
        {
            // The saved target, which changes the panel's IP, is edited in the target list to change
            // its port too, then chosen on the Ethernet tab.
            ProgramRun.Step(ProgramRun.Get<Button>(form, "btnPDConnection").PerformClick, open =>
            {
                if (open is GUI.CommunicationSettingsDialog)
                {
                    ProgramRun.Call(open, "btnEthernet_Click", null, EventArgs.Empty);
                    ProgramRun.Get<Button>(open, "btnPDTargetList").PerformClick();
                }
                else if (open is GUI.TargetIPAddressDialog)
                {
                    ((GUI.TargetIPAddressDialog)open).btnEdit.PerformClick();
                }
                else
                {
                    ProgramRun.Get<CheckBox>(open, "checkPortNo").Checked = true;
                    ProgramRun.Get<DevComponents.Editors.IntegerInput>(open, "nudPortNo").Value = 2800;
                }
                ProgramRun.Get<Button>(open, "btnOK").PerformClick();
            });
            // After the download has changed the panel's settings the dialog opens again; it is taken as it is.
            Answer<GUI.CommunicationSettingsDialog>(dialog => ProgramRun.Get<Button>(dialog, "btnOK").PerformClick());
            AnswerFileDialog("Line2.znv");
            Answer<GUI.DownloadProjectOptionDialog>(dialog =>
            {
                dialog.cbDownloadFonts.Checked = true;
                dialog.btnDownload.PerformClick();
            });
            Job(form, "btnPDProjectDataDownload", () => File.Exists(Device("project", "Line2.znv")));
            Answer<GUI.UploadProjectDialog>(dialog =>
            {
                dialog.txtPath.Text = Path.GetFullPath("up");
                dialog.btnUpload.PerformClick();
            });
            Job(form, "btnPDProjectDataUpload", () => File.Exists(Path.Combine("up", "Line2.znv")));
        }

        [Fact]
        public void MemoryDownloadPutsAFileInTheFolderOfItsKindAndUploadCopiesTheChosenKinds()
        {
            using (ProgramRun run = Panel(Classic, "SD"))
            {
                Directory.CreateDirectory(Hmi(run, "SD", "SOUND"));
                File.WriteAllText(Hmi(run, "SD", "SOUND", "s.wav"), "s");
                File.WriteAllText(Path.Combine(run.PcDir, "r.csv"), "r");

                Run(run, nameof(MemoryScenario));

                Assert.Equal("r", File.ReadAllText(Hmi(run, "SD", "RECIPE", "r.csv")));
                Assert.Equal("r", File.ReadAllText(Path.Combine(run.PcDir, "up", "RECIPE", "r.csv")));
                Assert.False(Directory.Exists(Path.Combine(run.PcDir, "up", "SOUND")));
            }
        }

        private static void MemoryScenario(DataFileManager form)
        {
            AnswerFileDialog("r.csv");
            Job(form, "btnPDDownloadExternal", () => File.Exists(Device("SD", "RECIPE", "r.csv")));
            AnswerMemoryUpload();
            Job(form, "btnPDExternalupload", () => File.Exists(Path.Combine("up", "RECIPE", "r.csv")));
        }

        private static void AnswerMemoryUpload()
        {
            Answer<GUI.CFUploadDialog>(dialog =>
            {
                dialog.cbRecipeFiles.Checked = true;
                dialog.txtPath.Text = Path.GetFullPath("up");
                dialog.btnOK.PerformClick();
            });
        }

        [Fact]
        public void APanelWithAUserEndsTheJobOnCancelAndAsksAgainOnAWrongPassword()
        {
            using (ProgramRun run = Panel(Classic + "User1=op\nPassword1=pw\n", "SD"))
            {
                Directory.CreateDirectory(Hmi(run, "SD", "RECIPE"));
                File.WriteAllText(Hmi(run, "SD", "RECIPE", "r.csv"), "r");

                Run(run, nameof(PasswordScenario));

                Assert.True(File.Exists(Path.Combine(run.PcDir, "up", "RECIPE", "r.csv")));
                // The first refusal (no password yet) is silent; the prompt cancelled, and a wrong
                // password typed, each get the password message once.
                Assert.Equal("The User name or password is incorrect. Please retype your password.\nThe User name or password is incorrect. Please retype your password.\n", File.ReadAllText(Path.Combine(run.PcDir, "messages.txt")));
            }
        }

        private static void PasswordScenario(DataFileManager form)
        {
            // The first prompt is cancelled; then a wrong password, then the right one, with the user "op".
            Queue<string> answers = new Queue<string>(new[] { null, "bad", "pw" });
            AnswerMemoryUpload();
            Answer<EnterPasswordDialog>(dialog =>
            {
                string password = answers.Dequeue();
                ProgramRun.Get<ComboBox>(dialog, "cmbUser").Text = "op";
                ProgramRun.Get<TextBox>(dialog, "txtPassword").Text = password;
                ProgramRun.Get<Button>(dialog, password == null ? "btnCancel" : "btnOK").PerformClick();
            });
            Job(form, "btnPDExternalupload", () => answers.Count == 2);
            Assert.False(Directory.Exists(Path.Combine("up", "RECIPE")));
            Job(form, "btnPDExternalupload", () => File.Exists(Path.Combine("up", "RECIPE", "r.csv")));
            Assert.Empty(answers);
        }

        /// <summary>A .znv header (file ID 0, version in hundredths, series, OS 1, revision 0) and some data.</summary>
        private static byte[] Znv(ushort series, short version)
        {
            byte[] data = new byte[64];
            BitConverter.GetBytes(version).CopyTo(data, 2);
            BitConverter.GetBytes(series).CopyTo(data, 4);
            data[6] = 1;
            Encoding.ASCII.GetBytes("project").CopyTo(data, 8);
            return data;
        }

        /// <summary>
        /// Each time a dialog of type T shows, answer it; message boxes get their first button,
        /// and their texts are kept in messages.txt.
        /// </summary>
        internal static void Answer<T>(Action<T> answer) where T : Form
        {
            Answer(open => open is T, open => answer((T)open));
        }

        internal static void Answer(Func<Form, bool> matches, Action<Form> answer)
        {
            HashSet<Form> answered = new HashSet<Form>();
            Timer timer = new Timer { Interval = 300 };
            timer.Tick += (sender, e) =>
            {
                foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f.Visible && !answered.Contains(f)).ToList())
                {
                    if (matches(open))
                    {
                        answered.Add(open);
                        open.VisibleChanged += (s, a) => answered.Remove(open);
                        answer(open);
                    }
                    else if (open.GetType().Name == "MessageBoxForm")
                    {
                        answered.Add(open);
                        File.AppendAllText("messages.txt", ProgramRun.Get<string>(open, "msgbox_text") + "\n");
                        ProgramRun.Controls(open).OfType<Button>().First().PerformClick();
                    }
                }
            };
            timer.Start();
        }

        /// <summary>
        /// The next file or folder dialog is accepted. A file dialog first gets the full path of
        /// `name` typed in, or else of the name it proposes, in the working folder; a folder
        /// dialog keeps the folder it proposes or else takes its top one, the desktop. Message
        /// boxes before the dialog get their first button. The answer is posted, so the timer
        /// stays free.
        /// </summary>
        internal static void AnswerFileDialog(string name = null)
        {
            Timer timer = new Timer { Interval = 300 };
            timer.Tick += (sender, e) =>
            {
                List<Form> forms = Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList();
                Form message = forms.FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                Form dialog = forms.FirstOrDefault(f => f.GetType().Name == "DialogForm");
                if (message != null)
                {
                    message.BeginInvoke((MethodInvoker)(() => ProgramRun.Controls(message).OfType<Button>().First().PerformClick()));
                }
                else if (dialog != null)
                {
                    timer.Stop();
                    dialog.BeginInvoke((MethodInvoker)(() =>
                    {
                        ComboBox box = ProgramRun.Controls(dialog).OfType<ComboBox>().FirstOrDefault(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown);
                        TreeView folders = ProgramRun.Controls(dialog).OfType<TreeView>().FirstOrDefault();
                        if (box != null)
                        {
                            box.Text = Path.GetFullPath(name ?? box.Text);
                        }
                        else if (folders.SelectedNode == null)
                        {
                            folders.SelectedNode = folders.Nodes[0];
                        }
                        ((Button)dialog.AcceptButton).PerformClick();
                    }));
                }
            };
            timer.Start();
        }

        /// <summary>Clicks the window's button or menu item `control` and waits as Until does.</summary>
        internal static void Job(DataFileManager form, string control, Func<bool> done)
        {
            ProgramRun.Call(ProgramRun.Get<object>(form, control), "PerformClick");
            Until(form, control, done);
        }

        /// <summary>
        /// Pumps the window's messages until the job's outcome shows (`done`) and the window is
        /// free again: enabled, with no other window open. A progress list that shows its end is
        /// closed, as its Close button does first (the message it posts then is Windows-only).
        /// </summary>
        internal static void Until(DataFileManager form, string job, Func<bool> done)
        {
            string close = Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_CLOSE_50");
            Stopwatch watch = Stopwatch.StartNew();
            while (!done() || !form.Enabled || Application.OpenForms.Cast<Form>().Any(f => f != form && f.Visible))
            {
                Assert.True(watch.Elapsed.TotalSeconds < 60, job + " did not end");
                foreach (GUI.DataFileProgressList list in Application.OpenForms.OfType<GUI.DataFileProgressList>().Where(l => l.Visible && l.btnClose.Enabled && l.btnClose.Text == close).ToList())
                {
                    list.Close();
                }
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }

        [Fact]
        public void AddressBoxShowsAFolderOfTheSecondMediumInFrontOfTheStatus()
        {
            using (ProgramRun run = Panel("Series=FT2J\nSystemVersion=5.00\n", "USB1", "USB2"))
            {
                Directory.CreateDirectory(Hmi(run, "USB2", "PIC"));
                File.WriteAllText(Hmi(run, "USB2", "PIC", "a.bmp"), "a");
                File.WriteAllText(Hmi(run, "USB2", "PIC", "b.bmp"), "bb");

                Run(run, nameof(SecondMediumScenario));
            }
        }

        private static void SecondMediumScenario(DataFileManager form)
        {
            ComboBox address = ProgramRun.Get<ComboBox>(form, "cmbAddressBox");
            address.Text = "/USB2/PIC";
            ProgramRun.Call(form, "cmbAddressBox_KeyPress", address, new KeyPressEventArgs('\r'));
            AdvTree list = ProgramRun.Get<AdvTree>(form, "advFilesTreeView");
            Until(form, "address", () => list.Nodes.Cast<Node>().Any(n => n.Text == "a.bmp"));

            Assert.Equal(new[] { "a.bmp:1", "b.bmp:2" }, list.Nodes.Cast<Node>().Select(n => n.Text + ":" + ((Communications.FileFolderInfo)n.Tag).FileSize));
            Assert.Equal(0, ProgramRun.Get<DevComponents.DotNetBar.TabControl>(form, "tabControlInfo").SelectedTabIndex);

            // A folder dropped on this Linux-series panel is refused when a name deep inside it is
            // bad. Each of fold/p and fold/q holds the bad one and a good one, in both orders, so
            // a good folder is listed after a bad one whatever order the listing takes.
            foreach (string outer in new[] { "p", "q" })
            {
                foreach (string inner in new[] { "p", "q" })
                {
                    Directory.CreateDirectory(Path.Combine("fold", outer, inner));
                    if (inner != outer)
                    {
                        File.WriteAllText(Path.Combine("fold", outer, inner, "x(1).txt"), "x");
                    }
                }
            }
            DataObject drop = new DataObject(DataFormats.FileDrop, new[] { Path.GetFullPath("fold") });
            ProgramRun.Step(() => ProgramRun.Call(form, "advFilesTreeView_DragDrop", null, new DragEventArgs(drop, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy)));
            Assert.False(Directory.Exists(Device("USB2", "PIC", "fold")));
        }
    }
}
