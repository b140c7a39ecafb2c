/*
 * Runs one command named by CommandFunction and then decides whether to close the form.
 * MainProcessHander connects, picks a command method by matching the name against fixed words or
 * device read/write patterns, and waits on the Task that method returns. PLC targets are
 * dispatched at once. PD targets first have their target information read and their options,
 * credentials and device names checked against the series. Every exit path, including errors and
 * early returns, passes through one finally block that closes the form through Invoke when the
 * mode, the task and the machine type call for it. SizeComapre orders AdvTree nodes by the number
 * in their third cell.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using DevComponents.AdvTree;
using Communications;
using DataFileManager.CommonClasses;
using DataFileManager.CommonClasses.DataClasses;
using DataFileManager.CommonClasses.DataClasses.ErrorLogHandler;
using DataFileManager.Globals;
using DataFileManager.Globals.Enums;
using DataFileManager.Globals.Functions;
using DataFileManager.Globals.Objects;
using DataFileManager.Globals.ResourceManagement;
using System.Text.RegularExpressions;






namespace DataFileManager
{
    public partial class DataFileManager : Form
    {
        /// <summary>
        /// Static, so one list is shared by every instance of the form rather than held per window.
        /// </summary>
        private static List<FileFolderInfo> dragFileFolder = new List<FileFolderInfo>();
        /// <summary>
        /// Static and null until something assigns it, so any reader has to handle null.
        /// </summary>
        static Hashtable watchers = null;


        #region Task Properties
        /// <summary>
        /// Runs on a worker thread. It connects, dispatches one command by its case-insensitive
        /// name, waits for it to finish, and then decides in the finally block whether to close the
        /// form. PLC targets skip the target-information read and the series checks that PD
        /// targets go through.
        /// </summary>
        private void MainProcessHander()
        {
            // Stays null when no command matches or when the method returns before dispatch; the
            // finally block reads that null as a signal to close the form.
            Task CommandTask = null;
            PDSystemInfo systemInfo = new PDSystemInfo();
            PDUserDataInfo userInfo = new PDUserDataInfo();
            PDDriverVersion driverVersion = new PDDriverVersion();
            PDMemoryCardStatus cardStatus = new PDMemoryCardStatus();
            try
            {
                // Set before anything else on this thread, so later culture-sensitive parsing and
                // formatting here use the converted culture.
                Thread.CurrentThread.CurrentCulture = GlobalFunctions.ConvertCurrentCulture(Thread.CurrentThread);

                // When the connection cannot be set up, only a download in HMI boot mode still
                // runs; any other command leaves CommandTask null, so the finally block closes the
                // form.
                if (!InitializeConnection())
                {
                    if (HMIBootMode && String.Compare(this.CommandFunction, "\\download", true) == 0)
                    {
                        CommandTask = CommandDownload();
                    }

                    if (CommandTask != null)
                    {
                        // Wait blocks this thread until the command finishes; an exception inside
                        // the task surfaces here as an AggregateException and goes to the catch
                        // below.
                        CommandTask.Wait();
                    }

                    // The return still runs the finally block, which decides whether to close the
                    // form.
                    return;
                }

                // PLC
                if (GlobalObjects.MachineType == MachineType.PLC)
                {
                    // Names are compared ignoring case, so \DOWNLOAD also selects CommandDownload;
                    // a name that matches nothing here leaves CommandTask null and the form
                    // closes.
                    if (string.Compare(CommandFunction, "\\download", true) == 0)
                    {
                        CommandTask = CommandDownload();
                    }
                    else if (string.Compare(CommandFunction, "\\upload", true) == 0)
                    {
                        CommandTask = CommandUpload();
                    }
                    else if (string.Compare(CommandFunction, "\\initialize", true) == 0)
                    {
                        CommandTask = CommandInitialize();
                    }
                    else if (string.Compare(CommandFunction, "\\cf_download", true) == 0)
                    {
                        CommandTask = CommandCFDownload();
                    }
                    else if (string.Compare(CommandFunction, "\\cf_upload", true) == 0)
                    {
                        CommandTask = CommandCFUpload();
                    }
                    else if (string.Compare(CommandFunction, "\\cf_initialize", true) == 0)
                    {
                        CommandTask = CommandCFInitialize();
                    }
                    else if (string.Compare(CommandFunction, "\\cf_format", true) == 0)
                    {
                        CommandTask = CommandCFFormat();
                    }
                    else if (Regex.IsMatch(CommandFunction, @"\\read_\[[A-Z]{1,2} ?[0-9]*\]_[0-9]*", RegexOptions.IgnoreCase))
                    {
                        CommandTask = CommandReadDevice();
                    }
                    else if (Regex.IsMatch(CommandFunction, @"\\write_\[[A-Z]{1,2} ?[0-9]*\]_[0-9]*", RegexOptions.IgnoreCase))
                    {
                        CommandTask = CommandWriteDevice();
                    }

                    if (CommandTask != null)
                    {
                        CommandTask.Wait();
                    }

                    return;
                }

                // PD
                var result = this.PDCommunication.ReadTargetInformation(out systemInfo, out userInfo, out driverVersion, out cardStatus, null, false);
                if (result != ResultCode.Successful)
                {
                    ShowPDErrorMessage(result);
                    return;
                }

                // Linux Series
                if (Helper.IsLinuxSeries)
                {
                    // Linux Series has not support CF

                    bool notSupportFlag = false;

                    // With options given, only an option exactly equal to "CF" is rejected, and
                    // this comparison is case-sensitive, unlike the RN check; without options,
                    // only the \cf_format command is rejected.
                    if (CommandOptions != null)
                    {
                        foreach (var op in CommandOptions)
                        {
                            if (op == "CF")
                            {
                                notSupportFlag = true;
                                break;
                            }
                        }
                    }
                    else
                    {
                        if (string.Compare(CommandFunction, "\\cf_format", true) == 0)
                        {
                            notSupportFlag = true;
                        }
                    }

                    // Inner PLC Series
                    if (Helper.IsInnerPLCSeries)
                    {
                        // Linux Series has not support RN
                        if (CommandOptions != null && CommandOptions.Length != 0)
                        {
                            // RN is matched ignoring case; on this series it is allowed only
                            // alongside CR, so options RN and CR pass while RN alone is rejected.
                            if (CommandOptions.Any(op => String.Compare(op, "RN", true) == 0))
                            {
                                if (!CommandOptions.Any(op => String.Compare(op, "CR", true) == 0))
                                {
                                    notSupportFlag = true;
                                }
                            }
                        }
                    }
                    else
                    {
                        if (CommandOptions != null && CommandOptions.Length != 0)
                        {
                            // Outside the inner PLC series any RN option is rejected, with or
                            // without CR.
                            if (CommandOptions.Any(op => String.Compare(op, "RN", true) == 0))
                            {
                                notSupportFlag = true;
                            }
                        }
                    }


                    // The message is shown and the method returns with CommandTask still null, so
                    // the finally block closes the form.
                    if (notSupportFlag)
                    {
                        MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_ARGUMENT_INCORRECT", "Argument is incorrect."),
                        this.messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }

                // Applies when a password was given without a user name: Linux targets and targets
                // whose version is above 4.54 refuse this, while the others fall back to the user
                // name read from the target's user information.
                if (!this.hasUserNameInfo && this.hasPasswordInfo)
                {
                    // The version is compared as a decimal: 4.54 is not greater and goes to the
                    // fallback, while 4.6 is greater and is refused.
                    if (Helper.IsLinuxSeries || Convert.ToDecimal(systemInfo.SystemVersion) > 4.54m)
                    {
                        result = ResultCode.PDTargetLoadSystemInformationFail;
                        ShowPDErrorMessage(result);
                        return;
                    }
                    else
                    {
                        this.CommandUser = userInfo.UserNama1;
                    }
                }

                // Uses the same case-insensitive names as the PLC branch, but device reads and
                // writes are narrowed to LDR and LKR here, with D, M, R, TP and CP handled per
                // series below.
                if (string.Compare(CommandFunction, "\\download", true) == 0)
                {
                    CommandTask = CommandDownload();
                }
                else if (string.Compare(CommandFunction, "\\upload", true) == 0)
                {
                    CommandTask = CommandUpload();
                }
                else if (string.Compare(CommandFunction, "\\initialize", true) == 0)
                {
                    CommandTask = CommandInitialize();
                }
                else if (string.Compare(CommandFunction, "\\cf_download", true) == 0)
                {
                    CommandTask = CommandCFDownload();
                }
                else if (string.Compare(CommandFunction, "\\cf_upload", true) == 0)
                {
                    CommandTask = CommandCFUpload();
                }
                else if (string.Compare(CommandFunction, "\\cf_initialize", true) == 0)
                {
                    CommandTask = CommandCFInitialize();
                }
                else if (string.Compare(CommandFunction, "\\cf_format", true) == 0)
                {
                    CommandTask = CommandCFFormat();
                }
                else if (Regex.IsMatch(CommandFunction, @"\\read_\[LDR ?[0-9]*\]_[0-9]*", RegexOptions.IgnoreCase)
                    || Regex.IsMatch(CommandFunction, @"\\read_\[LKR ?[0-9]*\]_[0-9]*", RegexOptions.IgnoreCase))
                {
                    // Only LDR and LKR names match; for example \write_[LKR 3]_1 selects
                    // CommandWriteDevice.
                    CommandTask = CommandReadDevice();
                }
                else if (Regex.IsMatch(CommandFunction, @"\\write_\[LDR ?[0-9]*\]_[0-9]*", RegexOptions.IgnoreCase)
                    || Regex.IsMatch(CommandFunction, @"\\write_\[LKR ?[0-9]*\]_[0-9]*", RegexOptions.IgnoreCase))
                {
                    CommandTask = CommandWriteDevice();
                }

                // This check runs after the dispatch above and can only add a task, because D, M,
                // R, TP and CP patterns need that letter right after the bracket and so never
                // match an LDR or LKR name.
                if (Helper.IsInnerPLCSeries)
                {
                    // On the inner PLC series, D, M, R, TP and CP devices can be read and written
                    // in addition to LDR and LKR.
                    if (Regex.IsMatch(CommandFunction, @"\\read_\[D ?[0-9]*\]_[0-9]*", RegexOptions.IgnoreCase)
                    || Regex.IsMatch(CommandFunction, @"\\read_\[M ?[0-9]*\]_[0-9]*", RegexOptions.IgnoreCase)
                    || Regex.IsMatch(CommandFunction, @"\\read_\[R ?[0-9]*\]_[0-9]*", RegexOptions.IgnoreCase)
                    || Regex.IsMatch(CommandFunction, @"\\read_\[TP ?[0-9]*\]_[0-9]*", RegexOptions.IgnoreCase)
                    || Regex.IsMatch(CommandFunction, @"\\read_\[CP ?[0-9]*\]_[0-9]*", RegexOptions.IgnoreCase))
                    {
                        CommandTask = CommandReadDevice();
                    }
                    else if (Regex.IsMatch(CommandFunction, @"\\write_\[D ?[0-9]*\]_[0-9]*", RegexOptions.IgnoreCase)
                    || Regex.IsMatch(CommandFunction, @"\\write_\[M ?[0-9]*\]_[0-9]*", RegexOptions.IgnoreCase)
                    || Regex.IsMatch(CommandFunction, @"\\write_\[R ?[0-9]*\]_[0-9]*", RegexOptions.IgnoreCase)
                    || Regex.IsMatch(CommandFunction, @"\\write_\[TP ?[0-9]*\]_[0-9]*", RegexOptions.IgnoreCase)
                    || Regex.IsMatch(CommandFunction, @"\\write_\[CP ?[0-9]*\]_[0-9]*", RegexOptions.IgnoreCase))
                    {
                        CommandTask = CommandWriteDevice();
                    }
                }
                // other series
                else
                {
                    // On other series these device names are rejected with a message before any
                    // task runs, which leaves CommandTask null so the form closes.
                    if (Regex.IsMatch(CommandFunction, @"\\read_\[D ?[0-9]*\]_[0-9]*", RegexOptions.IgnoreCase)
                    || Regex.IsMatch(CommandFunction, @"\\read_\[M ?[0-9]*\]_[0-9]*", RegexOptions.IgnoreCase)
                    || Regex.IsMatch(CommandFunction, @"\\read_\[R ?[0-9]*\]_[0-9]*", RegexOptions.IgnoreCase)
                    || Regex.IsMatch(CommandFunction, @"\\read_\[TP ?[0-9]*\]_[0-9]*", RegexOptions.IgnoreCase)
                    || Regex.IsMatch(CommandFunction, @"\\read_\[CP ?[0-9]*\]_[0-9]*", RegexOptions.IgnoreCase)

                    || Regex.IsMatch(CommandFunction, @"\\write_\[D ?[0-9]*\]_[0-9]*", RegexOptions.IgnoreCase)
                    || Regex.IsMatch(CommandFunction, @"\\write_\[M ?[0-9]*\]_[0-9]*", RegexOptions.IgnoreCase)
                    || Regex.IsMatch(CommandFunction, @"\\write_\[R ?[0-9]*\]_[0-9]*", RegexOptions.IgnoreCase)
                    || Regex.IsMatch(CommandFunction, @"\\write_\[TP ?[0-9]*\]_[0-9]*", RegexOptions.IgnoreCase)
                    || Regex.IsMatch(CommandFunction, @"\\write_\[CP ?[0-9]*\]_[0-9]*", RegexOptions.IgnoreCase))
                    {
                        MessageBox.Show(XMLResourceManager.Default.GetMLString("WNV_ARGUMENT_INCORRECT", "Argument is incorrect."),
                        this.messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                // Commands that match no name or pattern reach here with CommandTask null, and
                // nothing is waited on.
                if (CommandTask != null)
                {
                    CommandTask.Wait();
                }

                return;
            }
            catch (Exception ex)
            {
                // The exception is logged rather than shown; the finally block still runs and
                // decides on closing the form from whatever CommandTask holds.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, "Exception", ErrorType.Exception));
                return;
            }
            finally
            {
                // CommandTask is null after a failed connection, a rejected argument, an unknown
                // command or an exception thrown before dispatch, so those runs always close the
                // form, as does silent mode.
                if (Mode == ActiveMode.Silent || CommandTask == null)
                {
                    // Close is marshalled through Invoke so that the form is closed on the thread
                    // that owns it, not on the thread running this method. A progress list that
                    // was never closed leaves the form disabled, and a disabled form ignores
                    // Close under Mono, so it is enabled first.
                    this.Invoke((MethodInvoker)(() => { this.Enabled = true; this.Close(); }));
                }
                else if (GlobalObjects.MachineType == MachineType.PLC)
                {
                    // PLC runs that started a task close only after the task has finished, because
                    // Wait above returned first.
                    this.Invoke((MethodInvoker)(() => this.Close()));
                }
                else if (GlobalObjects.MachineType == MachineType.PD)
                {
                    // GetCommandLineArgs puts the program path at index 0, so index 3 is the third
                    // argument, and Remove drops its first character before the option check; a PD
                    // run whose argument fails that check leaves the form open.
                    string[] outArgs = Environment.GetCommandLineArgs();
                    if (outArgs.Length > 3 && IsMQTTorServerFunctionTargetCommandOption(outArgs[3].Remove(0, 1)))
                    {
                        this.Invoke((MethodInvoker)(() => this.Close()));
                    }
                }
            }
        }

        #endregion

        #region Helper Data

        /// <summary>
        /// Sorts AdvTree nodes by the integer in their third cell (Cells[2]), in the direction
        /// fixed at construction.
        /// </summary>
        private class SizeComapre : IComparer
        {
            private bool ascending;
            public SizeComapre(bool asc)
            {
                this.ascending = asc;
            }

            /// <summary>
            /// Commas are stripped before parsing, so "1,024" becomes 1024; text that does not
            /// parse as an Int32, including an empty cell or a value above Int32.MaxValue, counts
            /// as 0. A non-Node argument makes the cast throw InvalidCastException.
            /// </summary>
            public int Compare(object x, object y)
            {
                var xText = ((Node)x).Cells[2].Text.Replace(",", string.Empty);
                var yText = ((Node)y).Cells[2].Text.Replace(",", string.Empty);

                int xnumber;
                if (!Int32.TryParse(xText, out xnumber))
                {
                    xnumber = 0;
                }

                int ynumber;
                if (!Int32.TryParse(yText, out ynumber))
                {
                    ynumber = 0;
                }


                // Equal numbers give 0; a larger x gives 1 when ascending and -1 when descending.
                if (xnumber == ynumber)
                {
                    return 0;
                }

                if (xnumber > ynumber)
                {
                    if (!ascending)
                    {
                        return -1;
                    }
                    else
                    {
                        return 1;
                    }
                }

                // Reached only when x is smaller: ascending gives -1 and descending gives -1 * -1
                // = 1, the mirror of the branch above; for example, x=5 and y=12 in ascending
                // order return -1, so 5 sorts first.
                return -1 * (ascending ? 1 : -1);
            }
        }

        #endregion

    }
}
