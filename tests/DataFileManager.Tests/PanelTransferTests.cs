using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using Communications;
using DevComponents.AdvTree;
using Xunit;

namespace DataFileManager.Tests
{
    /// <summary>
    /// The panel jobs of the window in PD mode against the simulated panel: status, storage,
    /// project download and upload, memory download and upload, and the password prompt. Each
    /// scenario runs in the child process, answers the dialogs the job opens as a user would and
    /// waits for the job; the test then looks at the panel's folder and the PC folder.
    /// </summary>
    public class PanelTransferTests
    {
        private const string Classic = "Series=GPMICROS\nSystemVersion=4.60\n";

        /// <summary>A PD-mode run on a panel with the given state and media.</summary>
        private static ProgramRun Panel(string state, params string[] media)
        {
            ProgramRun run = new ProgramRun();
            File.WriteAllText(run.PreferenceIni, "[Common]\nMachineType=1\n[HMI USB]\nIsUsbCdcUsed=True\n");
            Directory.CreateDirectory(Hmi(run, "logs"));
            foreach (string medium in media)
            {
                Directory.CreateDirectory(Hmi(run, medium));
            }
            File.WriteAllText(Hmi(run, "state.txt"), state);
            Directory.CreateDirectory(Path.Combine(run.PcDir, "up"));
            return run;
        }

        private static string Hmi(ProgramRun run, params string[] parts)
        {
            return Path.Combine(new[] { run.DeviceDir, "hmi" }.Concat(parts).ToArray());
        }

        private static void Run(ProgramRun run, string scenario)
        {
            Assert.True(0 == run.RunScenario(typeof(PanelTransferTests), scenario), run.Output);
        }

        [Fact]
        public void StatusShowsTheProjectAndTheInnerPlcRows()
        {
            using (ProgramRun run = Panel("Series=FT2J\nSystemVersion=5.00\nProjectName=Line1\nInnerPLCRun=1\nScanTimeCurrent=3\n", "USB1"))
            {
                Run(run, nameof(StatusScenario));
                string status = File.ReadAllText(Path.Combine(run.PcDir, "status.txt"));
                Assert.Contains("Project Name:=Line1", status);
                Assert.Contains("Scan Time(Current value):=3 ms", status);
            }
        }

        private static void StatusScenario(DataFileManager form)
        {
            ProgramRun.Call(form, "btnPDRefresh_Click", null, EventArgs.Empty);
            DataGridView grid = ProgramRun.Get<DataGridView>(form, "dataGridViewXPLCStatus");
            File.WriteAllLines("status.txt", grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + "=" + r.Cells[1].Value));
        }

        [Fact]
        public void StorageDownloadsAFileToTheCardAndUploadsAFolder()
        {
            using (ProgramRun run = Panel(Classic, "SD"))
            {
                Directory.CreateDirectory(Hmi(run, "SD", "DATA"));
                File.WriteAllText(Hmi(run, "SD", "DATA", "log.csv"), "1,2");
                File.WriteAllText(Path.Combine(run.PcDir, "a.csv"), "a");

                Run(run, nameof(StorageScenario));

                Assert.Equal("a", File.ReadAllText(Hmi(run, "SD", "a.csv")));
                Assert.Equal("1,2", File.ReadAllText(Path.Combine(run.PcDir, "up", "DATA", "log.csv")));
            }
        }

        private static void StorageScenario(DataFileManager form)
        {
            AdvTree tree = ProgramRun.Get<AdvTree>(form, "advDirTreeView");
            Node sd = tree.Nodes[0].Nodes.Cast<Node>().Single(n => n.Text == "SD Card");
            Node usb = tree.Nodes[0].Nodes.Cast<Node>().Single(n => n.Text == "USB Flash Drive");
            // The missing USB memory stands as a "not inserted" node.
            Assert.Equal(PDStorageType.Root, ((FileFolderInfo)usb.Tag).StorageType);

            tree.SelectedNode = sd;
            AnswerFileDialog("a.csv");
            ProgramRun.Call(form, "toolStripMenuItemStrageNodeFileDL_Click", null, EventArgs.Empty);
            WaitUntilIdle(form);

            FileFolderInfo data = (FileFolderInfo)sd.Nodes.Cast<Node>().Single(n => n.Text == "DATA").Tag;
            System.Reflection.MethodInfo upload = typeof(DataFileManager).GetMethod("UploadFileFolder", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic,
                null, new[] { typeof(string), typeof(FileFolderInfo[]), typeof(string) }, null);
            Wait((Task)upload.Invoke(form, new object[] { Path.GetFullPath("up"), new[] { data }, "" }));
        }

