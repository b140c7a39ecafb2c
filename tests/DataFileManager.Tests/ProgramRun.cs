using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace DataFileManager.Tests
{
    /// <summary>
    /// A temporary world for one test: the simulated devices (DFM_DEVICE_DIR), the user settings
    /// folder (XDG_CONFIG_HOME, where Preference.ini lives under Mono) and a PC folder. The program
    /// reads its command line from the process, so it runs in a child process of its own: either
    /// DataFileManager.exe with command-line arguments, or this test assembly as an exe that starts
    /// the window with no arguments and hands it to a scenario method (RunScenario).
    /// </summary>
    public sealed class ProgramRun : IDisposable
    {
        private const string ScenarioVariable = "DFM_TEST_SCENARIO";

        public ProgramRun()
        {
            // The test process holds a connection to the display (Mono opens it for the first
            // control): with none, the X server resets each time a child closes the last one, and
            // a child that connects meanwhile finds no display or hangs.
            new Control().Dispose();
            Root = Path.Combine(Path.GetTempPath(), "dfm-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(DeviceDir);
            Directory.CreateDirectory(SettingsDir);
            Directory.CreateDirectory(PcDir);
        }

        public string Root { get; }

        public string DeviceDir => Path.Combine(Root, "devices");

        public string ConfigDir => Path.Combine(Root, "config");

        /// <summary>The folder of Preference.ini and the IP-address INI files.</summary>
        public string SettingsDir => Path.Combine(ConfigDir, "Talvinia", "DataFileManager");

        public string PreferenceIni => Path.Combine(SettingsDir, "Preference.ini");

        public string PcDir => Path.Combine(Root, "pc");

        public string Output { get; private set; }

        /// <summary>Runs DataFileManager.exe with the arguments; returns its exit code.</summary>
        public int RunProgram(params string[] args)
        {
            return Run(typeof(DataFileManager).Assembly.Location, null, args);
        }

        private int Run(string exe, string scenario, string[] args)
        {
            ProcessStartInfo info = new ProcessStartInfo("mono");
            info.Arguments = Quote(exe);
            foreach (string arg in args)
            {
                info.Arguments += " " + Quote(arg);
            }
            info.UseShellExecute = false;
            info.RedirectStandardOutput = true;
            info.RedirectStandardError = true;
            info.WorkingDirectory = PcDir;
            info.EnvironmentVariables["DFM_DEVICE_DIR"] = DeviceDir;
            info.EnvironmentVariables["XDG_CONFIG_HOME"] = ConfigDir;
            // Mono's dialogs keep their state under the home, and its folder dialog finds a folder
            // under it.
            info.EnvironmentVariables["HOME"] = Root;
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            info.EnvironmentVariables[ScenarioVariable] = scenario ?? string.Empty;
            using (Process process = Process.Start(info))
            {
                var stdout = process.StandardOutput.ReadToEndAsync();
                var stderr = process.StandardError.ReadToEndAsync();
                if (!process.WaitForExit(120000))
                {
                    process.Kill();
                    Output = stdout.Result + stderr.Result;
                    throw new TimeoutException("The program did not end: " + Output);
                }
                Output = stdout.Result + stderr.Result;
                return process.ExitCode;
            }
        }

        private static string Quote(string arg)
        {
            return "\"" + arg.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";
        }

        /// <summary>Calls a private member of the window, as its event wiring would.</summary>
        public static object Call(object target, string method, params object[] args)
        {
            MethodInfo info = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            Assert.NotNull(info);
            return info.Invoke(target, args);
        }

        /// <summary>Reads a private field or property of the window.</summary>
        public static T Get<T>(object target, string name)
        {
            FieldInfo field = target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            return (T)(field != null ? field.GetValue(target) : target.GetType().GetProperty(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target));
        }

        public void Dispose()
        {
            try
            {
                Directory.Delete(Root, true);
            }
            catch (IOException)
            {
            }
        }

        /// <summary>
        /// The child process of RunScenario: the window is created and shown as Program.Main does,
        /// its Load runs, then the scenario gets it; an exception makes the exit code 1.
        /// </summary>
        [STAThread]
        public static int Main()
        {
            string scenario = Environment.GetEnvironmentVariable(ScenarioVariable);
            int cut = scenario.LastIndexOf('.');
            MethodInfo method = Assembly.GetExecutingAssembly().GetType(scenario.Substring(0, cut))
                .GetMethod(scenario.Substring(cut + 1), BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
            if (method.GetParameters().Length == 0)
            {
                // A scenario without the window parameter runs alone, with the child's arguments.
                method.Invoke(null, null);
                return 0;
            }
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // The Load handler opens the communication settings dialog; it is answered with OK,
            // as a user takes the settings that the test wrote into Preference.ini (and Yes to the
            // download question of a file opened by association).
            System.Windows.Forms.Timer answer = Answer(open => Get<Button>(open, "btnOK").PerformClick());
            DataFileManager form = new DataFileManager();
            int exitCode = 1;
            form.Shown += (sender, e) =>
            {
                try
                {
                    Settle();
                    answer.Dispose();
                    method.Invoke(null, new object[] { form });
                    exitCode = 0;
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine(ex.InnerException ?? ex);
                }
                form.Close();
            };
            Application.Run(form);
            return exitCode;
        }

        /// <summary>
        /// Keeps the message loop going until the window's jobs (Load's root listing, a pressed
        /// button's transfer) have ended. Each runs on the thread pool and shows its progress box
        /// and messages through this loop, so the jobs are over when a work item queued now has
        /// run (those queued before it have started) and no worker is busy.
        /// </summary>
        public static void Settle()
        {
            Task mark = Task.Factory.StartNew(() => { });
            int free, max, ports;
            do
            {
                Application.DoEvents();
                Thread.Sleep(10);
                ThreadPool.GetAvailableThreads(out free, out ports);
                ThreadPool.GetMaxThreads(out max, out ports);
            }
            while (!mark.IsCompleted || free < max);
        }

        /// <summary>
        /// Takes a user's step (a press, a key, a drop) with its dialogs answered as Answer does,
        /// and waits until the jobs that it started have ended.
        /// </summary>
        public static void Step(Action step, Action<Form> answer = null, params string[] paths)
        {
            using (Answer(answer, paths))
            {
                step();
                Settle();
            }
        }

        /// <summary>Runs the wired handler of a button or menu item as Step does.</summary>
        public static void Press(DataFileManager form, string handler, Action<Form> answer = null, params string[] paths)
        {
            Step(() => Call(form, handler, null, EventArgs.Empty), answer, paths);
        }

        /// <summary>
        /// Answers the dialogs as a user would, each as it shows, until the timer is disposed: a
        /// file or folder dialog gets the full path of the next of the paths and its Open, Save or
        /// OK pressed, a message box its first button (OK or Yes), any other dialog goes to answer.
        /// </summary>
        private static System.Windows.Forms.Timer Answer(Action<Form> answer, params string[] paths)
        {
            Queue<string> next = new Queue<string>(paths);
            HashSet<Form> answered = new HashSet<Form>();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal && answered.Add(f)).ToArray())
                {
                    open.VisibleChanged += (s, a) => answered.Remove(open);
                    open.BeginInvoke((MethodInvoker)(() =>
                    {
                        if (open.GetType().Name == "MessageBoxForm")
                        {
                            Controls(open).OfType<Button>().First().PerformClick();
                        }
                        else if (open.GetType().Name == "DialogForm")
                        {
                            // Mono's dialogs: the name box of a file dialog, the tree of a folder dialog.
                            Control box = Controls(open).First(c => c.GetType().Name == "FolderBrowserTreeView" || c.GetType() == typeof(ComboBox) && ((ComboBox)c).DropDownStyle == ComboBoxStyle.DropDown);
                            box.GetType().GetProperty(box is ComboBox ? "Text" : "SelectedPath").SetValue(box, Path.GetFullPath(next.Dequeue()));
                            ((Button)open.AcceptButton).PerformClick();
                        }
                        else
                        {
                            answer(open);
                        }
                    }));
                }
            };
            timer.Start();
            return timer;
        }

        internal static IEnumerable<Control> Controls(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control inner in Controls(child))
                {
                    yield return inner;
                }
            }
        }

        /// <summary>
        /// Starts the window as Program.Main does (no arguments: an interactive run; arguments:
        /// the program reads them from the process) in a child process and calls the static
        /// method `name` of `type` with it; 0 when it returned.
        /// </summary>
        public int RunScenario(Type type, string name, params string[] args)
        {
            return Run(Assembly.GetExecutingAssembly().Location, type.FullName + "." + name, args);
        }
    }
}
