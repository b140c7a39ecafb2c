/*
 * Copies local files or folders to a connected target device, deletes files or folders on it, and
 * sends MQTT/TLS certificate and key files after converting most of them to DER. The device kind
 * is taken from GlobalObjects.MachineType: PLC goes through PLCCommunication, anything else
 * through PDCommunication with stored browse credentials. The dialog methods collect local paths
 * and then, on a background thread, wait for DownloadFileFolder; on NoError they reload the tree
 * node, update the address combo and select the first info tab. DownloadFileFolder and
 * DeleteFileFolder each run on a pool task between semOperation.Wait and Release, drive the shared
 * progressBar, and report counts and failed paths through UpdateLogWindow. DownloadMqttSettingFile
 * makes sure the target folder exists and then reuses DownloadFileFolder.
 */
using Communications;
using DataFileManager.CommonClasses.DataClasses.ErrorLogHandler;
using DataFileManager.Globals.Enums;
using DataFileManager.Globals.Functions;
using DataFileManager.Globals.Objects;
using DataFileManager.Globals.ResourceManagement;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace DataFileManager
{
    public partial class DataFileManager : System.Windows.Forms.Form
    {
        /// <summary>
        /// Folders the file and folder dialogs below open at; null leaves the dialog's own start.
        /// </summary>
        private string modified_path;
        /// <summary>
        /// Start folder for the folder dialog when set; when it is null, save_dir_path is used
        /// instead.
        /// </summary>
        private string save_dir_modified_path;
        private string save_dir_path;

        /// <summary>
        /// Lets the user pick a local file and copies it into downloadPath on the device, then
        /// refreshes the given tree node. Multiselect is left at its default of false, so FileNames
        /// holds one path.
        /// </summary>
        public void DownloadFilesWithDialog(string downloadPath, DevComponents.AdvTree.Node node)
        {
            // Culture is per thread, so it is set here for the UI thread and again inside the
            // worker thread below.
            System.Threading.Thread.CurrentThread.CurrentCulture = GlobalFunctions.ConvertCurrentCulture(System.Threading.Thread.CurrentThread);
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.InitialDirectory = modified_path;
            ofd.FilterIndex = 1;
            // The dialog is modal on the UI thread. The transfer itself runs on a background
            // thread, so the form stays responsive, and the thread does not keep the process alive
            // on exit.
            if (ofd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                new System.Threading.Thread(() =>
                {
                    System.Threading.Thread.CurrentThread.CurrentCulture = GlobalFunctions.ConvertCurrentCulture(System.Threading.Thread.CurrentThread);
                    Task<Communications.ResultCode> downloadTask = this.DownloadFileFolder(downloadPath, ofd.FileNames);
                    if (downloadTask != null)
                    {
                        // Wait blocks only this background thread until DownloadFileFolder
                        // finishes, which it must do before the file list is reloaded.
                        downloadTask.Wait();
                        if (downloadTask.Result == Communications.ResultCode.NoError)
                        {
                            this.LoadFileFolderList(downloadPath, node);
                            this.UpdateAddressCombo(downloadPath);
                            // tabControlInfo belongs to the UI thread, so the tab change is
                            // marshalled there with Invoke.
                            tabControlInfo.Invoke(new MethodInvoker(() => { tabControlInfo.SelectedTabIndex = 0; }));
                        }
                    }
                })
                { IsBackground = true }.Start();
            }
        }

        /// <summary>
        /// Same flow as DownloadFilesWithDialog, but the user picks one local folder, and every
        /// file under it is sent.
        /// </summary>
        public void DownloadFolderWithDialog(string downloadPath, DevComponents.AdvTree.Node node)
        {
            FolderBrowserDialog folderDialog = new FolderBrowserDialog();
            folderDialog.SelectedPath = save_dir_modified_path ?? save_dir_path;
            if (folderDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                new System.Threading.Thread(() =>
                {
                    System.Threading.Thread.CurrentThread.CurrentCulture = GlobalFunctions.ConvertCurrentCulture(System.Threading.Thread.CurrentThread);
                    // The folder is passed as a single entry; DownloadFileFolder expands it
                    // recursively into its files.
                    Task<Communications.ResultCode> downloadTask = this.DownloadFileFolder(downloadPath, new string[] { folderDialog.SelectedPath });
                    if (downloadTask != null)
                    {
                        downloadTask.Wait();
                        if (downloadTask.Result == Communications.ResultCode.NoError)
                        {
                            this.LoadFileFolderList(downloadPath, node);
                            this.UpdateAddressCombo(downloadPath);
                            tabControlInfo.Invoke(new MethodInvoker(() => { tabControlInfo.SelectedTabIndex = 0; }));
                        }
                    }
                })
                { IsBackground = true }.Start();
            }
        }

        /// <summary>
        /// Sends each local file or folder in downloadList to dlPath on the device and returns the
        /// last result. First it counts the files in each entry for progress. Next it lists dlPath
        /// on the device so that name clashes can be confirmed. Then it transfers the entries in
        /// order, stopping at the first failed transfer. It returns the listing error if listing
        /// fails, the last transfer result otherwise, and None if an exception is thrown.
        /// </summary>
        public Task<Communications.ResultCode> DownloadFileFolder(string dlPath, string[] downloadList)
        {
            return Task.Run(() =>
            {
                try
                {
                    // Blocks until semOperation is free, so this and other operations that use it
                    // do not overlap; the matching Release is in finally.
                    semOperation.Wait();
                    this.ShowProgressBarDialog(DataFileManagerOperation.DownloadDataFile);

                    int downloadedCount = 0;
                    int errCount = 0;
                    int totalCount = 0;
                    // fileCount[j] holds the number of files in entry j and is the unit for error
                    // counts. An entry that is neither an existing folder nor an existing file
                    // keeps 0 and adds no array to tmpFileFullPath.
                    int[] fileCount = new int[downloadList.Length];
                    List<string> failExtractionFilePath = new List<string>();
                    List<string[]> tmpFileFullPath = new List<string[]>();
                    for (int j = 0; j < downloadList.Length; j++)
                    {
                        if (Directory.Exists(downloadList[j]))
                        {
                            // Lists every file in all subfolders, so a folder with 2 files and a
                            // subfolder of 3 adds 5 to totalCount.
                            string[] allFilePath = Directory.GetFiles(downloadList[j], "*", SearchOption.AllDirectories);
                            fileCount[j] = allFilePath.Length;
                            totalCount += allFilePath.Length;
                            tmpFileFullPath.Add(allFilePath);
                        }
                        else if (File.Exists(downloadList[j]))
                        {
                            fileCount[j] = 1;
                            totalCount += 1;
                            tmpFileFullPath.Add(new string[] { downloadList[j] });
                        }
                    }
                    this.progressBar.TotalFiles = totalCount;

                    int completeCount = 0;
                    this.progressBar.UpdateDisplayText(completeCount);

                    // Gets the percentage for the current file. Each report of 100 counts one
                    // finished file. The counter still grows past totalCount, but the text is
                    // capped at the total, so with totalCount 3 a fourth 100 leaves the text at 3.
                    // completeCount is later used to work out how many files failed.
                    Action<int> progress = (percent) =>
                    {
                        progressBar.UpdateProgress(percent);

                        if (percent == 100)
                        {
                            if (++completeCount <= totalCount)
                            {
                                this.progressBar.UpdateDisplayText(completeCount);
                            }
                        }
                    };

                    Communications.FileFolderInfo[] infos = null;
                    FileFolderInfo selectedInfo = null;
                    // The selected tree node supplies the storage type only in GUI mode; in other
                    // modes selectedInfo stays null.
                    if (this.Mode == ActiveMode.GUI)
                    {
                        selectedInfo = advDirTreeView.SelectedNode.Tag as Communications.FileFolderInfo;
                    }
                    // None when nothing is selected. External memory when the selected node is
                    // external. Internal memory for any other selected node.
                    Communications.PDStorageType storageType = Communications.PDStorageType.None;
                    if (selectedInfo != null)
                    {
                        if (selectedInfo.StorageType == Communications.PDStorageType.PDExternalMem)
                        {
                            storageType = Communications.PDStorageType.PDExternalMem;
                        }
                        else
                        {
                            storageType = Communications.PDStorageType.PDInternalMem;
                        }
                    }
                    Communications.ResultCode downloadResult = Communications.ResultCode.None;
                    // Lists what already exists in dlPath so that clashing names can be confirmed
                    // below. On a PD with no selection and no Linux series, no listing is made and
                    // downloadResult stays None, which takes the communication-error branch.
                    if (GlobalObjects.MachineType != MachineType.PLC)
                    {
                        if (selectedInfo != null)
                        {
                            if (selectedInfo.StorageType == Communications.PDStorageType.PDExternalMem)
                            {
                                storageType = Communications.PDStorageType.PDExternalMem;
                            }
                            downloadResult = this.PDCommunication.GetFileList(storageType, dlPath, false, ref infos);
                        }
                        else if (selectedInfo == null && Helper.IsLinuxSeries) // Current storage is linux device
                        {
                            downloadResult = this.PDCommunication.GetFileList(Communications.PDStorageType.PDInternalMem, dlPath, false, ref infos);
                        }
                    }
                    else
                    {
                        downloadResult = this.PLCCommunication.GetFileList(dlPath, false, out infos);
                    }


                    // TransferFileError from the listing means the destination folder was not
                    // found: nothing is sent, every counted file is an error, and all paths are
                    // reported as failed.
                    if (downloadResult == Communications.ResultCode.TransferFileError)
                    {
                        this.ShowMessageBox(XMLResourceManager.Default.GetMLString("ERROR_DOWNLOAD_FILE_NOTFOUND_0", "Folder to download files is not found."), messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        errCount = totalCount;
                        for (int j = 0; j < tmpFileFullPath.Count; j++)
                        {
                            failExtractionFilePath.AddRange(tmpFileFullPath[j]);
                        }
                    }
                    else if (downloadResult != Communications.ResultCode.NoError)
                    {
                        this.ShowMessageBox(XMLResourceManager.Default.GetMLString("COMMUNICATION_ERROR_OCCURS._0", "Communication error occurs."), messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        errCount = totalCount;
                        for (int j = 0; j < tmpFileFullPath.Count; j++)
                        {
                            failExtractionFilePath.AddRange(tmpFileFullPath[j]);
                        }
                    }
                    else
                    {
                        for (int i = 0; i < downloadList.Length; i++)
                        {
                            string filename = Path.GetFileName(downloadList[i]);
                            // Case-insensitive match on the name only, so a local "Data.CSV"
                            // clashes with "data.csv" already on the device.
                            bool resultFind = Array.FindIndex(infos, f => string.Compare(f.Name, filename, true) == 0) >= 0;
                            if (resultFind)
                            {
                                // OK goes on and overwrites. Cancel skips this entry, counting all
                                // its files as errors and listing their paths as failed.
                                if (DialogResult.Cancel == this.ShowMessageBox(string.Format(XMLResourceManager.Default.GetMLString("THIS_FOLDER_ALREADY_CONTAINS_A_0"), filename), messageBoxTitile, MessageBoxButtons.OKCancel, MessageBoxIcon.Information))
                                {
                                    errCount += fileCount[i];
                                    failExtractionFilePath.AddRange(tmpFileFullPath[i]);

                                    continue;
                                }
                            }
                            if (GlobalObjects.MachineType != MachineType.PLC)
                            {
                                // Builds the device path from dlPath and a storage type: internal
                                // memory on Linux-series devices with no selection, otherwise the
                                // selected node's type.
                                string temporaryPath = string.Empty;
                                if (selectedInfo == null && Helper.IsLinuxSeries) // Current storage is linux device
                                {
                                    temporaryPath = this.GetDownloadUploadPath(dlPath, Communications.PDStorageType.PDInternalMem);
                                }
                                else
                                {
                                    temporaryPath = this.GetDownloadUploadPath(dlPath, selectedInfo.StorageType);
                                }
                                // Handed to PasswordWrapper, which calls it with a user and
                                // password. A non-empty user replaces the stored PDDataBrowseUser
                                // and PDDataBrowsePassword, so later entries in this loop reuse
                                // them. The stored values are always what is sent.
                                Func<string, string, Communications.ResultCode> actionPDDownload = (user, password) =>
                                {
                                    if (!string.IsNullOrEmpty(user))
                                    {
                                        this.PDDataBrowseUser = user;
                                        this.PDDataBrowsePassword = password;
                                    }

                                    user = this.PDDataBrowseUser;
                                    password = this.PDDataBrowsePassword;
                                    return this.PDCommunication.DownloadFile(storageType, downloadList[i], temporaryPath, user, password, progress);
                                };
                                downloadResult = PasswordWrapper(actionPDDownload, DataFileManagerOperation.PDDownloadToExternal);
                            }
                            else
                            {
                                // PLC transfers use dlPath directly and take no credentials.
                                downloadResult = this.PLCCommunication.DownloadFile(downloadList[i], dlPath, progress);
                            }

                            // The first failed entry ends the loop. Files already sent stay
                            // counted, and the rest are reported as failed.
                            if (downloadResult != Communications.ResultCode.NoError)
                            {
                                if (downloadResult == Communications.ResultCode.TransferFileError)
                                {
                                    this.ShowMessageBox(XMLResourceManager.Default.GetMLString("ERROR_DOWNLOAD_FILE_NOTFOUND_0", "Folder to download files is not found."), messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                                else if (downloadResult == Communications.ResultCode.NotAvailableOperation)
                                {
                                    this.ShowMessageBox(XMLResourceManager.Default.GetMLString("THE_SD_MEMORY_CARD_IS_WRITE_PR_0", "The External Memory Device is write protected."), messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                                else if (downloadResult == Communications.ResultCode.Unsupported)
                                {
                                    this.ShowMessageBox(XMLResourceManager.Default.GetMLString("FW_NOT_SUPPORTED_HG", "Cannot access to the Operator interface.&#xA;Downloading the system software of version 4.55 or higher is required for access."), messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                                else if (downloadResult != Communications.ResultCode.Cancel && downloadResult != Communications.ResultCode.DataOperationFileReferencedAnotherProcess)
                                {
                                    // Cancel and DataOperationFileReferencedAnotherProcess show no
                                    // message here, but they still stop the loop and count as
                                    // failures.
                                    this.ShowMessageBox(XMLResourceManager.Default.GetMLString("COMMUNICATION_ERROR_OCCURS._0", "Communication error occurs."), messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                                // Work out how many files of the failed entry were not
                                // transferred. completeCount counts every file that reached 100%,
                                // so subtracting the files of the earlier entries already
                                // downloaded leaves the count finished inside entry i. For example,
                                // with entries of 3 and 5 files and a failure in the second after
                                // completeCount reached 5, 5 - 3 = 2 finished, so 5 - 2 = 3 failed.
                                int fileCountCompletedLastFolder = completeCount - downloadedCount;
                                fileCountCompletedLastFolder = tmpFileFullPath[i].Length - fileCountCompletedLastFolder;
                                // Only a positive count copies anything. The last N paths of entry
                                // i's array are listed as failed.
                                if (fileCountCompletedLastFolder > 0)
                                {
                                    string[] filesNotCompletedInLastFolder = new string[fileCountCompletedLastFolder];
                                    Array.Copy(tmpFileFullPath[i], tmpFileFullPath[i].Length - fileCountCompletedLastFolder, filesNotCompletedInLastFolder, 0, fileCountCompletedLastFolder);
                                    failExtractionFilePath.AddRange(filesNotCompletedInLastFolder);
                                }
                                // Files that reached 100% are the downloaded count, and the rest
                                // of totalCount are errors. For example, a total of 8 with
                                // completeCount 5 gives errCount 3. This includes files of any
                                // entries skipped earlier.
                                downloadedCount = completeCount;
                                errCount = totalCount - downloadedCount;
                                // Entries after the failed one were never tried, so all their
                                // paths are reported as failed.
                                for (int j = i + 1; j < tmpFileFullPath.Count; j++)
                                {
                                    failExtractionFilePath.AddRange(tmpFileFullPath[j]);
                                }

                                break;
                            }
                            else
                            {
                                // A successful entry adds all its files, as counted before the
                                // transfer.
                                downloadedCount += fileCount[i];
                            }
                        }
                    }
                    // Reports the success count, the error count and the failed paths for this
                    // run.
                    UpdateLogWindow(DataFileManagerOperation.DownloadUserProgram, downloadedCount, errCount, failExtractionFilePath.ToArray());
                    // Stores the last destination folder as a storage root plus dlPath. The root
                    // is chosen by the selected storage type (external or internal, or internal
                    // when nothing is selected) and by whether the device is Linux series.
                    if (selectedInfo != null)
                    {
                        if (selectedInfo.StorageType == Communications.PDStorageType.PDExternalMem)
                        {
                            if (Helper.IsLinuxSeries)
                            {
                                this.UpdateFolderPathToIniFile(storagePathNameForLinuxUSB2 + dlPath);
                            }
                            else
                            {
                                this.UpdateFolderPathToIniFile(storagePathNameUSB + dlPath);
                            }
                        }
                        else
                        {
                            if (Helper.IsLinuxSeries)
                            {
                                this.UpdateFolderPathToIniFile(storagePathNameForLinuxUSB1 + dlPath);
                            }
                            else
                            {
                                this.UpdateFolderPathToIniFile(storagePathName + dlPath);
                            }
                        }
                    }
                    else
                    {
                        if (Helper.IsLinuxSeries) // Current storage is linux device
                        {
                            this.UpdateFolderPathToIniFile(storagePathNameForLinuxUSB1 + dlPath);
                        }
                        else
                        {
                            this.UpdateFolderPathToIniFile(storagePathName + dlPath);
                        }
                    }
                    return downloadResult;
                }
                catch (Exception ex)
                {
                    // Exceptions are logged and None is returned, which callers treat as not
                    // NoError, so they skip the refresh.
                    ErrorLogHandler.Instance.AddErrorLog(new CommonClasses.DataClasses.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
                    return Communications.ResultCode.None;
                }
                finally
                {
                    // Runs on every exit path, including after an exception, so the progress
                    // dialog closes and semOperation is released.
                    this.CloseProgressBarDialog();
                    semOperation.Release();
                }
            });
        }

        /// <summary>
        /// Runs on a pool task that is not awaited. The caller gets no result, and errors reach the
        /// user only as message boxes or the error log. The common CA certificate is sent as given.
        /// The other option types are first converted to DER under fixed names in an
        /// application-data subfolder, sent, and then the converted copy is deleted.
        /// </summary>
        private void DownloadMqttSettingFile(PLCMQTTorServerFunctionCmdOptType mqttCmdOptType, string downloadFilePathName)
        {
            Task.Run(() =>
            {
                try
                {
                    string convertedFilePath;
                    Globals.TLSCryptographyHelper.EnumDERConvertErrorType retDER = Globals.TLSCryptographyHelper.EnumDERConvertErrorType.NoError;
                    // Local folder for the converted files; each option type overwrites its own
                    // fixed file name.
                    string downloadFileRootPath = Environment.GetFolderPath(
                        Environment.SpecialFolder.ApplicationData) + "/Talvinia/DataFileManager/";
                    int nKeyBitSize = 0;

                    switch (mqttCmdOptType)
                    {
                        case PLCMQTTorServerFunctionCmdOptType.PLCMQTTorServerFuncCmdOpt_CommonCACertificate:
                            convertedFilePath = downloadFilePathName;
                            break;
                        case PLCMQTTorServerFunctionCmdOptType.PLCMQTTorServerFunc_ClientCACertificate:
                            retDER = Globals.TLSCryptographyHelper.TLSCryptographyHelper.ConvertToDERForCertificateFile(
                                downloadFilePathName, convertedFilePath = downloadFileRootPath + "mqtt_root_certificate.der");
                            break;
                        case PLCMQTTorServerFunctionCmdOptType.PLCMQTTorServerFunc_ClientSignedCertificate:
                            retDER = Globals.TLSCryptographyHelper.TLSCryptographyHelper.ConvertToDERForCertificateFile(
                                downloadFilePathName, convertedFilePath = downloadFileRootPath + "mqtt_client_certificate.der");
                            break;
                        case PLCMQTTorServerFunctionCmdOptType.PLCMQTTorServerFunc_ClientPrivateKey:
                            convertedFilePath = downloadFileRootPath + "mqtt_private_key.der";
                            // Passed both to the private-key converter and to the error message
                            // builder below; the server key case uses 2048.
                            nKeyBitSize = 3072;
                            retDER = Globals.TLSCryptographyHelper.TLSCryptographyHelper.ConvertToDERForPrivateKeyFile(
                                downloadFilePathName, convertedFilePath, nKeyBitSize);
                            break;
                        case PLCMQTTorServerFunctionCmdOptType.PLCMQTTorServerFunc_ServerSignedCertificate:
                            retDER = Globals.TLSCryptographyHelper.TLSCryptographyHelper.ConvertToDERForCertificateFile(
                                downloadFilePathName, convertedFilePath = downloadFileRootPath + "server_certificate.der");
                            break;
                        case PLCMQTTorServerFunctionCmdOptType.PLCMQTTorServerFunc_ServerPrivateKey:
                            convertedFilePath = downloadFileRootPath + "server_private_key.der";
                            nKeyBitSize = 2048;
                            retDER = Globals.TLSCryptographyHelper.TLSCryptographyHelper.ConvertToDERForPrivateKeyFile(
                                downloadFilePathName, convertedFilePath, nKeyBitSize);
                            break;
                        // Any other option type does nothing.
                        default:
                            return;
                    }

                    // A failed conversion shows its message and stops before anything is sent.
                    if (retDER != Globals.TLSCryptographyHelper.EnumDERConvertErrorType.NoError)
                    {
                        this.ShowMessageBox(DataFileManager.GetErrorMesagerFromEnumMQTTDERErrType(retDER, nKeyBitSize),
                            messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    string selectedPath;
                    // The common CA certificate goes to the data folder itself, and the other
                    // files to its TLS subfolder. PLC paths use backslashes, and other devices use
                    // forward slashes under FTPUtility.Instance.ExternalFolderPath.
                    if (mqttCmdOptType == PLCMQTTorServerFunctionCmdOptType.PLCMQTTorServerFuncCmdOpt_CommonCACertificate)
                    {
                        if (GlobalObjects.MachineType == MachineType.PLC)
                        {
                            selectedPath = @"\FCDATA01";
                        }
                        else
                        {
                            selectedPath = @"/" + FTPUtility.Instance.ExternalFolderPath;
                        }
                    }
                    else
                    {
                        if (GlobalObjects.MachineType == MachineType.PLC)
                        {
                            selectedPath = @"\FCDATA01\TLS";
                        }
                        else
                        {
                            selectedPath = @"/" + FTPUtility.Instance.ExternalFolderPath + @"/TLS";
                        }
                    }
                    Communications.ResultCode result;
                    FileFolderInfo[] infos = null;
                    if (GlobalObjects.MachineType == MachineType.PLC)
                    {
                        // A listing that fails with TransferFileError is treated as a missing
                        // folder, and each level is created in turn. For "\FCDATA01\TLS" the split
                        // gives "", "FCDATA01" and "TLS", so MakeFolder gets "\FCDATA01" and then
                        // "\FCDATA01\TLS".
                        result = PLCCommunication.GetFileList(selectedPath, false, out infos);
                        if (result == Communications.ResultCode.TransferFileError)
                        {
                            string temPath = @"";
                            string[] splitPath = selectedPath.Split(new char[] { '\\' });

                            foreach (string folder in splitPath)
                            {
                                if (!String.IsNullOrEmpty(folder))
                                {
                                    temPath += (@"\" + folder);
                                    PLCCommunication.MakeFolder(temPath);
                                }
                            }
                        }
                    }
                    else
                    {
                        // Drops as many leading characters as "/exmem/A" has. The listing and the
                        // later download use the shortened path, while MakeFolder gets the full
                        // one.
                        string convertedSelectedPath = selectedPath.Remove(0, "/exmem/A".Length);
                        result = PDCommunication.GetFileList(PDStorageType.PDInternalMem, convertedSelectedPath, false, ref infos);
                        if (result == Communications.ResultCode.TransferFileError)
                        {
                            PDCommunication.MakeFolder(PDStorageType.PDInternalMem, selectedPath,
                                                       this.PDDataBrowseUser, this.PDDataBrowsePassword);
                        }
                        selectedPath = convertedSelectedPath;
                    }
                    // Waits for the transfer, so the converted file is not deleted while it is
                    // still being sent.
                    this.DownloadFileFolder(selectedPath, new string[] { convertedFilePath }).Wait();

                    if (mqttCmdOptType != PLCMQTTorServerFunctionCmdOptType.PLCMQTTorServerFuncCmdOpt_CommonCACertificate)
                    {
                        // Only converted copies are deleted; the common CA certificate is the
                        // user's own file and is left in place.
                        File.Delete(convertedFilePath);
                    }
                }
                catch (Exception exc)
                {
                    ErrorLogHandler.Instance.AddErrorLog(new CommonClasses.DataClasses.ErrorLogHandler.ErrorLog(exc.Message, exc.StackTrace, ErrorType.Exception));
                }
            });
        }

        /// <summary>
        /// Deletes each entry of deleteList on the device and returns the last result. First it
        /// lists every folder recursively to count its files and collect their paths for reporting.
        /// Then it deletes the entries in order. A communication error stops the run, while other
        /// failures count against that entry and the loop continues. It returns None if an
        /// exception is thrown.
        /// </summary>
        public Task<Communications.ResultCode> DeleteFileFolder(Communications.FileFolderInfo[] deleteList)
        {
            return Task.Run(() =>
            {
                try
                {
                    System.Threading.Thread.CurrentThread.CurrentCulture = GlobalFunctions.ConvertCurrentCulture(System.Threading.Thread.CurrentThread);
                    // Same pairing as in DownloadFileFolder: Release happens in finally.
                    semOperation.Wait();
                    this.ShowProgressBarDialog(DataFileManagerOperation.DeleteDataFile);

                    int errCount = 0;
                    int deletedCount = 0;
                    int totalCountOfDeletedFiles = 0;
                    int[] eachDeleteFileCount = new int[deleteList.Length];
                    List<string> failDeletedFilePath = new List<string>();
                    List<string[]> tmpFileFullPath = new List<string[]>();
                    Communications.ResultCode loopResult = Communications.ResultCode.None;
                    for (int i = 0; i < deleteList.Length; i++)
                    {
                        if (deleteList[i].Type == FileFolderType.Folder)
                        {
                            Communications.FileFolderInfo[] result = null;
                            // On a PD, the storage type comes from the selected tree node. If that
                            // node's tag is not a FileFolderInfo, no listing is made and
                            // loopResult keeps its earlier value, None for the first entry.
                            if (GlobalObjects.MachineType == MachineType.PD)
                            {
                                Communications.FileFolderInfo fileInfo = advDirTreeView.SelectedNode.Tag as Communications.FileFolderInfo;
                                if (fileInfo != null)
                                {
                                    // Passing true lists the folder recursively, so CountFile and
                                    // GetFilePath below can see every nested file.
                                    loopResult = this.PDCommunication.GetFileList(fileInfo.StorageType,
                                                                                  deleteList[i].FolderPath + deleteList[i].Name,
                                                                                  true, ref result);
                                }
                            }
                            else
                            {
                                loopResult = this.PLCCommunication.GetFileList(deleteList[i].FolderPath + deleteList[i].Name, true, out result);
                            }

                            // A listing failure ends the run before anything is deleted. errCount
                            // is set to the number of entries, not files, and all entries are
                            // reported as failed. That makes errCount equal deleteList.Length,
                            // which skips the delete phase below.
                            if (loopResult == Communications.ResultCode.TransferFileError)
                            {
                                this.ShowMessageBox(XMLResourceManager.Default.GetMLString("ERROR_DELETE_FILE_NOTFOUND_0", "Folder or file which is deleted from Target Device is not found."), messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                errCount = deleteList.Length;
                                failDeletedFilePath.AddRange(GetFilePath(deleteList, true));

                                break;
                            }
                            else if (loopResult != Communications.ResultCode.NoError)
                            {
                                this.ShowMessageBox(XMLResourceManager.Default.GetMLString("COMMUNICATION_ERROR_OCCURS._0", "Communication error occurs."), messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Error);

                                errCount = deleteList.Length;
                                failDeletedFilePath.AddRange(GetFilePath(deleteList, true));
                                break;
                            }
                            else
                            {
                                // The folder's file count is stored per entry and added to the
                                // total. Its file paths are kept for the failure report.
                                totalCountOfDeletedFiles += eachDeleteFileCount[i] = CountFile(result);
                                tmpFileFullPath.Add(GetFilePath(result, true));
                            }
                        }
                        else
                        {
                            totalCountOfDeletedFiles += eachDeleteFileCount[i] = 1;
                            tmpFileFullPath.Add(new string[] { deleteList[i].FolderPath + deleteList[i].Name });
                        }
                    }

                    // Skips deletion after a listing failure. It is also skipped for an empty
                    // deleteList, since 0 equals 0; the run then returns None.
                    if (errCount != deleteList.Length)
                    {
                        this.progressBar.TotalFiles = totalCountOfDeletedFiles;

                        int completeCount = 0;
                        this.progressBar.UpdateDisplayText(completeCount);
                        this.progressBar.UpdateProgress(0);

                        // Each call counts one more file, capped at the total. progressMax avoids
                        // dividing by zero when the total is 0. For example, with 4 files the
                        // third call shows 3 * 100 / 4 = 75%.
                        Action progress = () =>
                        {
                            int progressMax = (totalCountOfDeletedFiles == 0 ? 1 : totalCountOfDeletedFiles);
                            if (completeCount < totalCountOfDeletedFiles)
                            {
                                completeCount++;
                            }

                            this.progressBar.UpdateDisplayText(completeCount);
                            this.progressBar.UpdateProgress(completeCount * 100 / progressMax);

                        };

                        for (int i = 0; i < deleteList.Length; i++)
                        {
                            if (GlobalObjects.MachineType == MachineType.PD)
                            {
                                // Each entry uses its own storage type to build the device path,
                                // not the selected node's.
                                string deletePath = this.GetDownloadUploadPath(deleteList[i].FolderPath, deleteList[i].StorageType);
                                // Same credential handling as the download lambda: a non-empty
                                // user replaces the stored credentials, and the stored values are
                                // always sent.
                                Func<string, string, Communications.ResultCode> actionPDDelete = (user, password) =>
                                {
                                    if (!string.IsNullOrEmpty(user))
                                    {
                                        this.PDDataBrowseUser = user;
                                        this.PDDataBrowsePassword = password;
                                    }

                                    user = this.PDDataBrowseUser;
                                    password = this.PDDataBrowsePassword;
                                    return this.PDCommunication.DeleteFile(deleteList[i].StorageType, deleteList[i].Type, deletePath + deleteList[i].Name, user, password, progress);
                                };
                                loopResult = PasswordWrapper(actionPDDelete, DataFileManagerOperation.PDDeleteFromExternal);
                            }
                            else
                            {
                                loopResult = this.PLCCommunication.DeleteFile(deleteList[i].Type, deleteList[i].FolderPath + deleteList[i].Name, progress);
                            }

                            // A communication error ends the run. The files of entries not yet
                            // deleted become errors, so a total of 10 with 4 deleted gives 6.
                            // Entries from i onward are listed as failed.
                            if (loopResult == Communications.ResultCode.CommunicationError)
                            {
                                this.ShowMessageBox(XMLResourceManager.Default.GetMLString("COMMUNICATION_ERROR_OCCURS._0", "Communication error occurs."), messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                errCount = totalCountOfDeletedFiles - deletedCount;
                                for (int j = i; j < tmpFileFullPath.Count; j++)
                                {
                                    failDeletedFilePath.AddRange(tmpFileFullPath[j]);
                                }

                                break;
                            }
                            else if (loopResult == Communications.ResultCode.Unsupported)
                            {
                                // Unsupported shows its message but adds nothing to errCount or
                                // the failed list, and the loop goes on.
                                this.ShowMessageBox(XMLResourceManager.Default.GetMLString("FW_NOT_SUPPORTED_HG", "Cannot access to the Operator interface.&#xA;Downloading the system software of version 4.55 or higher is required for access."), messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            else if (loopResult != Communications.ResultCode.NoError)
                            {
                                // Any other failure counts all this entry's files as errors, lists
                                // its paths and moves on. Write protection also shows a message.
                                if (loopResult == Communications.ResultCode.NotAvailableOperation)
                                {
                                    this.ShowMessageBox(XMLResourceManager.Default.GetMLString("THE_SD_MEMORY_CARD_IS_WRITE_PR_0", "The External Memory Device is write protected."), messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                                errCount += eachDeleteFileCount[i];

                                failDeletedFilePath.AddRange(tmpFileFullPath[i]);
                            }
                            else
                            {
                                deletedCount += eachDeleteFileCount[i];
                            }
                        }
                    }
                    UpdateLogWindow(DataFileManagerOperation.DeleteDataFile, deletedCount, errCount, failDeletedFilePath.ToArray());
                    // Only the last step's result is returned, so an earlier per-entry failure
                    // followed by a success returns NoError.
                    return loopResult;
                }
                catch (Exception ex)
                {
                    ErrorLogHandler.Instance.AddErrorLog(new CommonClasses.DataClasses.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
                    // Same as DownloadFileFolder: exceptions are logged and None is returned.
                    return Communications.ResultCode.None;
                }
                finally
                {
                    this.CloseProgressBarDialog();
                    semOperation.Release();
                }
            });
        }
    }
}