        [Fact]
        public void StorageMakesRenamesAndDeletesOnTheCard()
        {
            using (ProgramRun run = Panel(Classic, "SD"))
            {
                Directory.CreateDirectory(Hmi(run, "SD", "DATA"));
                File.WriteAllText(Hmi(run, "SD", "a.txt"), "a");

                Run(run, nameof(MakeRenameDeleteScenario));

                Assert.Equal(new[] { "renamed" }, Directory.GetFileSystemEntries(Hmi(run, "SD")).Select(Path.GetFileName));
            }
        }

        private static void MakeRenameDeleteScenario(DataFileManager form)
        {
            AdvTree tree = ProgramRun.Get<AdvTree>(form, "advDirTreeView");
            Node sd = tree.Nodes[0].Nodes.Cast<Node>().Single(n => n.Text == "SD Card");
            tree.SelectedNode = sd;
            Answer<GUI.InputFolderName>(dialog =>
            {
                ProgramRun.Get<Control>(dialog, "txtFolderName").Text = "made";
                ProgramRun.Get<Button>(dialog, "btnOK").PerformClick();
            });
            ProgramRun.Call(form, "toolStripMenuItemStrageNodeMakeFolder_Click", null, EventArgs.Empty);
            WaitUntilIdle(form);

            Node made = sd.Nodes.Cast<Node>().Single(n => n.Text == "made");
            ProgramRun.Call(form, "advDirTreeView_AfterCellEdit", tree, new CellEditEventArgs(made.Cells[0], eTreeAction.Mouse, "renamed"));
            WaitUntilIdle(form);

            AdvTree list = ProgramRun.Get<AdvTree>(form, "advFilesTreeView");
            list.SelectedNodes.Clear();
            foreach (Node node in list.Nodes.Cast<Node>().Where(n => n.Text == "DATA" || n.Text == "a.txt").ToArray())
            {
                list.SelectedNodes.Add(node);
            }
            ProgramRun.Call(form, "deleteToolStripMenuItem_Click", null, EventArgs.Empty);
            WaitUntilIdle(form);
        }

        [Fact]
        public void UsbMenuFormatEmptiesTheFirstMedium()
        {
            using (ProgramRun run = Panel("Series=FT2J\nSystemVersion=5.00\n", "USB1", "USB2"))
            {
                File.WriteAllText(Hmi(run, "USB1", "a.txt"), "a");
                File.WriteAllText(Hmi(run, "USB2", "b.txt"), "b");

                Run(run, nameof(FormatScenario));

                Assert.Empty(Directory.GetFileSystemEntries(Hmi(run, "USB1")));
                Assert.True(File.Exists(Hmi(run, "USB2", "b.txt")));
            }
        }

        private static void FormatScenario(DataFileManager form)
        {
            Answer(open => false, open => { });
            ProgramRun.Call(form, "toolStripMenuItemStrageNodeUSBFormat_Click", null, EventArgs.Empty);
            WaitUntilIdle(form);
        }

        [Fact]
        public void ProjectDownloadStoresTheProjectAndKeepsTheOptions()
        {
            using (ProgramRun run = Panel(Classic, "SD"))
            {
                File.WriteAllBytes(Path.Combine(run.PcDir, "Line2.znv"), Znv(0x20, 470));

                Run(run, nameof(ProjectDownloadScenario));

                Assert.True(File.Exists(Hmi(run, "project", "Line2.znv")));
                Assert.Contains("ProjectName=Line2", File.ReadAllText(Hmi(run, "state.txt")));
                Assert.Contains("Download Fonts=1", File.ReadAllText(run.PreferenceIni));
            }
        }

        private static void ProjectDownloadScenario(DataFileManager form)
        {
            Answer<GUI.DownloadProjectOptionDialog>(dialog =>
            {
                dialog.cbDownloadFonts.Checked = true;
                dialog.btnDownload.PerformClick();
            });
            Wait((Task)ProgramRun.Call(form, "DownloadProjectDataEx", Path.GetFullPath("Line2.znv")));
        }

