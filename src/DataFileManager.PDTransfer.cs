/*
 * Drives transfers between the PC and a connected target through PDCommunication: project upload
 * with an optional memory-card phase, file download to built-in memory, log upload and upload from
 * memory, along with version checks and the format handlers. Each flow has a UI-side entry method
 * that reads target information, checks it, shows a dialog and saves the chosen folder under the
 * "HMI Path"/"UploadFolder" preference, then calls an overload that starts a Task. Every task
 * waits on semOperation, opens the progress list and runs its transfer through PasswordWrapper
 * with a lambda that clears progressList first. It then adds a final Succeeded, Cancelled or
 * Failed row and, in finally, completes the progress list and releases semOperation. Entry methods
 * return null instead of a Task when a check fails or a dialog is cancelled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Threading.Tasks;
using System.Linq.Expressions;

using DataFileManager.GUI;
using DataFileManager.Globals.Enums;
using Communications;
using DataFileManager.Globals;
using DataFileManager.Globals.Functions;

using DataFileManager.Globals.ResourceManagement;
using System.Management;
using DataFileManager.CommonClasses.DataClasses.ErrorLogHandler;
using System.IO;
using System.Diagnostics;
using Microsoft.VisualBasic.FileIO;
using SearchOption = Microsoft.VisualBasic.FileIO.SearchOption;

namespace DataFileManager
{
	public partial class DataFileManager : Form
	{
        #region ProjectUpload

        /// <summary>
        /// プロジェクトデータのアップロード
        /// </summary>
        private Task UploadProjectData()
        {
            PDSystemInfo pdsi;
            PDUserDataInfo pdud;
            PDDriverVersion pddv;
            PDMemoryCardStatus pdmcs;

            // A single read fills system info, user data, driver version and memory card status;
            // any result other than OK stops the method before the dialog is shown.
            var res = this.PDCommunication.ReadTargetInformation(out pdsi, out pdud, out pddv, out pdmcs);

            if (ResultCode.OK != res)
            {
                ShowPDErrorMessage(res, DataFileManagerOperation.None);

                // The method returns null rather than a Task, so callers must null-check before
                // awaiting or chaining on the result.
                return null;
            }
            else if (!CheckUploadVersion(pdsi))
            {
                // CheckUploadVersion has already shown its own message box, so this branch adds no
                // second error.
                return null;
            }
            else if (!this.PDCommunication.IsSupportZNVVersion(pdsi.SeriesID, pdud.ZNVVersion, pdsi.SystemVersion))
            {
                // The ZNV version in the target's user data must be supported for this series and
                // runtime version; if not, a fixed result code is reported under the
                // project-upload operation.
                ShowPDErrorMessage(ResultCode.NOT_SUPPOREED_ZNV_VERSION, DataFileManagerOperation.PDUploadProjectData);

                return null;
            }

            // The dialog's text fields are filled from the target's user data and system info
            // before it opens.
            this.uploadProjectDlg.txtProjectName.Text = pdud.ProjectName;
            this.uploadProjectDlg.txtOIType.Text = GetTypeName(pdsi.SeriesID, pdsi.MachineTypeID);
            this.uploadProjectDlg.txtModifiedDate.Text = pdud.Timestanp.ToString();
            // The last used upload folder is read from the preference file, with the user's
            // Personal (Documents) folder passed as the default value.
            this.uploadProjectDlg.txtPath.Text = GlobalFunctions.PreferenceIni.ReadValue("HMI Path", "UploadFolder", System.Environment.GetFolderPath(Environment.SpecialFolder.Personal));
            this.uploadProjectDlg.SeriesID = pdsi.SeriesID;

            // The picture, recipe and sound checkboxes are enabled only when the memory card
            // status is OK; otherwise they are disabled and also unchecked, which clears a
            // selection left over from an earlier run.
            if (PDMemoryCardStatus.State.OK == pdmcs.Status)
            {
                bool chk;
                this.uploadProjectDlg.chkUploadPictureFiles.Enabled = chk = this.uploadProjectDlg.chkUploadRecipeFiles.Enabled = this.uploadProjectDlg.chkUploadSoundFiles.Enabled = true;
                this.uploadProjectDlg.chkUploadPictureFiles.Enabled = chk;
            }
            else
            {
                this.uploadProjectDlg.chkUploadPictureFiles.Enabled = this.uploadProjectDlg.chkUploadRecipeFiles.Enabled = this.uploadProjectDlg.chkUploadSoundFiles.Enabled = false;

                this.uploadProjectDlg.chkUploadPictureFiles.Checked = this.uploadProjectDlg.chkUploadRecipeFiles.Checked = this.uploadProjectDlg.chkUploadSoundFiles.Checked = false;
            }

            // 確認ダイアログを表示してアップロード処理をする
            if (DialogResult.OK == ShowDialogOnParent(this.uploadProjectDlg, this))
            {
                // The folder is saved only on OK, and the log and memory uploads read the same
                // preference key, so they start in this folder next time.
                GlobalFunctions.PreferenceIni.WriteValue("HMI Path", "UploadFolder", this.uploadProjectDlg.SelectedPath);

                // SelectedItems become the folder types for the second, memory-card phase of the
                // task overload.
                return UploadProjectData(this.uploadProjectDlg.SelectedPath, this.uploadProjectDlg.SelectedItems.ToArray());
            }
            else
                return null;
        }
        /// <summary>
        /// Performs the same target read and CheckUploadVersion as the dialog path, but skips the
        /// ZNV check, the dialog and the preference write, and passes the caller's folder and types
        /// straight to the task overload. It returns null if either check fails.
        /// </summary>
        private Task UploadProjectDataVersionCheck(string saveFolderPath, PDFolderType[] types = null)
        {
            PDSystemInfo pdsi;
            PDUserDataInfo pdud;
            PDDriverVersion pddv;
            PDMemoryCardStatus pdmcs;

            var res = this.PDCommunication.ReadTargetInformation(out pdsi, out pdud, out pddv, out pdmcs);

            if (ResultCode.OK != res)
            {
                ShowPDErrorMessage(res, DataFileManagerOperation.None);

                return null;
            }
            else if (!CheckUploadVersion(pdsi))
            {
                return null;
            }
            return UploadProjectData(saveFolderPath, types);
        }

        /// <summary>
        /// プロジェクトデータの
        /// </summary>
        private Task UploadProjectData(string saveFolderPath, PDFolderType[] types = null)
        {
            // Runs the project upload on a pool thread. When types is non-empty, a second upload
            // then copies those folder types from built-in memory into the same folder, and the
            // progress of both phases is folded into one 0–100 bar.
            return Task.Factory.StartNew(() =>
            {
                try
                {
                    ResultCode result;
                    //Set culture info to current thread
                    System.Threading.Thread.CurrentThread.CurrentCulture = GlobalFunctions.ConvertCurrentCulture(System.Threading.Thread.CurrentThread);
                    // The method waits on semOperation before touching the shared progressList;
                    // the matching Release is in finally, so it runs after success, failure or a
                    // logged exception.
                    semOperation.Wait();

                    //ミーターの表示
                    ShowProgressList(DataFileManagerOperation.PDUploadProjectData);
                    // offset is 0 during the project phase and is set to 50 before the memory
                    // phase; the progress lambda reads it at call time, so one callback serves
                    // both phases.
                    int offset = 0;
                    string errorFileName = ""; //アップロード出来ないファイル名

                    Action<PDProcessingStage, ResultCode, int, string, int, int> progress = ((PDProcessingStage stage, ResultCode ret, int percent, string filename, int filesize, int dlsize) =>
                    {
                        // Each non-empty file name reported overwrites errorFileName, so after a
                        // failure it holds the last file the driver reported, and that name goes
                        // to ShowPDErrorMessage.
                        if (!string.IsNullOrEmpty(filename))
                            errorFileName = filename;

                        // A percent of -1 passes through unchanged. With types non-empty, each
                        // phase gets half the bar: 80% in the project phase shows 80/2+0 = 40, and
                        // 80% in the memory phase shows 80/2+50 = 90. With types null or empty,
                        // the value is divided by 1 and added to 0, so it is unchanged.
                        if (percent != -1)
                            percent = percent / (types?.Length > 0 ? 2 : 1) + offset;

                        progressList.Add(stage, ret, percent, filename, filesize, dlsize);
                    });

                    // PDCommunication.UploadProjectData calls this callback with a check type.
                    // Only CHECKSUM shows a message box and yields CHECKSUM_ERROR; any other type
                    // returns OK. The callback assigns the outer result, which the upload call's
                    // return value then overwrites.
                    Func<DownloadCheck, ResultCode> ShowUploadCheckMessage = (DownloadCheck messageType) =>
                    {
                        result = ResultCode.OK;

                        if (DownloadCheck.CHECKSUM == messageType)
                        {
                            ShowMessageBox(XMLResourceManager.Default.GetMLString("WNV_ONLINE_UPLOAD_CHECK_SUM_ERRMSG_50"),
                                            this.messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Error);

                            result = ResultCode.CHECKSUM_ERROR;
                        }

                        return result;
                    };

                    // operation tells the error message which phase failed; it switches to
                    // PDUploadFileFromMemory only when the second phase starts.
                    DataFileManagerOperation operation = DataFileManagerOperation.PDUploadProjectData;
                    Func<string, string, ResultCode> uploadProjectFunction = (user, password) =>
                    {
                        // Clearing at the start of the lambda resets the list on every call
                        // PasswordWrapper makes.
                        progressList.Clear();

                        result = this.PDCommunication.UploadProjectData(saveFolderPath,
                                                                             user, password,
                                                                             progress, types,
                                                                             ShowUploadCheckMessage);

                        // The memory phase runs only when the project phase returned OK and at
                        // least one folder type was chosen; its result replaces the project
                        // result.
                        if (result == ResultCode.OK && types != null && types.Length > 0)
                        {
                            operation = DataFileManagerOperation.PDUploadFileFromMemory;
                            offset = 50;

                            // The memory phase reuses the same progress callback, so errorFileName
                            // and the offset scaling carry over into it.
                            result = this.PDCommunication.UploadMemoryCard(PDStorageType.BUILT_IN, types, saveFolderPath, user, password, progress);
                        }

                        return result;
                    };

                    // PasswordWrapper supplies user and password to the lambda and returns a
                    // ResultCode; this flow passes DataFileManagerOperation.None as its operation.
                    result = PasswordWrapper(uploadProjectFunction, DataFileManagerOperation.None);

                    if (result == ResultCode.OK)
                    {
                        // The closing row passes -1 as its percent, the same value the progress
                        // callback leaves unscaled.
                        progressList.Add(XMLResourceManager.Default.GetMLString("WNV_PROGRESS_UPLOAD_MESSAGE_50", "Upload..."), XMLResourceManager.Default.GetMLString("WNV_SUCCEEDED_50", "Succeeded."), -1);
                    }

                    else if (result == ResultCode.USER_CANCEL)
                    {
                        progressList.Add(XMLResourceManager.Default.GetMLString("WNV_PROGRESS_UPLOAD_MESSAGE_50", "Upload..."), XMLResourceManager.Default.GetMLString("WNV_PROGRESS_CANCELLED_50", "Cancelled."), -1);
                    }
                    else
                    {
                        progressList.Add(XMLResourceManager.Default.GetMLString("WNV_PROGRESS_UPLOAD_MESSAGE_50", "Upload..."), XMLResourceManager.Default.GetMLString("WNV_FAILED_50", "Failed."), -1);

                        // A checksum failure is not reported a second time, because
                        // ShowUploadCheckMessage has already shown its message box.
                        if (result != ResultCode.CHECKSUM_ERROR)
                        {
                            // A free-space shortage gets the error box only in Silent mode; in any
                            // other mode it is left with just the Failed row. Every other error is
                            // shown, with the active phase and the last reported file name.
                            if (result != ResultCode.DISK_FREE_SPACE_SHORTAGE_ERROR || Mode == ActiveMode.Silent)
                            {
                                ShowPDErrorMessage(result, operation, errorFileName);
                            }
                        }
                    }
                }
                catch (Exception exp)
                {
                    // Exceptions are logged and not rethrown, so the returned Task does not fault;
                    // callers see only the progress list and messages.
                    ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exp.Message, exp.StackTrace, ErrorType.Exception));
                }
                finally
                {
                    // Completing the progress list and releasing semOperation happen on every exit
                    // path, including an early failed result.
                    CompleteProgressList();
                    semOperation.Release();
                }
            });
        }

        /// <summary>
        /// Returns true for the standard and high-grade series, in either language, at any runtime
        /// version. It also returns true for the listed GPMICRO series when SystemVersion is at
        /// least 4.36, but GPMICROP needs strictly more than 4.36. Any other series or lower
        /// version shows the 4.36 message and returns false. Example: GPMICROS with "4.36" passes,
        /// GPMICROP with "4.36" fails, and "4.4" passes for both because decimal 4.4 &gt; 4.36.
        /// </summary>
        public bool CheckUploadVersion(PDSystemInfo systemInfo)
        {
            // Because && stops at the first false term, decimal.Parse runs only in the term whose
            // series matches. It parses with the current thread culture and throws on a version
            // string it cannot parse.
            if (systemInfo.SeriesID != PDSeriesID.STANDARD_SERIES && systemInfo.SeriesID != PDSeriesID.STANDARD_ENGLISH &&
                systemInfo.SeriesID != PDSeriesID.HIGH_GRADE_SERIES && systemInfo.SeriesID != PDSeriesID.HIGH_GRADE_ENGLISH &&
                !(systemInfo.SeriesID == PDSeriesID.GPMICROS && decimal.Parse(systemInfo.SystemVersion) >= (decimal)4.36) &&
                !(systemInfo.SeriesID == PDSeriesID.GPMICROT && decimal.Parse(systemInfo.SystemVersion) >= (decimal)4.36) &&
                !(systemInfo.SeriesID == PDSeriesID.GPMICROR && decimal.Parse(systemInfo.SystemVersion) >= (decimal)4.36) &&
                !(systemInfo.SeriesID == PDSeriesID.GPMICROH && decimal.Parse(systemInfo.SystemVersion) >= (decimal)4.36) &&
                !(systemInfo.SeriesID == PDSeriesID.GPMICROG && decimal.Parse(systemInfo.SystemVersion) >= (decimal)4.36) &&
                !(systemInfo.SeriesID == PDSeriesID.GPMICROP && decimal.Parse(systemInfo.SystemVersion) > (decimal)4.36) &&
                !(systemInfo.SeriesID == PDSeriesID.GPMICROA && decimal.Parse(systemInfo.SystemVersion) >= (decimal)4.36) &&
                !(systemInfo.SeriesID == PDSeriesID.GPMICROY && decimal.Parse(systemInfo.SystemVersion) >= (decimal)4.36))
            {
                // The message is shown here, so callers only need to return when this method
                // returns false.
                ShowMessageBox(XMLResourceManager.Default.GetMLString("NOT_SUPPORTED_UPLOAD_0", "The version of the Runtime system in connected MICRO/I must be 4.36 or more in case of Uploading ZNV Project File."),
                                this.messageBoxTitile,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// On the Linux series this returns true without reading systemInfo. Otherwise it returns
        /// true only for the listed GPMICRO series with SystemVersion of at least 4.50 (strictly
        /// above for GPMICROP); unlike CheckUploadVersion, the standard and high-grade series
        /// return false. No message is shown, so the caller handles a false result.
        /// </summary>
        public bool CheckFileListDisplayVersion(PDSystemInfo systemInfo)
        {
            if (!Helper.IsLinuxSeries)
            {
                if (!(systemInfo.SeriesID == PDSeriesID.GPMICROS && decimal.Parse(systemInfo.SystemVersion) >= (decimal)4.50) &&
                    !(systemInfo.SeriesID == PDSeriesID.GPMICROT && decimal.Parse(systemInfo.SystemVersion) >= (decimal)4.50) &&
                    !(systemInfo.SeriesID == PDSeriesID.GPMICROR && decimal.Parse(systemInfo.SystemVersion) >= (decimal)4.50) &&
                    !(systemInfo.SeriesID == PDSeriesID.GPMICROH && decimal.Parse(systemInfo.SystemVersion) >= (decimal)4.50) &&
                    !(systemInfo.SeriesID == PDSeriesID.GPMICROG && decimal.Parse(systemInfo.SystemVersion) >= (decimal)4.50) &&
                    !(systemInfo.SeriesID == PDSeriesID.GPMICROP && decimal.Parse(systemInfo.SystemVersion) > (decimal)4.50) &&
                    !(systemInfo.SeriesID == PDSeriesID.GPMICROA && decimal.Parse(systemInfo.SystemVersion) >= (decimal)4.50) &&
                    !(systemInfo.SeriesID == PDSeriesID.GPMICROY && decimal.Parse(systemInfo.SystemVersion) >= (decimal)4.50))
                    return false;
            }

            return true;
        }

        #endregion

        #region MemoryDownload(HMI Setting)

        /// <summary>
        /// Both download buttons discard the returned Task. The run-mode button passes true, which
        /// DownloadFileToMemory forwards to DownloadMemoryCard and uses to choose the while-running
        /// operation for PasswordWrapper.
        /// </summary>
        private void btnPDDownloadExternal_Click(object sender, EventArgs e)
        {
            this.DownloadFileToMemory(false);
        }

        private void btnPDDownloadExternalRunmode_Click(object sender, EventArgs e)
        {
            this.DownloadFileToMemory(true);
        }

        /// <summary>
        /// Returns null if the system info read fails. Otherwise it lets the user pick files, sorts
        /// each one by extension into a PDFile with its folder type, and hands the array to the
        /// task overload.
        /// </summary>
        private Task DownloadFileToMemory(bool isRunning = false)
        {
            bool isCorrect = true;

            PDSystemInfo pdsi;

            var res = this.PDCommunication.ReadSystemInformation(out pdsi);

            if (res != ResultCode.OK)
            {
                ShowPDErrorMessage(res, DataFileManagerOperation.None);

                return null;
            }

            OpenFileDialog ofd = new OpenFileDialog();

            ofd.Multiselect = true;
            ofd.Filter = XMLResourceManager.Default.GetMLString("WNV_CFDOWNLOAD_FILTER1_50", "All(*.bmp,*.jpg,*.jpeg,*.jpe,*.jfif,*.csv,*.wav,*.mp4,*.avi,*.lst,*.zld)|*.bmp;*.jpg;*.jpeg;*.jpe;*.jfif;*.csv;*.wav;*.mp4;*.avi;*.lst;*.zld|Picture Files (*.bmp,*.jpg,*.jpeg,*.jpe,*.jfif)|*.bmp;*.jpg;*.jpeg;*.jpe;*.jfif|Recipe Files (*.csv)|*.csv|Sound Files(*.wav)|*.wav|Movie Files(*.mp4)|*.mp4|Movie Files(*.avi)|*.avi|Movie File List(*.lst)|*.lst|ZLD Project Files (*.zld)|*.zld");

            // ShowDialog runs through Invoke, so the dialog opens on the form's thread even when
            // this method is called from another thread.
            if (DialogResult.OK == (DialogResult)this.Invoke(new Func<DialogResult>(() => { return ofd.ShowDialog(); })))
            {
                List<PDFile> paths = new List<PDFile>();
                foreach (var n in ofd.FileNames)
                {
                    // On the Linux series each file name is validated first; the first invalid
                    // name shows the naming rules and aborts the whole selection, so nothing is
                    // downloaded.
                    if (Helper.IsLinuxSeries && !Helper.IsVaildFileOrFolderName(Path.GetFileName(n)))
                    {
                        ShowMessageBox(XMLResourceManager.Default.GetMLString("WNV_FILE_FOLDER_NAME_IS_INVAILD_50", "File name which stored in the External Memory Device is invalid. Please check the followings.&#xA;1)\u3000Only alphanumeric characters can be used.&#xA;2)\u3000* # &amp; &quot; $ ' ( ) ; &lt; &gt; ? \\ ` | ~ / cannot be used.&#xA;3)\u3000Two or more . (period) cannot be used continuously."),
                                        this.messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Error);

                        isCorrect = false;

                        break;
                    }
                    // Extensions are compared case-insensitively. Both .mp4 and .avi map to MOVIE,
                    // and .lst maps to CFG. A file whose extension matches no branch is skipped
                    // without any message.
                    if (String.Compare(Path.GetExtension(n), ".csv", true) == 0)
                        paths.Add(new PDFile(PDFolderType.RECIPE, n));

                    else if (String.Compare(Path.GetExtension(n), ".wav", true) == 0)
                        paths.Add(new PDFile(PDFolderType.SOUND, n));

                    else if (String.Compare(Path.GetExtension(n), ".mp4", true) == 0 || String.Compare(Path.GetExtension(n), ".avi", true) == 0)
                        paths.Add(new PDFile(PDFolderType.MOVIE, n));

                    else if (String.Compare(Path.GetExtension(n), ".lst", true) == 0)
                        paths.Add(new PDFile(PDFolderType.CFG, n));

                    else if (String.Compare(Path.GetExtension(n), ".zld", true) == 0)
                        paths.Add(new PDFile(PDFolderType.PROJECT, n));

                    else if (String.Compare(Path.GetExtension(n), ".bmp", true) == 0 ||
                             String.Compare(Path.GetExtension(n), ".jpg", true) == 0 ||
                             String.Compare(Path.GetExtension(n), ".jpeg", true) == 0 ||
                             String.Compare(Path.GetExtension(n), ".jpe", true) == 0 ||
                             String.Compare(Path.GetExtension(n), ".jfif", true) == 0)
                        paths.Add(new PDFile(PDFolderType.PICTURE, n));
                }

                if (!isCorrect)
                    return null;

                // If no chosen file matched a branch, an empty array is still passed on to the
                // task.
                return DownloadFileToMemory(paths.ToArray(), isRunning);
            }

            return null;
        }

        /// <summary>
        /// Downloads the sorted files to built-in storage on a pool thread, using the same
        /// semOperation, progress list and result reporting as the uploads. It keeps no failing
        /// file name for the error message.
        /// </summary>
        private Task DownloadFileToMemory(PDFile[] files, bool isRunning = false)
        {
            return Task.Factory.StartNew(() =>
            {
                try
                {
                    System.Threading.Thread.CurrentThread.CurrentCulture = GlobalFunctions.ConvertCurrentCulture(System.Threading.Thread.CurrentThread);
                    semOperation.Wait();

                    ShowProgressList(DataFileManagerOperation.PDDownloadFileToMemory);

                    Action<PDProcessingStage, ResultCode, int, string, int, int> progress = ((PDProcessingStage stage, ResultCode ret, int percent, string fileName, int fileSize, int downloadSize) =>
                    {
                        progressList.Add(stage, ret, percent, fileName, fileSize, downloadSize);
                    });

                    Func<string, string, ResultCode> downloadMemoryFunction = (user, password) =>
                    {
                        this.progressList.Clear();
                        return this.PDCommunication.DownloadMemoryCard(PDStorageType.BUILT_IN, files, isRunning, user, password, progress);
                    };

                    // The while-running operation goes to PasswordWrapper only when isRunning is
                    // true; the error message below always uses PDDownloadFileToMemory.
                    ResultCode result = PasswordWrapper(downloadMemoryFunction, isRunning ? DataFileManagerOperation.PDDownloadFileToMemoryWhileRunning : DataFileManagerOperation.PDDownloadFileToMemory);
                    if (result == ResultCode.OK)
                    {
                        progressList.Add(XMLResourceManager.Default.GetMLString("DOWNLOAD_0", "Download"), XMLResourceManager.Default.GetMLString("WNV_SUCCEEDED_50", "Succeeded."), -1);
                    }
                    else if (result == ResultCode.USER_CANCEL)
                    {
                        progressList.Add(XMLResourceManager.Default.GetMLString("DOWNLOAD_0", "Download"), XMLResourceManager.Default.GetMLString("WNV_PROGRESS_CANCELLED_50", "Cancelled."), -1);
                    }
                    else
                    {
                        progressList.Add(XMLResourceManager.Default.GetMLString("DOWNLOAD_0", "Download"), XMLResourceManager.Default.GetMLString("WNV_FAILED_50", "Failed."), -1);

                        // As in the uploads, a free-space shortage is shown as an error box only
                        // in Silent mode.
                        if (result != ResultCode.DISK_FREE_SPACE_SHORTAGE_ERROR || Mode == DataFileManager.ActiveMode.Silent)
                        {
                            ShowPDErrorMessage(result, DataFileManagerOperation.PDDownloadFileToMemory);
                        }
                    }
                }
                catch (Exception exp)
                {
                    ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exp.Message, exp.StackTrace, ErrorType.Exception));
                }
                finally
                {
                    CompleteProgressList();

                    semOperation.Release();
                }
            });
        }

        #endregion

        #region LogUpload
        /// <summary>
        /// The all-logs button requests the alarm, data and operation logs in one UploadLog call,
        /// so they share one progress list and one final result.
        /// </summary>
        private void btnPDUploadAllLog_Click(object sender, EventArgs e)
        {
            this.UploadLog(new PDLogID[] { PDLogID.ALARMLOG, PDLogID.DATALOG, PDLogID.OPERATIONLOG });
        }

        private void btnPDUploadAlarmLog_Click(object sender, EventArgs e)
        {
            this.UploadLog(new PDLogID[] { PDLogID.ALARMLOG });
        }

        private void btnPDUploadDataLog_Click(object sender, EventArgs e)
        {
            this.UploadLog(new PDLogID[] { PDLogID.DATALOG });
        }

        private void btnPDUploadOperationLog_Click(object sender, EventArgs e)
        {
            this.UploadLog(new PDLogID[] { PDLogID.OPERATIONLOG });
        }

        /// <summary>
        /// The folder dialog starts at the saved upload folder, with an empty string passed as the
        /// default instead of the Documents fallback the project upload uses.
        /// </summary>
        private Task UploadLog(PDLogID[] logIDs)
        {
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            fbd.SelectedPath = GlobalFunctions.PreferenceIni.ReadValue("HMI Path", "UploadFolder", "");

            // As in the file download, ShowDialog is marshalled through Invoke; only OK saves the
            // folder and starts the upload.
            if (DialogResult.OK == (DialogResult)this.Invoke(new Func<DialogResult>(() => { return fbd.ShowDialog(); })))
            {
                GlobalFunctions.PreferenceIni.WriteValue("HMI Path", "UploadFolder", fbd.SelectedPath);

                return UploadLog(logIDs, fbd.SelectedPath);
            }

            return null;
        }

        /// <summary>
        /// Uploads the requested logs into saveFolderPath on a pool thread. The progress callback
        /// keeps the last reported file name so a failure message can name it.
        /// </summary>
        private Task UploadLog(PDLogID[] logIDs, string saveFolderPath)
        {
            return Task.Factory.StartNew(() =>
            {
                try
                {
                    //Set culture info to current thread
                    System.Threading.Thread.CurrentThread.CurrentCulture = GlobalFunctions.ConvertCurrentCulture(System.Threading.Thread.CurrentThread);
                    
                    semOperation.Wait();

                    //ミーターの表示
                    ShowProgressList(DataFileManagerOperation.PDUploadLog);

                    string errorFileName = ""; //アップロード出来ないファイル名

                    Action<PDProcessingStage, ResultCode, int, string, int, int> progress = ((PDProcessingStage stage, ResultCode ret, int percent, string filename, int filesize, int dlsize) =>
                    {
                        if (!string.IsNullOrEmpty(filename))
                            errorFileName = filename;

                        progressList.Add(stage, ret, percent, filename, filesize, dlsize);
                    });

                    Func<string, string, ResultCode> uploadLogDataFunction = (user, password) =>
                    {
                        this.progressList.Clear();
                        // logIDs are passed to the driver exactly as given; this method neither
                        // removes duplicates nor checks for an empty array.
                        return this.PDCommunication.UploadLogData(logIDs, saveFolderPath, user, password, progress);
                    };

                    //ログファイルUpload処理
                    ResultCode result = PasswordWrapper(uploadLogDataFunction, DataFileManagerOperation.PDUploadLog);

                    if (result == ResultCode.OK)
                    {
                        progressList.Add(XMLResourceManager.Default.GetMLString("WNV_PROGRESS_UPLOAD_MESSAGE_50", "Upload..."), XMLResourceManager.Default.GetMLString("WNV_SUCCEEDED_50", "Succeeded."), -1);
                    }
                    else if (result == ResultCode.USER_CANCEL)
                    {
                        progressList.Add(XMLResourceManager.Default.GetMLString("WNV_PROGRESS_UPLOAD_MESSAGE_50", "Upload..."), XMLResourceManager.Default.GetMLString("WNV_PROGRESS_CANCELLED_50", "Cancelled."), -1);
                    }
                    else
                    {
                        progressList.Add(XMLResourceManager.Default.GetMLString("WNV_PROGRESS_UPLOAD_MESSAGE_50", "Upload..."), XMLResourceManager.Default.GetMLString("WNV_FAILED_50", "Failed."), -1);

                        if (result != ResultCode.DISK_FREE_SPACE_SHORTAGE_ERROR || Mode == DataFileManager.ActiveMode.Silent)
                        {
                            ShowPDErrorMessage(result, DataFileManagerOperation.PDUploadLog, errorFileName);
                        }
                    }
                }
                catch (Exception exp)
                {
                    ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exp.Message, exp.StackTrace, ErrorType.Exception));
                }
                finally
                {
                    this.CompleteProgressList();

                    semOperation.Release();
                }
            });
        }
        #endregion

        /// <summary>
        /// Starts the memory-to-PC upload and discards the returned Task.
        /// </summary>
        private void btnPDExternalupload_Click(object sender, EventArgs e)
        {
            this.UploadFileFromMemory();
        }

        private Task UploadFileFromMemory()
        {          
            // The saved folder is put into cfud before the target is read, so it is set even when
            // the read fails and null is returned.
            cfud.txtPath.Text = GlobalFunctions.PreferenceIni.ReadValue("HMI Path", "UploadFolder", "");

            PDSystemInfo pdsi;

            var res = this.PDCommunication.ReadSystemInformation(out pdsi);

            if (res != ResultCode.OK)
            {
                ShowPDErrorMessage(res, DataFileManagerOperation.None);

                return null;
            }

            // The series ID from the system info read is handed to cfud before the dialog is
            // shown.
            cfud.SeriesID = pdsi.SeriesID;

            // 確認ダイアログを表示してアップロード処理をする
            if (DialogResult.OK == ShowDialogOnParent(cfud, this))
            {
                // On OK, the chosen folder is saved and the folder types selected in cfud are
                // passed to the task overload.
                GlobalFunctions.PreferenceIni.WriteValue("HMI Path", "UploadFolder", cfud.SelectedPath);

                return UploadFileFromMemory(cfud.SelectedPath, cfud.SelectedItems.ToArray());
            }
            else
                return null;
        }

        /// <summary>
        /// Uploads the chosen folder types from built-in storage into saveFolderPath. Unlike the
        /// project task, there is no offset or halving, so progress percentages are added unscaled.
        /// </summary>
        private Task UploadFileFromMemory(string saveFolderPath, PDFolderType[] types)
        {
            return Task.Factory.StartNew(() =>
            {
                try
                {
                    //Set culture info to current thread
                    System.Threading.Thread.CurrentThread.CurrentCulture = GlobalFunctions.ConvertCurrentCulture(System.Threading.Thread.CurrentThread);
                    
                    semOperation.Wait();

                    ShowProgressList(DataFileManagerOperation.PDUploadFileFromMemory);

                    string errorFileName = ""; //アップロード出来ないファイル名

                    Action<PDProcessingStage, ResultCode, int, string, int, int> progress = ((PDProcessingStage stage, ResultCode ret, int percent, string filename, int filesize, int dlsize) =>
                    {
                        if (!string.IsNullOrEmpty(filename))
                            errorFileName = filename;

                        progressList.Add(stage, ret, percent, filename, filesize, dlsize);
                    });

                    Func<string, string, ResultCode> uploadMemoryCardFunction = (user, password) =>
                    {
                        this.progressList.Clear();
                        return this.PDCommunication.UploadMemoryCard(PDStorageType.BUILT_IN, types, saveFolderPath, user, password, progress);
                    };

                    //CFからアップロード
                    ResultCode result = PasswordWrapper(uploadMemoryCardFunction, DataFileManagerOperation.PDUploadFileFromMemory);

                    if (result == ResultCode.OK)
                    {
                        progressList.Add(XMLResourceManager.Default.GetMLString("WNV_PROGRESS_UPLOAD_MESSAGE_50", "Upload..."), XMLResourceManager.Default.GetMLString("WNV_SUCCEEDED_50", "Succeeded."), -1);
                    }
                    else if (result == ResultCode.USER_CANCEL)
                    {
                        progressList.Add(XMLResourceManager.Default.GetMLString("WNV_PROGRESS_UPLOAD_MESSAGE_50", "Upload..."), XMLResourceManager.Default.GetMLString("WNV_PROGRESS_CANCELLED_50", "Cancelled."), -1);
                    }
                    else
                    {
                        progressList.Add(XMLResourceManager.Default.GetMLString("WNV_PROGRESS_UPLOAD_MESSAGE_50", "Upload..."), XMLResourceManager.Default.GetMLString("WNV_FAILED_50", "Failed."), -1);

                        if (result != ResultCode.DISK_FREE_SPACE_SHORTAGE_ERROR || Mode == DataFileManager.ActiveMode.Silent)
                        {
                            ShowPDErrorMessage(result, DataFileManagerOperation.PDUploadFileFromMemory, errorFileName);
                        }
                    }
                }
                catch (Exception exp)
                {
                    ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(exp.Message, exp.StackTrace, ErrorType.Exception));
                }
                finally
                {
                    CompleteProgressList();

                    semOperation.Release();
                }
            });
        }
        #region Format
        /// <summary>
        /// The USB format menu item calls FormatMemory only when IsUSBCardPD returns true, passing
        /// the flags (false, true).
        /// </summary>
        private void toolStripMenuItemStrageNodeUSBFormat_Click(object sender, EventArgs e)
        {
            if (this.IsUSBCardPD())
                FormatMemory(false, true);
        }

        #endregion
        /// <summary>
        /// The format button calls FormatMemory with no precondition and the flags reversed to
        /// (true, false).
        /// </summary>
        private void btnPDFormat_Click(object sender, EventArgs e)
        {
            this.FormatMemory(true, false);
        }
    }
}
