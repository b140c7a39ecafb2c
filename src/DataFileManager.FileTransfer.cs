/*
 * Moves files and folders between the PC and the target device's storage for the main form. Here
 * "upload" copies device items into a local folder, and "download" sends local files or folders to
 * the device. Button and menu handlers pick items from the two tree views, ask for a local path
 * through a dialog, and start a background task. Each transfer task shown here takes semOperation
 * first, releases it in finally, and drives the shared progressBar, the log window and the ini
 * path. Dragging device items out to Explorer uses an empty marker .tmp file that drive watchers
 * spot where it lands. Dropping local files onto the file tree validates names on Linux-series
 * devices and sends them with DownloadFileFolder.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

using DevComponents.AdvTree;

using DataFileManager.CommonClasses.DataClasses.ErrorLogHandler;
using DataFileManager.Globals.Enums;
using DataFileManager.Globals.Functions;
using Communications;
using DataFileManager.Globals.Objects;
using DataFileManager.GUI;


using Microsoft.VisualBasic.FileIO;
using DataFileManager.Globals.ResourceManagement;
using System.Management;
using SortOrder = System.Windows.Forms.SortOrder;
using System.IO.Ports;

namespace DataFileManager
{
    public partial class DataFileManager : Form
    {
        #region Functions

        /// <summary>
        /// Creates, or truncates to zero length, the empty marker file that stands for the dragged
        /// items. Failures are logged and not rethrown, so the drag still starts even when the file
        /// could not be made.
        /// </summary>
        internal static void CreateDragTempFile(string tempFileName)
        {
            FileStream ms = null;
            try
            {
                // FileMode.Create overwrites a leftover marker of the same name from an earlier
                // drag instead of failing.
                ms = new FileStream(tempFileName, FileMode.Create);
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
            finally
            {
                // The stream exists only if the constructor succeeded. Closing it here releases
                // the handle, so the shell can move the file once the drag ends.
                if (ms != null)
                {
                    ms.Flush();
                    ms.Close();
                    ms.Dispose();
                }
            }
        }

        /// <summary>
        /// Starts a drag of the selected device items out of the file tree. The items go into
        /// dragFileFolder, and a marker file named after the first item is offered to the shell as
        /// the drop data. The real copy happens later in CreatedFileWatcher, when the marker shows
        /// up in the target folder.
        /// </summary>
        private void advFilesTreeView_NodeDragStart(object sender, EventArgs e)
        {
            // With no selection there is nothing to drag, and dragFileFolder and the marker state
            // are left as they are.
            if (advFilesTreeView.SelectedNode == null) return;

            dragFileFolder.Clear();
            foreach (Node node in advFilesTreeView.SelectedNodes)
            {
                FileFolderInfo ffi = node.Tag as FileFolderInfo;
                if (ffi != null)
                {
                    // Only the first node that carries a FileFolderInfo names the marker file.
                    // Later nodes are only added to the list. dragItem being non-null also tells
                    // DragOver and CreatedFileWatcher that an outgoing drag is under way.
                    if (dragItem == null)
                    {
                        // For a first item named RECIPE, this gives the temp folder path followed
                        // by DRAGDROP_PREFIX, RECIPE and .tmp. The *.tmp watcher filter matches
                        // that name.
                        tempFileName = string.Format("{0}{1}{2}.tmp", Path.GetTempPath(), DRAGDROP_PREFIX, ffi.Name);
                        dragItem = ffi.Name;
                    }
                    dragFileFolder.Add(ffi);
                }
            }
            try
            {
                // The marker must exist before DoDragDrop, because the shell moves this file to
                // the place where it is dropped.
                CreateDragTempFile(tempFileName);
                DataObject data = new DataObject(DataFormats.FileDrop, new string[] { tempFileName });
                // DoDragDrop blocks until the drag ends. With the Move effect, Explorer moves the
                // marker into the drop folder, and that creation event is what the drive watchers
                // catch.
                this.DoDragDrop(data, DragDropEffects.Move);
                // Runs once the drag has finished, whether or not it was dropped anywhere, so the
                // marker and watchers never outlive one drag.
                ClearDragData();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }
        /// <summary>
        /// Resets the outgoing-drag state: it removes the marker if it is still in the temp folder,
        /// forgets dragItem and tempFileName, and disposes every drive watcher. If the delete
        /// throws, the resets after it are skipped and only a log entry is written.
        /// </summary>
        private void ClearDragData()
        {
            try
            {
                // After a successful Move drop the marker is no longer here, so the existence
                // check keeps File.Delete from being called on a missing file.
                if (File.Exists(tempFileName))
                {
                    File.Delete(tempFileName);
                }
                dragItem = null;
                tempFileName = string.Empty;
                // The watchers are useful only during a drag, and leaving them active would keep
                // reporting every matching .tmp file created on any drive.
                ClearFileWatchers();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// Builds one FileSystemWatcher for each existing logical drive. Each one looks for the
        /// marker pattern in all subfolders and reports new files to CreatedFileWatcher. The set is
        /// built only while watchers is null, so repeated calls during one drag reuse the same
        /// watchers.
        /// </summary>
        private void CreatedDirectoryWatcher(object sender, FileSystemEventArgs e)
        {
            try
            {
                if (watchers == null)
                {
                    int watch_index = 0;
                    Hashtable fileWatchers = new Hashtable();

                    FileSystemWatcher fsw;
                    // GetLogicalDrives can list drives with no medium, such as an empty card
                    // reader. Directory.Exists filters those out, because FileSystemWatcher.Path
                    // would reject them.
                    string[] logical_drives = Directory.GetLogicalDrives();
                    foreach (string drive in logical_drives)
                    {
                        if (Directory.Exists(drive))
                        {
                            fsw = new FileSystemWatcher();
                            // Only file-name changes of prefixed .tmp files are watched, which
                            // keeps unrelated temp files from triggering an upload.
                            fsw.Filter = string.Format("{0}*.tmp", DRAGDROP_PREFIX);
                            fsw.NotifyFilter = NotifyFilters.FileName;
                            fsw.Created += new FileSystemEventHandler(CreatedFileWatcher);
                            // Subfolders are included because the user can drop anywhere on the
                            // drive, not just at its root.
                            fsw.IncludeSubdirectories = true;
                            fsw.Path = drive;
                            fsw.EnableRaisingEvents = true;
                            // Keys run file_watcher0, file_watcher1 and so on with no gaps,
                            // because the index only increases when a watcher is added.
                            // ClearFileWatchers rebuilds the keys from 0 to Count-1 and depends on
                            // this.
                            fileWatchers.Add("file_watcher" + watch_index.ToString(), fsw);
                            watch_index++;
                        }
                    }
                    // The local table is published only after all drives are set up. If a drive
                    // throws part way, watchers stays null, and the watchers created so far are
                    // not stored.
                    watchers = fileWatchers;
                    fileWatchers = null;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// Runs on a watcher thread when a marker file appears somewhere. It takes that folder as
        /// the drop target, deletes the marker, and copies the dragged items there through the temp
        /// folder. It acts only while dragItem is set, which means between NodeDragStart and
        /// ClearDragData.
        /// </summary>
        private void CreatedFileWatcher(object sender, FileSystemEventArgs e)
        {
            string targetFileName = e.FullPath;
            try
            {
                // Events that arrive after the drag has been cleared, or that have an empty path,
                // are ignored.
                if (targetFileName.Trim() != string.Empty && dragItem != null)
                {
                    // The drop folder is everything before the last backslash. For example,
                    // D:\work\<marker>.tmp gives D:\work. FullPath uses backslashes on Windows, so
                    // this split relies on that form.
                    string dropPath = targetFileName.Substring(0, targetFileName.LastIndexOf('\\'));
                    // The marker is removed at once so that only the real items end up in the
                    // user's folder.
                    if (File.Exists(targetFileName))
                    {
                        File.Delete(targetFileName);
                    }

                    // The copy runs on a separate task so that the watcher thread is not held
                    // during the device transfer.
                    Task.Factory.StartNew(() =>
                    {
                        System.Threading.Thread.CurrentThread.CurrentCulture = GlobalFunctions.ConvertCurrentCulture(System.Threading.Thread.CurrentThread);
                        if (CanReadWriteSDCard())
                        {
                            // The items are first uploaded into the temp folder. That skips the
                            // overwrite prompt, which only runs when the save path is not the temp
                            // path. Wait blocks until the upload task ends, so the temp copies
                            // exist before the loop below. Items whose upload failed are simply
                            // not found there.
                            UploadFileFolder(Path.GetTempPath(), dragFileFolder.ToArray(), dropPath).Wait();
                            foreach (FileFolderInfo ffi in dragFileFolder)
                            {
                                // System data files are single files, and every other item type is
                                // handled as a folder tree.
                                if (ffi.Type == FileFolderType.SystemDataFile)
                                {

                                    if (File.Exists(Path.GetTempPath() + ffi.Name))
                                    {
                                        // The copy overwrites a file of the same name in the drop
                                        // folder without asking. The temp copy is then deleted so
                                        // a later drag starts clean.
                                        File.Copy(Path.GetTempPath() + ffi.Name, dropPath + "/" + ffi.Name, true);
                                        File.Delete(Path.GetTempPath() + ffi.Name);
                                    }
                                }
                                else
                                {
                                    try
                                    {
                                        // VB FileSystem.CopyDirectory with overwrite true merges
                                        // the tree into the destination and replaces files that
                                        // already exist there.
                                        if (Directory.Exists(Path.GetTempPath() + ffi.Name))
                                        {
                                            if (!Directory.Exists(dropPath))
                                            {
                                                Directory.CreateDirectory(dropPath + "/" + ffi.Name);
                                            }
                                            FileSystem.CopyDirectory(Path.GetTempPath() + ffi.Name, dropPath + "/" + ffi.Name, true);
                                        }
                                    }
                                    finally
                                    {
                                        // The temp tree is deleted even when the copy throws, so a
                                        // failed drop does not leave the folder behind for the
                                        // next drag.
                                        if (Directory.Exists(Path.GetTempPath() + ffi.Name))
                                        {
                                            FileSystem.DeleteDirectory(Path.GetTempPath() + ffi.Name, DeleteDirectoryOption.DeleteAllContents);
                                        }
                                    }
                                }
                            }
                        }
                        // dragFileFolder is shared with NodeDragStart, which clears and refills it
                        // at the next drag. It is emptied here once this drop has used it.
                        dragFileFolder.Clear();
                    });
                }
                // dragItem is cleared at once, outside the task, so that a second matching .tmp
                // event during the copy does not start another upload.
                dragItem = null;
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// Disposes each watcher by rebuilding its file_watcherN key, then drops the table so the
        /// next CreatedDirectoryWatcher call builds a fresh set. A null or empty table is left
        /// alone.
        /// </summary>
        public static void ClearFileWatchers()
        {
            try
            {
                if (watchers != null && watchers.Count > 0)
                {
                    // Keys are looked up as file_watcher0 to file_watcher(Count-1), which matches
                    // the gap-free numbering used when they were added.
                    for (int i = 0; i < watchers.Count; i++)
                    {
                        ((FileSystemWatcher)watchers["file_watcher" + i.ToString()]).Dispose();
                    }
                    watchers.Clear();
                    // Setting the table to null is what lets CreatedDirectoryWatcher create new
                    // watchers for the next drag.
                    watchers = null;
                }
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// Uploads every child item of the selected storage node. It expects a selected node, and
        /// it does nothing when the tag is not a FileFolderInfo or has no FileList.
        /// </summary>
        private void toolStripMenuItemStrageNodeFolderUL_Click(object sender, EventArgs e)
        {
            FileFolderInfo target = advDirTreeView.SelectedNode.Tag as FileFolderInfo;
            if (target != null && target.FileList != null)
            {
                UploadFileFolder(target.FileList);
            }
        }

        /// <summary>
        /// Uploads the selected folder node as one item, so the device copies the whole folder.
        /// </summary>
        private void toolStripMenuItemFolderNodeFolderUL_Click(object sender, EventArgs e)
        {
            FileFolderInfo target = advDirTreeView.SelectedNode.Tag as FileFolderInfo;
            if (target != null)
            {
                UploadFileFolder(new FileFolderInfo[] { target });
            }
        }

        /// <summary>
        /// The upload button prefers the items selected in the file tree. Only when none are
        /// selected does it fall back to the node in the directory tree.
        /// </summary>
        private void btnPLCFileupload_Click(object sender, EventArgs e)
        {
            if (advFilesTreeView.SelectedNodes.Count > 0)
            {
                UploadSelectedFileFolder();
            }
            else if (advDirTreeView.SelectedNode != null)
            {
                FileFolderInfo target = advDirTreeView.SelectedNode.Tag as FileFolderInfo;
                if (target != null)
                {
                    // A node with an empty FolderPath or the name "/" is the storage root, so its
                    // children are uploaded one by one instead of the root itself.
                    if (target.FolderPath == "" || target.Name == "/")
                    {
                        UploadFileFolder(target.FileList);
                    }
                    else
                    {
                        UploadFileFolder(new FileFolderInfo[] { target });
                    }
                }
            }
        }

        private void uploadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            UploadSelectedFileFolder();
        }

        /// <summary>
        /// Collects the FileFolderInfo tags of all selected file-tree nodes. Nodes with other tags
        /// are skipped, and nothing happens when none qualify.
        /// </summary>
        private void UploadSelectedFileFolder()
        {
            List<FileFolderInfo> uploadList = new List<FileFolderInfo>();
            foreach (Node target in advFilesTreeView.SelectedNodes)
            {
                FileFolderInfo fileFolder = target.Tag as FileFolderInfo;
                if (fileFolder != null)
                {
                    uploadList.Add(fileFolder);
                }
            }

            if (uploadList.Count > 0)
            {
                UploadFileFolder(uploadList.ToArray());
            }
        }

        /// <summary>
        /// Checks that the card can be accessed, asks for a local target folder, and starts the
        /// upload. The returned task is not awaited, so the handler returns while the transfer
        /// runs.
        /// </summary>
        private void UploadFileFolder(FileFolderInfo[] filefolder)
        {
            if (CanReadWriteSDCard())
            {
                FolderBrowserDialog fd = new FolderBrowserDialog();
                if (fd.ShowDialog() == DialogResult.OK)
                {
                    UploadFileFolder(fd.SelectedPath, filefolder);
                }
            }
        }
        /// <summary>
        /// Uploads each item in uploadList from the device into savePath on a worker thread, with a
        /// progress dialog and a summary in the log window. A PD machine goes through
        /// PDCommunication with browse credentials, and every other machine uses PLCCommunication.
        /// movePath is set only by the drag-out path and changes only how an ItemExist result is
        /// handled.
        /// </summary>
        private Task UploadFileFolder(string savePath, FileFolderInfo[] uploadList, string movePath = "")
        {
            return Task.Factory.StartNew(() =>
            {
                try
                {
                    System.Threading.Thread.CurrentThread.CurrentCulture = GlobalFunctions.ConvertCurrentCulture(System.Threading.Thread.CurrentThread);

                    // Taken before any UI or transfer work and released in finally. It keeps this
                    // upload from overlapping other operations that share progressBar and the
                    // device link.
                    semOperation.Wait();

                    ShowProgressBarDialog(DataFileManagerOperation.UploadDataFile);
                    int suceeded_count = 0, failure_count = 0, total_count = 0;
                    List<string> failedFile = new List<string>();

                    if (this.Mode == ActiveMode.GUI)
                    {
                        StorageObject storage_obj = advDirTreeView.SelectedNode.Tag as StorageObject;
                    }

                    // Sets the dialog's total and the local total at once. For 3 items, both
                    // become 3.
                    total_count += progressBar.TotalFiles = uploadList.Length;
                    int completeCount = 0;
                    progressBar.UpdateDisplayText(completeCount);
                    // The callback is shared by all items. Each report of 100 percent counts one
                    // item as complete. For 3 items, the display shows 1, 2 and 3, and any extra
                    // 100 percent report beyond the total no longer changes the text.
                    Action<int> progressAction = (percent) =>
                    {
                        progressBar.UpdateProgress(percent);
                        if (percent == 100)
                        {
                            // The <= guard keeps the shown count from passing the total when an
                            // item reports 100 percent more than once.
                            if (++completeCount <= total_count)
                            {
                                progressBar.UpdateDisplayText(completeCount);
                            }
                        }
                    };

                    foreach (FileFolderInfo ffi in uploadList)
                    {
                        //同一の SFDF ファイルを上げ直すとき上書きか聞く
                        if (savePath != Path.GetTempPath() && //ダンドラではない
                            ffi.Type == FileFolderType.SystemDataFile && //SFDFファイル
                            File.Exists(savePath + "/" + ffi.Name)) //フォルダに同じファイル名が存在する
                        {
                            // Declining the overwrite counts the item as both complete and failed,
                            // and it is the only case that adds a name to failedFile. The item is
                            // then skipped.
                            if (DialogResult.Cancel == ShowMessageBox(string.Format(XMLResourceManager.Default.GetMLString("THIS_FOLDER_ALREADY_CONTAINS_A_0"), ffi.Name), messageBoxTitile, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk))
                            {
                                completeCount++;
                                progressBar.UpdateDisplayText(completeCount);
                                failure_count++;
                                failedFile.Add(ffi.FolderPath + ffi.Name);
                                continue;
                            }
                        }

                        ResultCode res = ResultCode.NoError;

                        // A panel item is read from its medium (Linux series: under /exmem/A or B)
                        // with the user and password of the browsing.
                        if (GlobalObjects.MachineType == MachineType.PD)
                        {
                            // PasswordWrapper supplies credentials for the PD transfer. A
                            // non-empty user replaces the stored browse user and password, so
                            // later items in this loop and later operations reuse them.
                            res = PasswordWrapper((user, password) =>
                            {
                                if (!string.IsNullOrEmpty(user))
                                {
                                    this.PDDataBrowseUser = user;
                                    this.PDDataBrowsePassword = password;
                                }
                                // The path passed on is the folder path with the medium prefix
                                // from GetDownloadUploadPath, plus the item name.
                                return PDCommunication.UploadFile(ffi.StorageType, GetDownloadUploadPath(ffi.FolderPath, ffi.StorageType) + ffi.Name, savePath, this.PDDataBrowseUser, this.PDDataBrowsePassword, progressAction);
                            }, DataFileManagerOperation.PDUploadFromExternal);
                        }
                        else
                        {
                            // Non-PD machines use the item's own FolderPath and Name unchanged,
                            // without the medium prefix.
                            res = PLCCommunication.UploadFile(ffi.Type, ffi.FolderPath + ffi.Name, savePath, progressAction);
                        }

                        if (res == ResultCode.NoError)
                        {
                            suceeded_count++;
                        }
                        else
                        {
                            // Each error code shows its own message. The loop then continues with
                            // the next item instead of stopping the batch.
                            if (res == ResultCode.NoSuchFile)
                            {
                                ShowMessageBox(XMLResourceManager.Default.GetMLString("ERROR_UPLOAD_FILE_NOTFOUND_0", "Folder or file which is upload from Target Device is not found."), messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            else if (res == ResultCode.PLCError)
                            {
                                ShowMessageBox(XMLResourceManager.Default.GetMLString("COMMUNICATION_ERROR_OCCURS._0", "Communication error occurs."), messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            else if (res == ResultCode.NotSocketConnected)
                            {
                                ShowMessageBox(XMLResourceManager.Default.GetMLString("WTP_NOT_CONNECTED_TO_SERVER_29", "To transfer files to the Target Device, the Communication Settings Utility must be used to register a server for the PLC."), messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            else if (res == ResultCode.OS_Version_Not_Supported)
                            {
                                ShowMessageBox(XMLResourceManager.Default.GetMLString("FW_NOT_SUPPORTED_HG", "Cannot access to the Operator interface.&#xA;Downloading the system software of version 4.55 or higher is required for access."), messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            else if (res == ResultCode.ItemExist)
                            {
                                // In drag-out mode, an ItemExist result triggers a
                                // DownloadFolderOrFile call for the item name in the temp folder.
                                // No message is shown, and the item is still counted as failed
                                // below.
                                if (movePath != "")
                                {
                                    PLCCommunication.DownloadFolderOrFile(ffi.Type, Path.GetTempPath(), ffi.Name);
                                }
                            }
                            else
                            {
                                ShowMessageBox(XMLResourceManager.Default.GetMLString("COMMUNICATION_ERROR_OCCURS._0", "Communication error occurs."), messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            // Failed items advance completeCount directly, because the progress
                            // callback never reached 100 percent for them.
                            completeCount++;
                            failure_count++;
                        }
                    }

                    // Reports the totals once, after all items, rather than one entry per item.
                    UpdateLogWindow(DataFileManagerOperation.UploadDataFile, suceeded_count, failure_count, failedFile.ToArray());
                    // Records the first item's folder as the last-used path. Callers pass at least
                    // one item; with an empty array, the index throws and the catch only logs it.
                    UpdateFolderPathToIniFile(this.storagePathName + uploadList[0].FolderPath);
                }
                catch (Exception ex)
                {
                    ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
                }
                finally
                {
                    // Runs on success, on error and on an early exit, so the dialog closes and the
                    // semaphore is released in every case.
                    CloseProgressBarDialog();
                    semOperation.Release();
                }
            });
        }

        /// <summary>
        /// Single-file form of the upload, used for a system data file named on the command line.
        /// It follows the same semaphore, progress and log steps as the list version, but transfers
        /// at most one file. On a PD machine no transfer is attempted.
        /// </summary>
        private Task UploadFileFolderSFDF(FileFolderInfo sourcePathSFDF, string savePath)
        {
            return Task.Factory.StartNew(() =>
            {
                try
                {
                    System.Threading.Thread.CurrentThread.CurrentCulture = GlobalFunctions.ConvertCurrentCulture(System.Threading.Thread.CurrentThread);

                    semOperation.Wait();

                    ShowProgressBarDialog(DataFileManagerOperation.UploadDataFile);
                    int suceeded_count = 0, failure_count = 0, total_count = 0;
                    List<string> failedFile = new List<string>();

                    if (this.Mode == ActiveMode.GUI)
                    {
                        FileFolderInfo ffiSaveFile = advDirTreeView.SelectedNode.Tag as FileFolderInfo;
                    }

                    // There is exactly one file, so the totals are fixed at 1 and one report of
                    // 100 percent completes the count.
                    total_count = 1;
                    progressBar.TotalFiles = 1;
                    int completeCount = 0;
                    progressBar.UpdateDisplayText(completeCount);
                    Action<int> progressAction = (percent) =>
                    {
                        progressBar.UpdateProgress(percent);
                        if (percent == 100)
                        {
                            if (++completeCount <= total_count)
                            {
                                progressBar.UpdateDisplayText(completeCount);
                            }
                        }
                    };

                    if (savePath != Path.GetTempPath() && //ダンドラではない
                        sourcePathSFDF.Type == FileFolderType.SystemDataFile &&
                        File.Exists(savePath + "/" + sourcePathSFDF.Name)) //フォルダに同じファイル名が存在する
                    {
                        // The result is kept in a variable because the decision is tested in the
                        // next step. Declining counts the file as failed and complete.
                        DialogResult mb_res = ShowMessageBox(string.Format(XMLResourceManager.Default.GetMLString("THIS_FOLDER_ALREADY_CONTAINS_A_0"), sourcePathSFDF.Name), messageBoxTitile, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                        if (DialogResult.Cancel == mb_res)
                        {
                            completeCount++;
                            progressBar.UpdateDisplayText(completeCount);
                            failure_count++;
                            failedFile.Add(sourcePathSFDF.FolderPath + sourcePathSFDF.Name);
                        }

                    }

                    // completeCount is still 0 only when the overwrite was not declined. A decline
                    // has already raised it to 1, which skips the transfer.
                    if (completeCount == 0)
                    {
                        ResultCode res = ResultCode.None;

                        // A PD machine leaves the result as None, so it takes the failure branch
                        // below and shows the generic communication message.
                        if (GlobalObjects.MachineType == MachineType.PD)
                        {
                            res = ResultCode.None;
                        }
                        else
                        {
                            res = PLCCommunication.UploadFile(sourcePathSFDF.Type, sourcePathSFDF.FolderPath + sourcePathSFDF.Name, savePath, progressAction);
                        }

                        if (res == ResultCode.NoError)
                        {
                            suceeded_count++;
                        }
                        else
                        {
                            // Unlike the list version, PLCError and NotSocketConnected show no
                            // message here. They are only counted as a failure.
                            if (res == ResultCode.NoSuchFile)
                            {
                                ShowMessageBox(XMLResourceManager.Default.GetMLString("ERROR_UPLOAD_FILE_NOTFOUND_0", "Folder or file which is upload from Target Device is not found."), messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            else if (res == ResultCode.OS_Version_Not_Supported)
                            {
                                ShowMessageBox(XMLResourceManager.Default.GetMLString("FW_NOT_SUPPORTED_HG", "Cannot access to the Operator interface.&#xA;Downloading the system software of version 4.55 or higher is required for access."), messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            else if (res != ResultCode.PLCError && res != ResultCode.NotSocketConnected)
                            {
                                ShowMessageBox(XMLResourceManager.Default.GetMLString("COMMUNICATION_ERROR_OCCURS._0", "Communication error occurs."), messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            // As in the list version, failed transfers are counted as complete
                            // here, because the progress callback never reported 100 percent.
                            completeCount++;
                            failure_count++;
                        }
                    }

                    // The last-used path comes from the source file's own folder, which was split
                    // from SourcePath by the caller.
                    UpdateLogWindow(DataFileManagerOperation.UploadDataFile, suceeded_count, failure_count, failedFile.ToArray());
                    UpdateFolderPathToIniFile(this.storagePathName + sourcePathSFDF.FolderPath);
                }
                catch (Exception ex)
                {
                    ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
                }
                finally
                {
                    CloseProgressBarDialog();
                    semOperation.Release();
                }
            });
        }

        /// <summary>
        /// Asks for a local folder and uploads the standard folders for the given types into it. It
        /// returns null when the dialog is cancelled, so callers must check for null before waiting
        /// on the result.
        /// </summary>
        private Task UploadFileFolder(PLCFileType[] types)
        {
            FolderBrowserDialog fd = new FolderBrowserDialog();
            if (fd.ShowDialog() == DialogResult.OK)
            {
                return UploadFileFolder(fd.SelectedPath, types);
            }
            // A null return means the user cancelled, not that a transfer failed.
            return null;
        }

        /// <summary>
        /// Turns each requested file type into a FileFolderInfo for the fixed device folder of that
        /// type, then uploads them into saveFolderPath. When the first command option is SFDF, the
        /// list is built but a single system data file from SourcePath is uploaded instead.
        /// </summary>
        private Task UploadFileFolder(string saveFolderPath, PLCFileType[] types)
        {
            List<FileFolderInfo> upload_list = new List<FileFolderInfo>();
            foreach (PLCFileType type in types)
            {
                FileFolderInfo ffi = new FileFolderInfo();
                ffi.Type = FileFolderType.DataFile;
                // The device's root data folder depends on the PLC family: FT1A models use
                // \DATA0001, and all others use \FCDATA01.
                if (GlobalFunctions.IsFT1A(GlobalFunctions.PLCType))
                {
                    ffi.FolderPath = "\\DATA0001";
                }
                else
                {
                    ffi.FolderPath = "\\FCDATA01";
                }
                // For example, Recipe on a non-FT1A PLC gives FolderPath \FCDATA01 and Name
                // \RECIPE. UploadFile then receives \FCDATA01\RECIPE. Any type not listed here
                // maps to \PROGRAM.
                if (type == PLCFileType.Datalog)
                {
                    ffi.Name = "\\DATALOG";
                }
                else if (type == PLCFileType.Recipe)
                {
                    ffi.Name = "\\RECIPE";
                }
                else if (type == PLCFileType.TraceData)
                {
                    ffi.Name = "\\TRACE";
                }
                else
                {
                    ffi.Name = "\\PROGRAM";
                }
                upload_list.Add(ffi);
            }

            // CommandOptions must have at least one element, because index 0 is read without a
            // length check.
            if (CommandOptions[0] == "SFDF")
            {
                FileFolderInfo ffiSFDFSource = new FileFolderInfo();
                
                ffiSFDFSource.Type = FileFolderType.SystemDataFile;
                // SourcePath is split at its last forward slash. For example, /A/B/X.sfdf gives
                // Name X.sfdf and FolderPath /A/B/. With no slash, LastIndexOf returns -1, so Name
                // is the whole string and FolderPath is empty.
                ffiSFDFSource.Name = SourcePath.Substring(SourcePath.LastIndexOf(@"/") + 1);
                ffiSFDFSource.FolderPath = SourcePath.Substring(0, SourcePath.LastIndexOf(@"/") + 1);

                // The SFDF task is returned in place of the list upload. The type list built above
                // is not used in this case.
                return UploadFileFolderSFDF(ffiSFDFSource, saveFolderPath);
            }
            else
            {
                return UploadFileFolder(saveFolderPath, upload_list.ToArray());
            }
        }
        #region DragAndDrop
        /// <summary>
        /// Handles local files dropped onto the file tree. It validates names on Linux-series
        /// devices, works out the device folder to send to, and then sends the dropped paths on a
        /// worker task. The directory node is refreshed if the send succeeds.
        /// </summary>
        private void advFilesTreeView_DragDrop(object sender, DragEventArgs e)
        {
            bool isValid = true;
            string dlPath = string.Empty;
            // Turns node drag and drop back on, which DragEnter turned off while the external drag
            // was over the tree.
            advFilesTreeView.DragDropEnabled = true;
            FileFolderInfo ffiTarget = null;
            Node selectedDirNode = advDirTreeView.SelectedNode;
            string[] dropPaths = (string[])e.Data.GetData(DataFormats.FileDrop);
            // Linux-series devices restrict file and folder names. Each dropped path is checked,
            // including everything inside dropped folders, and the first bad name stops the check.
            if (Communications.Helper.IsLinuxSeries)
            {
                foreach (string dropPath in dropPaths)
                {
                    if (!AllNamesAreValid(dropPath))
                    {
                        isValid = false;
                        break;
                    }
                }
            }

            if (!isValid)
            {
                ShowMessageBox(XMLResourceManager.Default.GetMLString("WNV_FILE_FOLDER_NAME_IS_INVAILD_50", "File name which stored in the External Memory Device is invalid. Please check the followings.&#xA;1)\u3000Only alphanumeric characters can be used.&#xA;2)\u3000* # &amp; &quot; $ ' ( ) ; &lt; &gt; ? \\ ` | ~ / cannot be used.&#xA;3)\u3000Two or more . (period) cannot be used continuously."), messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The target starts as the selected directory node. On non-Linux devices it comes from
            // the address box, and on Linux devices from that node's FolderPath plus Name.
            if (selectedDirNode != null)
            {
                ffiTarget = selectedDirNode.Tag as FileFolderInfo;
                if (!Communications.Helper.IsLinuxSeries)
                {
                    dlPath = GetAddressComboText();
                }
                else
                {
                    // On Linux series, the node's own path is used rather than the address box
                    // text.
                    dlPath = ffiTarget.FolderPath + ffiTarget.Name;
                }
            }
            // When DragOver has highlighted a data-file folder under the cursor, the drop goes
            // into that folder instead of the directory node.
            if (advFilesTreeView.SelectedNode != null && selectedDirNode != null)
            {
                ffiTarget = advFilesTreeView.SelectedNode.Tag as FileFolderInfo;
                if (ffiTarget != null)
                {
                    if (!Communications.Helper.IsLinuxSeries)
                    {
                        // The folder name is joined without doubling the slash. For example, "/"
                        // plus RECIPE gives /RECIPE, and /FCDATA01 plus RECIPE gives
                        // /FCDATA01/RECIPE.
                        dlPath += dlPath == "/" ? ffiTarget.Name : ("/" + ffiTarget.Name);
                    }
                    else
                    {
                        dlPath = ffiTarget.FolderPath + ffiTarget.Name;
                    }
                }
            }

            // The send runs off the UI thread. The drop handler returns at once, so Explorer is
            // not held while the transfer runs.
            Task.Factory.StartNew(() =>
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = GlobalFunctions.ConvertCurrentCulture(System.Threading.Thread.CurrentThread);
                if (CanReadWriteSDCard())
                {
                    // A null task means nothing was started, so there is nothing to wait for and
                    // no refresh happens.
                    Task<ResultCode> ret = DownloadFileFolder(dlPath, dropPaths);
                    if (ret != null)
                    {
                        ret.Wait();

                        // The directory node is refreshed only after a full success, so the tree
                        // shows the new items.
                        if (ret.Result == ResultCode.NoError)
                        {
                            RefreshNode(selectedDirNode);
                        }
                    }
                }
            });
        }

        /// <summary>
        /// For files dragged in from outside, the tree's own node drag and drop is turned off and
        /// the selection cleared. That lets DragOver use the selection to mark the drop folder.
        /// </summary>
        private void advFilesTreeView_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data != null && e.Data.GetDataPresent("FileDrop"))
            {
                this.advFilesTreeView.DragDropEnabled = false;
                this.advFilesTreeView.SelectedNodes.Clear();
            }
        }
        /// <summary>
        /// Gives a Copy effect only to external file drops, meaning while dragItem is null. While
        /// this form's own drag is under way, Effect is left untouched, so device items are not
        /// offered a drop back onto the tree.
        /// </summary>
        private void advFilesTreeView_DragOver(object sender, DragEventArgs e)
        {
            this.advFilesTreeView.Focus();
            if (e.Data != null && e.Data.GetDataPresent("FileDrop") && dragItem == null)
            {
                // The selection is cleared on every move, so only the node currently under the
                // cursor stays highlighted.
                e.Effect = DragDropEffects.Copy;
                this.advFilesTreeView.SelectedNodes.Clear();
                Node underMouseNode = this.advFilesTreeView.GetNodeAt(this.advFilesTreeView.PointToClient(new Point(e.X, e.Y)));
                if (underMouseNode != null)
                {
                    FileFolderInfo ffiPoint = underMouseNode.Tag as FileFolderInfo;
                    // Only data-file folders become drop targets. Over any other node the
                    // selection stays empty, and DragDrop then uses the directory node's path.
                    if (ffiPoint != null && ffiPoint.Type == FileFolderType.DataFile)
                    {
                        this.advFilesTreeView.SelectedNode = underMouseNode;
                    }
                }
            }
        }
        /// <summary>
        /// Restores node drag and drop when the external drag leaves without dropping. DragDrop
        /// restores it in the other case.
        /// </summary>
        private void advFilesTreeView_DragLeave(object sender, EventArgs e)
        {
            this.advFilesTreeView.DragDropEnabled = true;
        }
        #endregion

        #region Download
        /// <summary>
        /// The four menu handlers below pass the selected directory node and its FolderPath plus
        /// Name to the folder or file dialog flow. They do nothing without a selected node that
        /// carries a FileFolderInfo.
        /// </summary>
        private void toolStripMenuItemStrageNodeFolderDL_Click(object sender, EventArgs e)
        {
            Node node = this.advDirTreeView.SelectedNode;
            if (node != null)
            {
                FileFolderInfo ffi = node.Tag as FileFolderInfo;
                if (ffi != null)
                {
                    DownloadFolderWithDialog(ffi.FolderPath + ffi.Name, node);
                }
            }
        }

        private void toolStripMenuItemStrageNodeFileDL_Click(object sender, EventArgs e)
        {
            Node node = this.advDirTreeView.SelectedNode;
            if (node != null)
            {
                FileFolderInfo ffi = node.Tag as FileFolderInfo;
                if (ffi != null)
                {
                    DownloadFilesWithDialog(ffi.FolderPath + ffi.Name, node);
                }
            }
        }

        private void toolStripMenuItemFolderNodeFolderDL_Click(object sender, EventArgs e)
        {
            Node node = this.advDirTreeView.SelectedNode;
            if (node != null)
            {
                FileFolderInfo ffi = node.Tag as FileFolderInfo;
                if (ffi != null)
                {
                    DownloadFolderWithDialog(ffi.FolderPath + ffi.Name, node);
                }
            }
        }

        private void toolStripMenuItemFolderNodeFileDL_Click(object sender, EventArgs e)
        {
            Node node = this.advDirTreeView.SelectedNode;
            if (node != null)
            {
                FileFolderInfo ffi = node.Tag as FileFolderInfo;
                if (ffi != null)
                {
                    DownloadFilesWithDialog(ffi.FolderPath + ffi.Name, node);
                }
            }
        }

        /// <summary>
        /// Builds the device-side path for a PD transfer. Non-Linux devices use folderPath
        /// unchanged. Linux-series devices add the medium root in front of it.
        /// </summary>
        private string GetDownloadUploadPath(string folderPath, PDStorageType storageType)
        {
            string path = folderPath;
            if (!Communications.Helper.IsLinuxSeries)
            {
                path = folderPath;
            }
            else
            {
                switch (storageType)
                {
                    // For example, SD storage with /DATA gives /exmem/A/DATA.
                    case PDStorageType.SD:
                        path = "/exmem/A" + path;
                        break;
                    // USB, and any storage type not matched above, map to /exmem/B.
                    case PDStorageType.USB:
                    default:
                        path = "/exmem/B" + path;
                        break;
                }
            }
            return path;
        }

        /// <summary>
        /// The download button sends files into the path shown in the address box, for the selected
        /// directory node.
        /// </summary>
        private void btnPLCFileDownload_Click(object sender, EventArgs e)
        {
            if (advDirTreeView.SelectedNode != null)
            {
                DownloadFilesWithDialog(GetAddressComboText(), advDirTreeView.SelectedNode);
            }
        }

        /// <summary>
        /// The folder download button uses the same address box path but goes through the folder
        /// dialog flow.
        /// </summary>
        private void btnFolderDownload_Click(object sender, EventArgs e)
        {
            if (advDirTreeView.SelectedNode != null)
            {
                DownloadFolderWithDialog(GetAddressComboText(), advDirTreeView.SelectedNode);
            }
        }

        /// <summary>
        /// Folders of the SD card for which a sent file's local copy has its own extension.
        /// </summary>
        private const string PROGRAM_ROOT = "/FCDATA01/PROGRAM";
        /// <summary>
        /// Compared with the download path using exact, case-sensitive string equality, so the path
        /// must match this text exactly.
        /// </summary>
        private const string RECIPE_ROOT = "/FCDATA01/RECIPE";
        /// <summary>
        /// The extension used for files sent into RECIPE_ROOT, in place of the shared default
        /// extension.
        /// </summary>
        private const string COMMON_EXTENSION_CSV = ".csv";
        /// <summary>
        /// The extension used for files sent into PROGRAM_ROOT, in place of the shared default
        /// extension.
        /// </summary>
        private const string COMMON_EXTENSION_PROGRAM = ".zld";

        /// <summary>
        /// Lets the user pick one or more local files and sends them to the device folder of the
        /// given node, on a worker task with progress and a log summary. On Linux series, every
        /// chosen name is validated first, and one invalid name cancels the whole batch with a
        /// message.
        /// </summary>
        private void DownloadSelectFile(string downloadPath, Node node)
        {
            bool isValid = true;
            if (CanReadWriteSDCard())
            {
                OpenFileDialog ofd;

                ofd = new OpenFileDialog();
                ofd.Multiselect = true;
                if (DialogResult.OK == ofd.ShowDialog())
                {
                    // Only the file name is checked here, not the folder it came from.
                    if (Communications.Helper.IsLinuxSeries)
                    {
                        foreach (string file in ofd.FileNames)
                        {
                            if (!Communications.Helper.IsVaildFileOrFolderName((Path.GetFileName(file))))
                            {
                                isValid = false;
                                break;
                            }
                        }
                    }
                    if (isValid)
                    {
                        // The transfer runs in the background, so the dialog handler returns at
                        // once.
                        Task.Factory.StartNew(() =>
                        {
                            System.Threading.Thread.CurrentThread.CurrentCulture = GlobalFunctions.ConvertCurrentCulture(System.Threading.Thread.CurrentThread);

                            try
                            {
                                semOperation.Wait();

                                ShowProgressBarDialog(DataFileManagerOperation.DownloadDataFile);
                                int total_count = 0, suceeded_count = 0, failure_count = 0;
                                List<string> failedFile = new List<string>();

                                // Without a FileFolderInfo tag nothing is sent, and the log
                                // reports zero successes and failures.
                                FileFolderInfo ffi = node.Tag as FileFolderInfo;
                                if (ffi != null)
                                {
                                    List<string> fileNamesToDownload = new List<string>();
                                    foreach (string file_name in ofd.FileNames)
                                    {
                                        //スキャナからファイルをアップロードするときのファイル名には拡張子を含めない
                                        fileNamesToDownload.Add(Path.GetFileNameWithoutExtension(file_name));
                                    }

                                    // The dialog total is the number of chosen files. For example,
                                    // 3 files give TotalFiles 3.
                                    if (fileNamesToDownload.Count > 0)
                                    {
                                        total_count = progressBar.TotalFiles = fileNamesToDownload.Count;
                                        progressBar.UpdateDisplayText(0);
                                        ResultCode res = ResultCode.NoError;
                                        // This callback only moves the bar. Unlike the upload
                                        // version, it does not count completed items.
                                        Action<int> progressAction = (percent) =>
                                        {
                                            progressBar.UpdateProgress(percent);
                                        };
                                        foreach (string target_file in fileNamesToDownload)
                                        {

                                            // A PD machine is counted as a success without any
                                            // transfer.
                                            if (GlobalObjects.MachineType == MachineType.PD)
                                            {
                                                res = ResultCode.NoError;
                                            }
                                            else
                                            {
                                                // On HT models sending into PROGRAM_ROOT, either of
                                                // the two HMI program names sends the node's own
                                                // Name instead of the chosen file's name. Every
                                                // other case sends the chosen name.
                                                if (Helper.IsHT(Helper.PLCType) &&
                                                    downloadPath.Equals(PROGRAM_ROOT))
                                                {
                                                    if (target_file.Equals(XMLResourceManager.Default.GetMLString("CPF0_HMI_PROGRAM")) ||
                                                    target_file.Equals(XMLResourceManager.Default.GetMLString("BMP0_HMI_PROGRAM")))
                                                    {
                                                        res = PLCCommunication.DownloadFolderOrFile(ffi.Type, ffi.FolderPath, ffi.Name, false, progressAction);
                                                    }
                                                    else
                                                    {
                                                        res = PLCCommunication.DownloadFolderOrFile(ffi.Type, ffi.FolderPath, target_file, false, progressAction);
                                                    }
                                                }
                                                else
                                                {
                                                    res = PLCCommunication.DownloadFolderOrFile(ffi.Type, ffi.FolderPath, target_file, false, progressAction);
                                                }
                                            }

                                            // After a successful send, the code works out which
                                            // local copy is removed. The extension depends on the
                                            // target folder, and the two HMI names are first
                                            // swapped on disk by a move.
                                            if (res == ResultCode.NoError)
                                            {
                                                string filePath = downloadPath + "/" + target_file + Communications.Helper.COMMON_EXTENSION;
                                                // A file with the first HMI name is moved to the
                                                // second name with the default extension, and the
                                                // resulting path is used below.
                                                if (downloadPath.Equals(PROGRAM_ROOT) && target_file.Equals(XMLResourceManager.Default.GetMLString("CPF0_HMI_PROGRAM")))
                                                {
                                                    filePath = Path.Combine(downloadPath, XMLResourceManager.Default.GetMLString("BMP0_HMI_PROGRAM") + Communications.Helper.COMMON_EXTENSION);
                                                    File.Move(Path.Combine(Path.GetDirectoryName(filePath), target_file + Communications.Helper.COMMON_EXTENSION), filePath);
                                                }
                                                else if (downloadPath.Equals(PROGRAM_ROOT) && target_file.Equals(XMLResourceManager.Default.GetMLString("BMP0_HMI_PROGRAM")))
                                                {
                                                    filePath = Path.Combine(downloadPath, XMLResourceManager.Default.GetMLString("CPF0_HMI_PROGRAM") + Communications.Helper.COMMON_EXTENSION);
                                                    File.Move(Path.Combine(Path.GetDirectoryName(filePath), target_file + Communications.Helper.COMMON_EXTENSION), filePath);
                                                }
                                                else if (downloadPath.Equals(RECIPE_ROOT))
                                                {
                                                    // For example, target R1 in RECIPE_ROOT gives
                                                    // /FCDATA01/RECIPE/R1.csv.
                                                    filePath = downloadPath + "/" + target_file + COMMON_EXTENSION_CSV;
                                                }
                                                else if (downloadPath.Equals(PROGRAM_ROOT))
                                                {
                                                    // Other program names in PROGRAM_ROOT use the .zld
                                                    // extension.
                                                    filePath = downloadPath + "/" + target_file + COMMON_EXTENSION_PROGRAM;
                                                }
                                                else
                                                {
                                                    // Any other folder uses the shared default
                                                    // extension.
                                                    filePath = downloadPath + "/" + target_file + Helper.COMMON_EXTENSION;
                                                }

                                                // Delete runs only if the file is there, so a
                                                // missing copy does not turn a successful send into
                                                // an error.
                                                if (File.Exists(filePath))
                                                    File.Delete(filePath);
                                                suceeded_count++;
                                            }
                                            else
                                            {
                                                // The not-found message covers both NoSuchFile and
                                                // ParameterError. Every other code shows the
                                                // communication error.
                                                failure_count++;
                                                if (res == ResultCode.NoSuchFile || res == ResultCode.ParameterError)
                                                {
                                                    ShowMessageBox(XMLResourceManager.Default.GetMLString("ERROR_DOWNLOAD_FILE_NOTFOUND_0", "The file/folder to download was not found on the Target Machine."), messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                }
                                                else
                                                {
                                                    ShowMessageBox(XMLResourceManager.Default.GetMLString("COMMUNICATION_ERROR_OCCURS._0", "Communication error occurs."), messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                }
                                            }
                                            //SFDF extract
                                            if (node.Text != string.Empty &&
                                                PLCCommunication != null &&
                                                CommandOptions[0] == "SFDF")
                                            {
                                                // The extract step runs only in SFDF mode and only
                                                // after this item was sent successfully. It runs
                                                // once per sent item.
                                                if (res == ResultCode.NoError)
                                                    PLCCommunication.SFDFileExtract();
                                            }

                                            // Invoke runs the callback on the UI thread, setting
                                            // the bar to 100 percent for each file, including
                                            // failed ones.
                                            this.Invoke(progressAction, 100);
                                        }
                                    }
                                }
                                // The follow-up step runs only on HT models in PROGRAM_ROOT, when
                                // the node itself carries one of the two HMI program names.
                                if (failedFile.Count <= 0 &&
                                    Helper.IsHT(Helper.PLCType) &&
                                    downloadPath.Equals(PROGRAM_ROOT) &&
                                    (ffi.Name.Equals(XMLResourceManager.Default.GetMLString("CPF0_HMI_PROGRAM")) ||
                                     ffi.Name.Equals(XMLResourceManager.Default.GetMLString("BMP0_HMI_PROGRAM"))))
                                {
                                    // These are the paths the follow-up step expects: the first
                                    // HMI name with .zld, and the second HMI name with the default
                                    // extension.
                                    string hmiFilePath = downloadPath + "/" + XMLResourceManager.Default.GetMLString("CPF0_HMI_PROGRAM") + COMMON_EXTENSION_PROGRAM;
                                    string bmpFilePath = downloadPath + "/" + XMLResourceManager.Default.GetMLString("BMP0_HMI_PROGRAM") + Helper.COMMON_EXTENSION;
                                    string originalZldFile = downloadPath + "/OPE1.zld";
                                    // All three files must exist before anything is done. If any
                                    // is missing, the step is skipped without a message.
                                    if (File.Exists(originalZldFile))
                                    {
                                        if (File.Exists(hmiFilePath) && File.Exists(bmpFilePath))
                                        {
                                            // Trace.zld is created empty only when it is absent,
                                            // and is never overwritten.
                                            if (!File.Exists(downloadPath + "/Trace.zld"))
                                            {
                                                File.Create(downloadPath + "/Trace.zld");
                                            }
                                            // VDF is given this form so it can show its own
                                            // dialogs on top of it.
                                            PLCCommunication.VDF(1, currentActiveForm: this);
                                        }
                                    }
                                }

                                // failedFile is never filled in this method, so the log gets only
                                // the success and failure counts.
                                UpdateLogWindow(DataFileManagerOperation.DownloadDataFile, suceeded_count, failure_count, failedFile.ToArray());
                                UpdateFolderPathToIniFile(this.storagePathName + node.GetFolderPath());
                            }
                            catch (Exception ex)
                            {
                                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
                            }
                            finally
                            {
                                CloseProgressBarDialog();
                                semOperation.Release();
                            }
                        });
                    }
                    else
                    {
                        ShowMessageBox(XMLResourceManager.Default.GetMLString("WNV_FILE_FOLDER_NAME_IS_INVAILD_50", "File name which stored in the External Memory Device is invalid. Please check the followings.&#xA;1)\u3000Only alphanumeric characters can be used.&#xA;2)\u3000* # &amp; &quot; $ ' ( ) ; &lt; &gt; ? \\ ` | ~ / cannot be used.&#xA;3)\u3000Two or more . (period) cannot be used continuously."), messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Lets the user pick a local folder and, on a worker task, sends the folder of the given
        /// node, then copies from temp. On Linux series, the chosen folder and everything inside it
        /// must have valid names before anything is sent.
        /// </summary>
        private void DownloadSelectFolder(string downloadPath, Node node)
        {
            if (CanReadWriteSDCard())
            {
                FolderBrowserDialog folderDialog;

                folderDialog = new FolderBrowserDialog();
                if (folderDialog.ShowDialog() == DialogResult.OK)
                {
                    // An invalid name shows the message and stops before any task is started.
                    if (Communications.Helper.IsLinuxSeries)
                    {
                        if (!AllNamesAreValid(folderDialog.SelectedPath))
                        {
                            ShowMessageBox(XMLResourceManager.Default.GetMLString("WNV_FILE_FOLDER_NAME_IS_INVAILD_50", "File name which stored in the External Memory Device is invalid. Please check the followings.&#xA;1)\u3000Only alphanumeric characters can be used.&#xA;2)\u3000* # &amp; &quot; $ ' ( ) ; &lt; &gt; ? \\ ` | ~ / cannot be used.&#xA;3)\u3000Two or more . (period) cannot be used continuously."), messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }
                    Task.Factory.StartNew(() =>
                    {
                        System.Threading.Thread.CurrentThread.CurrentCulture = GlobalFunctions.ConvertCurrentCulture(System.Threading.Thread.CurrentThread);

                        try
                        {
                            semOperation.Wait();

                            ShowProgressBarDialog(DataFileManagerOperation.DownloadDataFile);
                            int suceeded_count = 0, failure_count = 0;
                            List<string> failedFile = new List<string>();

                            progressBar.UpdateDisplayText(0);
                            ResultCode res = ResultCode.NoError;
                            Action<int> progressAction = (percent) =>
                            {
                                progressBar.UpdateProgress(percent);
                            };

                            // Without a FileFolderInfo tag, nothing is counted, and the bar is
                            // still set to 100 percent below.
                            FileFolderInfo ffi = node.Tag as FileFolderInfo;
                            if (ffi != null)
                            {
                                // A PD machine is treated as a success without a transfer, so the
                                // copy step below still runs.
                                if (GlobalObjects.MachineType == MachineType.PD)
                                {
                                    res = ResultCode.NoError;
                                }
                                else
                                {
                                    // If FolderPath or Name is null, no transfer is attempted and
                                    // res stays NoError, so the copy step still runs.
                                    if (ffi.FolderPath != null &&
                                        ffi.Name != null)
                                    {
                                        // On HT models in PROGRAM_ROOT, the node's name is sent.
                                        // The two HMI program names pass false as the fourth
                                        // argument, and any other name passes true.
                                        if (Helper.IsHT(Helper.PLCType) &&
                                            downloadPath.Equals(PROGRAM_ROOT))
                                        {
                                            if (ffi.Name.Equals(XMLResourceManager.Default.GetMLString("CPF0_HMI_PROGRAM")) ||
                                                ffi.Name.Equals(XMLResourceManager.Default.GetMLString("BMP0_HMI_PROGRAM")))
                                            {
                                                res = PLCCommunication.DownloadFolderOrFile(ffi.Type, ffi.FolderPath, ffi.Name, false, progressAction);
                                            }
                                            else
                                            {
                                                res = PLCCommunication.DownloadFolderOrFile(ffi.Type, ffi.FolderPath, ffi.Name, true, progressAction);
                                            }
                                        }
                                        else
                                        {
                                            // Outside that case, an empty name is passed with the
                                            // node's FolderPath.
                                            res = PLCCommunication.DownloadFolderOrFile(ffi.Type, ffi.FolderPath, string.Empty, false, progressAction);
                                        }
                                    }
                                }
                                // On success, the temp tree named after the node's text is copied
                                // into the chosen folder under the item's Name, overwriting files
                                // that exist.
                                if (res == ResultCode.NoError)
                                {
                                    GlobalFunctions.DirectoryCopy(Path.GetTempPath() + node.Text, folderDialog.SelectedPath + "/" + ffi.Name, true);
                                    suceeded_count++;
                                }
                                else
                                {
                                    failure_count++;
                                    // NoSuchFile and ParameterError both show the not-found
                                    // message, with different fallback texts. NotSocketConnected
                                    // shows its own message, and every other code shows the
                                    // communication error.
                                    if (res == ResultCode.NoSuchFile)
                                    {
                                        ShowMessageBox(XMLResourceManager.Default.GetMLString("ERROR_DOWNLOAD_FILE_NOTFOUND_0", "The file/folder to download was not found on the PLC."), messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }

                                    else if (res == ResultCode.ParameterError)
                                    {
                                        ShowMessageBox(XMLResourceManager.Default.GetMLString("ERROR_DOWNLOAD_FILE_NOTFOUND_0", "The file/folder to download was not found on the Target Machine."), messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                    else if (res == ResultCode.NotSocketConnected)
                                    {
                                        ShowMessageBox(XMLResourceManager.Default.GetMLString("WTP_NOT_CONNECTED_TO_SERVER_29"), messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                    else
                                    {
                                        ShowMessageBox(XMLResourceManager.Default.GetMLString("COMMUNICATION_ERROR_OCCURS._0", "Communication error occurs."), messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                }
                            }

                            // The bar is set to 100 percent on the UI thread whether or not the
                            // send worked, so the dialog always reaches its end.
                            this.Invoke(progressAction, 100);

                            UpdateLogWindow(DataFileManagerOperation.DownloadDataFile, suceeded_count, failure_count, failedFile.ToArray());
                            UpdateFolderPathToIniFile(this.storagePathName + node.GetFolderPath());
                        }
                        catch (Exception ex)
                        {
                            ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
                        }
                        finally
                        {
                            CloseProgressBarDialog();
                            semOperation.Release();
                        }
                    });
                }
            }
        }

        /// <summary>
        /// Checks the last part of the path and, for a directory, every name below it. For example,
        /// C:\data\REC01 checks REC01 and then its contents. The names of parent folders are not
        /// checked.
        /// </summary>
        private bool AllNamesAreValid(string folderPath)
        {
            bool res = true;

            // DirectoryInfo.Name is the final path segment, whether the path is a file or a
            // folder.
            DirectoryInfo dinfo = new DirectoryInfo(folderPath);

            if (!Communications.Helper.IsVaildFileOrFolderName(dinfo.Name))
            {
                res = false;
            }
            // Recursion runs only for directories. A dropped file needs only its own name checked.
            if (res && dinfo.Attributes.HasFlag(FileAttributes.Directory))
            {
                res = CheckAllSubFoldersNameAndFilesName(dinfo);
            }
            return res;
        }

        /// <summary>
        /// Files are checked by name only. A folder is checked by its own name and then searched.
        /// The search stops at the first invalid name, also one found inside a subfolder.
        /// </summary>
        private bool CheckAllSubFoldersNameAndFilesName(FileSystemInfo info)
        {
            // Returns true for an empty folder, because the loop body never runs.
            bool res = true;
            // Any entry that is not a file is treated as a folder when the recursion passes it
            // back in, so the cast works for every entry.
            FileSystemInfo[] infos = (info as DirectoryInfo).GetFileSystemInfos();
            for (int i = 0; i < infos.Length; i++)
            {
                // A file with a valid name needs no further checks, so the loop moves on to the
                // next entry.
                FileInfo fi_file = infos[i] as FileInfo;
                if (fi_file != null)
                {
                    if (!Communications.Helper.IsVaildFileOrFolderName(fi_file.Name))
                    {
                        res = false;
                        break;
                    }
                    else
                    {
                        continue;
                    }
                }
                // A folder's own name is checked before its contents. A bad name stops the search
                // without opening the folder.
                if (!Communications.Helper.IsVaildFileOrFolderName(infos[i].Name))
                {
                    res = false;
                    break;
                }
                else
                {
                    // The search goes as deep as the folder tree. A false result from any level
                    // ends every loop above it.
                    res = CheckAllSubFoldersNameAndFilesName(infos[i]);
                    if (!res)
                    {
                        break;
                    }
                }
            }
            return res;
        }
        /// <summary>
        /// Asks for recipe or program files and sends them to the device. The dialog opens on the
        /// UI thread, so this can be called from a worker thread. It returns null if the dialog is
        /// cancelled.
        /// </summary>
        private Task DownloadFileFolder(PLCFileType fileType)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Multiselect = true;
            // The filter has three entries: all supported files, .csv recipes, and .zld programs.
            ofd.Filter = XMLResourceManager.Default.GetMLString("WNV_PLCCFDOWNLOAD_FILTER", "All(*.csv,*.zld)|*.csv;*.zld|Recipe Files (*.csv)|*.csv|ZLD Project Files (*.zld)|*.zld");
            // FilterIndex is one-based. Recipe selects entry 2, Program selects entry 3, and any
            // other type keeps the default first entry.
            if (fileType == PLCFileType.Recipe)
            {
                ofd.FilterIndex = 2;
            }
            else if (fileType == PLCFileType.Program)
            {
                ofd.FilterIndex = 3;
            }
            // BeginInvoke runs ShowDialog on the UI thread, and EndInvoke blocks the calling
            // thread until the dialog returns its result.
            IAsyncResult ar = this.BeginInvoke(new Func<DialogResult>(() => { return ofd.ShowDialog(); }));
            if (DialogResult.OK == (DialogResult)this.EndInvoke(ar))
            {
                List<PLCFile> pfiles = new List<PLCFile>();
                foreach (string file in ofd.FileNames)
                {
                    // Extensions are compared without regard to case. For example, A.ZLD becomes a
                    // Program file and b.CSV becomes a Recipe file.
                    if (String.Compare(Path.GetExtension(file), ".csv", true) == 0)
                    {
                        pfiles.Add(new PLCFile(PLCFileType.Recipe, file));
                    }
                    else if (String.Compare(Path.GetExtension(file), ".zld", true) == 0)
                    {
                        pfiles.Add(new PLCFile(PLCFileType.Program, file));
                    }
                    else
                    {
                        // Any other extension, which can only come from typing a name, is sent as
                        // a Recipe file.
                        pfiles.Add(new PLCFile(PLCFileType.Recipe, file));
                    }
                }
                return DownloadFileFolder(pfiles.ToArray());


            }
            // A null result means the user cancelled. Callers check for it before waiting, as
            // DragDrop does.
            return null;
        }

        #endregion Download
        #endregion

    }
}