        [Fact]
        public void ProjectUploadWritesTheProjectIntoTheChosenFolder()
        {
            using (ProgramRun run = Panel(Classic, "SD"))
            {
                byte[] project = Znv(0x20, 470);
                Directory.CreateDirectory(Hmi(run, "project"));
                File.WriteAllBytes(Hmi(run, "project", "Line3.znv"), project);
                File.AppendAllText(Hmi(run, "state.txt"), "ProjectFile=Line3.znv\nProjectName=Line3\nProjectVersion=4.70\nProjectChecksum=" + project.Sum(b => (long)b) + "\n");

                Run(run, nameof(ProjectUploadScenario));

                Assert.Equal(project, File.ReadAllBytes(Path.Combine(run.PcDir, "up", "Line3.znv")));
            }
        }

        private static void ProjectUploadScenario(DataFileManager form)
        {
            Answer<GUI.UploadProjectDialog>(dialog =>
            {
                dialog.txtPath.Text = Path.GetFullPath("up");
                dialog.btnUpload.PerformClick();
            });
            ProgramRun.Call(form, "btnPDProjectupload_Click", null, EventArgs.Empty);
            WaitUntilIdle(form);
        }

        [Fact]
        public void MemoryDownloadPutsEachFileInTheFolderOfItsKindStoppedAndRunning()
        {
            using (ProgramRun run = Panel(Classic, "SD"))
            {
                File.WriteAllText(Path.Combine(run.PcDir, "r.csv"), "r");
                File.WriteAllText(Path.Combine(run.PcDir, "s.wav"), "s");

                Run(run, nameof(MemoryDownloadScenario));

                Assert.Equal("r", File.ReadAllText(Hmi(run, "SD", "RECIPE", "r.csv")));
                Assert.Equal("s", File.ReadAllText(Hmi(run, "SD", "SOUND", "s.wav")));
            }
        }

        private static void MemoryDownloadScenario(DataFileManager form)
        {
            AnswerFileDialog("r.csv");
            ProgramRun.Call(form, "btnPDDownloadExternal_Click", null, EventArgs.Empty);
            WaitUntilIdle(form);
            AnswerFileDialog("s.wav");
            ProgramRun.Call(form, "btnPDDownloadExternalRunmode_Click", null, EventArgs.Empty);
            WaitUntilIdle(form);
        }

        [Fact]
        public void MemoryUploadCopiesTheChosenKindsToThePc()
        {
            using (ProgramRun run = Panel(Classic, "SD"))
            {
                Directory.CreateDirectory(Hmi(run, "SD", "RECIPE"));
                Directory.CreateDirectory(Hmi(run, "SD", "SOUND"));
                File.WriteAllText(Hmi(run, "SD", "RECIPE", "r.csv"), "r");
                File.WriteAllText(Hmi(run, "SD", "SOUND", "s.wav"), "s");

                Run(run, nameof(MemoryUploadScenario));

                Assert.Equal("r", File.ReadAllText(Path.Combine(run.PcDir, "up", "RECIPE", "r.csv")));
                Assert.False(File.Exists(Path.Combine(run.PcDir, "up", "SOUND", "s.wav")));
            }
        }

        private static void MemoryUploadScenario(DataFileManager form)
        {
            AnswerMemoryUpload();
            ProgramRun.Call(form, "btnPDExternalupload_Click", null, EventArgs.Empty);
            WaitUntilIdle(form);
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

        [Theory]
        [InlineData("bad,pw", "r.csv")]
        [InlineData("", null)]
        public void APanelWithAUserAsksAgainOnAWrongPasswordAndCancelEndsTheJob(string answers, string uploaded)
        {
            using (ProgramRun run = Panel(Classic + "User1=op\nPassword1=pw\n", "SD"))
            {
                Directory.CreateDirectory(Hmi(run, "SD", "RECIPE"));
                File.WriteAllText(Hmi(run, "SD", "RECIPE", "r.csv"), "r");
                File.WriteAllText(Path.Combine(run.PcDir, "answers.txt"), answers);

                Run(run, nameof(PasswordScenario));

                Assert.Equal(uploaded != null, File.Exists(Path.Combine(run.PcDir, "up", "RECIPE", "r.csv")));
                Assert.Equal(answers.Split(',').Length.ToString(), File.ReadAllText(Path.Combine(run.PcDir, "prompts.txt")));
                // The first refusal (no password yet) is silent; a wrong password typed, or the
                // prompt cancelled, gets the password message once.
                Assert.Equal("The User name or password is incorrect. Please retype your password.\n", File.ReadAllText(Path.Combine(run.PcDir, "messages.txt")));
            }
        }

        private static void PasswordScenario(DataFileManager form)
        {
            // Each prompt takes the next password of answers.txt with the user "op"; an empty
            // list cancels the prompt.
            Queue<string> answers = new Queue<string>(File.ReadAllText("answers.txt").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries));
            int prompts = 0;
            AnswerMemoryUpload();
            Answer<EnterPasswordDialog>(dialog =>
            {
                prompts++;
                if (answers.Count == 0)
                {
                    ProgramRun.Get<Button>(dialog, "btnCancel").PerformClick();
                    return;
                }
                ProgramRun.Get<ComboBox>(dialog, "cmbUser").Text = "op";
                ProgramRun.Get<TextBox>(dialog, "txtPassword").Text = answers.Dequeue();
                ProgramRun.Get<Button>(dialog, "btnOK").PerformClick();
            });
            ProgramRun.Call(form, "btnPDExternalupload_Click", null, EventArgs.Empty);
            WaitUntilIdle(form);
            File.WriteAllText("prompts.txt", prompts.ToString());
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
        private static void Answer<T>(Action<T> answer) where T : Form
        {
            Answer(open => open is T, open => answer((T)open));
        }

        private static void Answer(Func<Form, bool> matches, Action<Form> answer)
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
                        Controls(open).OfType<Button>().First().PerformClick();
                    }
                }
            };
            timer.Start();
        }

        /// <summary>
        /// The next open-file dialog gets the file's full path typed in and Open pressed. Mono's
        /// dialog starts on a remembered folder and, where that is gone, on the desktop folder,
        /// which is made as the README says. The presses are posted, so the timer stays free.
        /// </summary>
        private static void AnswerFileDialog(string name)
        {
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory));
            Func<Form, ComboBox> nameBox = dialog => Controls(dialog).OfType<ComboBox>().FirstOrDefault(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown);
            Func<Form, Button> open = dialog => Controls(dialog).OfType<Button>().FirstOrDefault(b => b.Text == "Open");
            bool seen = false;
            Timer timer = new Timer { Interval = 500 };
            timer.Tick += (sender, e) =>
            {
                List<Form> forms = Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList();
                Form message = forms.FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                Form dialog = forms.FirstOrDefault(f => nameBox(f) != null && open(f) != null);
                if (message != null)
                {
                    message.BeginInvoke((MethodInvoker)(() => Controls(message).OfType<Button>().First().PerformClick()));
                }
                else if (dialog != null)
                {
                    seen = true;
                    dialog.BeginInvoke((MethodInvoker)(() =>
                    {
                        nameBox(dialog).Text = Path.GetFullPath(name);
                        open(dialog).PerformClick();
                    }));
                }
                else if (seen)
                {
                    timer.Stop();
                }
            };
            timer.Start();
        }

        private static IEnumerable<Control> Controls(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandChild in Controls(child))
                {
                    yield return grandChild;
                }
            }
        }

        private static void Wait(Task task)
        {
            Assert.NotNull(task);
            Pump(() => task.IsCompleted);
            CloseProgressList();
        }

        /// <summary>The finished job's progress list is closed as its title bar's close box would.</summary>
        private static void CloseProgressList()
        {
            foreach (Form list in Application.OpenForms.OfType<GUI.DataFileProgressList>().ToList())
            {
                list.Close();
            }
        }

        /// <summary>Waits until the job has started and ended: one job holds semOperation while it runs.</summary>
        private static void WaitUntilIdle(DataFileManager form)
        {
            System.Threading.SemaphoreSlim operation = ProgramRun.Get<System.Threading.SemaphoreSlim>(form, "semOperation");
            Pump(() => false, 1500);
            Pump(() => operation.CurrentCount == 1 && Application.OpenForms.Cast<Form>().All(f => f == form || !f.Visible || f is GUI.DataFileProgressList || f is GUI.DataFileProgressBox));
            CloseProgressList();
        }

        private static void Pump(Func<bool> done, int milliseconds = 60000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done() && watch.ElapsedMilliseconds < milliseconds)
            {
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
            WaitUntilIdle(form);

            AdvTree list = ProgramRun.Get<AdvTree>(form, "advFilesTreeView");
            Assert.Equal(new[] { "a.bmp:1", "b.bmp:2" }, list.Nodes.Cast<Node>().Select(n => n.Text + ":" + ((FileFolderInfo)n.Tag).FileSize));
            Assert.Equal(0, ProgramRun.Get<DevComponents.DotNetBar.TabControl>(form, "tabControlInfo").SelectedTabIndex);
        }
    }
}
