/*
 * Runs the form's device-side operations: sending recipe and program files, checking and sending
 * MQTT or server-function certificate and key files, deleting files and folders, clearing device
 * data and errors, formatting storage, uploading and downloading the user program, keeping the
 * upload-folder history in the preference ini file, and turning the address combo text into a
 * device path. Confirmations and file dialogs run on the calling thread, and most methods return
 * null instead of a Task when the user cancels or a check fails, so callers must allow for null.
 * The long operations then run in Task.Factory.StartNew workers that set the thread culture and
 * take semOperation, so that only one such operation runs at a time. They show a progress bar,
 * call PLCCommunication, turn its ResultCode into a localized message box, and then close the
 * progress bar and release the semaphore.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml;

namespace DataFileManager
{
    public partial class DataFileManager : Form
    {
        /// <summary>
        /// Sorts the files into two groups. Recipe files go under the RECIPE folder and every other
        /// file type goes under PROGRAM. The base folder is "\DATA0001" on FT1A models and
        /// "\FCDATA01" on all others. Each group is then sent by the folder-and-paths overload.
        /// Example: two recipe files and one program file on a non-FT1A model give one call with
        /// "\FCDATA01\RECIPE" and two paths, followed by one call with "\FCDATA01\PROGRAM" and one
        /// path.
        /// </summary>
        private Task DownloadFileFolder(Communications.PLCFile[] files)
        {
            return Task.Factory.StartNew(delegate
            {
                try
                {
                    // The worker thread gets the culture from the shared helper before any text is
                    // built, as every background task here does.
                    Thread.CurrentThread.CurrentCulture = Globals.Functions.GlobalFunctions.ConvertCurrentCulture(Thread.CurrentThread);
                    // Both folder paths stay null when no file of that kind is present, and a null
                    // path means that group is skipped below.
                    string downloadToPath = null;
                    string downloadFromPath = null;
                    List<string> list = new List<string>();
                    List<string> list2 = new List<string>();
                    foreach (Communications.PLCFile pLCFile in files)
                    {
                        // The folder text is rebuilt for each file, so the suffixes never pile up
                        // across iterations.
                        string text;
                        if (Globals.Functions.GlobalFunctions.IsFT1A(Globals.Functions.GlobalFunctions.PLCType))
                        {
                            text = "\\DATA0001";
                        }
                        else
                        {
                            text = "\\FCDATA01";
                        }
                        // Only the Recipe type is sent to RECIPE. Any other PLCFileType value
                        // falls into the PROGRAM branch.
                        if (pLCFile.Type == Communications.PLCFileType.Recipe)
                        {
                            text += "\\RECIPE";
                            downloadToPath = text;
                            list.Add(pLCFile.Path);
                        }
                        else
                        {
                            text += "\\PROGRAM";
                            downloadFromPath = text;
                            list2.Add(pLCFile.Path);
                        }
                    }
                    if (downloadToPath != null)
                    {
                        // Waiting here makes the recipe group finish before the program group
                        // starts. Both transfers run one after the other on this worker thread.
                        DownloadFileFolder(downloadToPath, list.ToArray()).Wait();
                    }
                    if (downloadFromPath != null)
                    {
                        DownloadFileFolder(downloadFromPath, list2.ToArray()).Wait();
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions are written to the error log and not rethrown, so the returned
                    // Task still completes normally.
                    CommonClasses.DataClasses.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new CommonClasses.DataClasses.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, Globals.Enums.ErrorType.Exception));
                }
            });
        }

        /// <summary>
        /// Turns a DER conversion error type into localized text. maxKeyBitLength is used only for
        /// PrivateKeySizeOver, where it fills {0}. For example, 4096 gives "Key length of the
        /// private key exceeds 4096 bits." Every other type, FileFormatErr included, falls to the
        /// default "File format is invalid." text.
        /// </summary>
        protected static string GetErrorMesagerFromEnumMQTTDERErrType(Globals.TLSCryptographyHelper.EnumDERConvertErrorType errorType, int maxKeyBitLength)
        {
            switch (errorType)
            {
                case Globals.TLSCryptographyHelper.EnumDERConvertErrorType.CerSize2KOver:
                    return Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("MQTT_ERROR_INVALID_SIZE_OF_CERTIFICATE_0", "Size of the certificate exceeds 2K bytes.");
                case Globals.TLSCryptographyHelper.EnumDERConvertErrorType.PrivateKeySizeOver:
                    return string.Format(Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("MQTT_ERROR_INVALID_KEY_LENGTH_0", "Key length of the private key exceeds {0} bits."), maxKeyBitLength);
                default:
                    return Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("MQTT_ERROR_INVALID_PEM_0", "File format is invalid.");
            }
        }

        /// <summary>
        /// When no path is given, the user picks a file in a dialog whose filter depends on the
        /// command type. For certificate and key types the file is then examined on a worker thread
        /// and, if it is DER, converted to a .pem file beside it before the transfer. The method
        /// returns null when there is no matching filter or the dialog is cancelled. Otherwise it
        /// returns the worker Task, which ends early, after a message box, on any failed check.
        /// </summary>
        private Task DownloadMQTTorServerFunctionFiles(Communications.PLCMQTTorServerFunctionCmdOptType mqttCmdOptType, string downloadFilePathName)
        {
            // If downloadFilePathName is empty then get original path here.
            if (string.IsNullOrEmpty(downloadFilePathName))
            {
                using OpenFileDialog openFileDialog = new OpenFileDialog();

                // The using declaration disposes the dialog when the if block ends, after the
                // chosen name has been copied out.
                openFileDialog.Multiselect = false;

                string str;
                switch (mqttCmdOptType)
                {
                    case Communications.PLCMQTTorServerFunctionCmdOptType.MQTTFILE:
                        str = "INI File(*.ini)|*.ini";
                        break;

                    case Communications.PLCMQTTorServerFunctionCmdOptType.MQTTCA:
                    case Communications.PLCMQTTorServerFunctionCmdOptType.MQTTCERT:
                    case Communications.PLCMQTTorServerFunctionCmdOptType.SFCACERT:
                        // Each localized string is a "description|pattern" pair, so joining them
                        // with "|" gives three filter entries: PEM-style certificates, DER
                        // certificates and all files.
                        str = Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("FILE_TYPE_CERTIFICATE", "Certificate (*.crt, *.pem)|*.crt; *.pem") + "|" + Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("FILE_TYPE_CERTIFICATE_DER", "Certificate (*.der)|*.der") + "|" + Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("ALL_FILES", "All Files (*.*) | *.*");
                        break;

                    case Communications.PLCMQTTorServerFunctionCmdOptType.MQTTKEY:
                    case Communications.PLCMQTTorServerFunctionCmdOptType.SFCAKEY:
                        str = Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("FILE_TYPE_PRIVATEKEY", "Private Key (*.key, *.pem)|*.key; *.pem") + "|" + Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("FILE_TYPE_PRIVATEKEY_DER", "Private Key (*.der)|*.der") + "|" + Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("ALL_FILES", "All Files (*.*) | *.*");
                        break;

                    // An unlisted command type with an empty path returns before the dialog is
                    // shown. An unlisted type with a given path skips this block and goes straight
                    // to the transfer.
                    default:
                        return null;
                }

                openFileDialog.Filter = str;
                openFileDialog.FilterIndex = 0;

                if (openFileDialog.ShowDialog() != DialogResult.OK)
                {
                    return null;
                }

                // The chosen file replaces the parameter, and the task lambda captures this new
                // value.
                downloadFilePathName = openFileDialog.FileName;
            }

            // From here on, everything, message boxes included, runs on a background task and not
            // on the UI thread.
            return Task.Factory.StartNew(() =>
            {
                int transferAnswer = 0;
                // Launching TLS verification, if failed, exit task
                if (mqttCmdOptType == Communications.PLCMQTTorServerFunctionCmdOptType.MQTTCA ||
                    mqttCmdOptType == Communications.PLCMQTTorServerFunctionCmdOptType.MQTTCERT ||
                    mqttCmdOptType == Communications.PLCMQTTorServerFunctionCmdOptType.MQTTKEY ||
                    mqttCmdOptType == Communications.PLCMQTTorServerFunctionCmdOptType.SFCACERT ||
                    mqttCmdOptType == Communications.PLCMQTTorServerFunctionCmdOptType.SFCAKEY)
                {
                    // Only certificate and key types are examined. The examination also returns
                    // the file's bytes, which the DER conversion below reuses.
                    Communications.ResultCode resultCode = this.PLCCommunication.ExamMQTTCertificate(downloadFilePathName, out byte[] plcDlFileData);
                    // ErrorDERFileFormat marks a DER file. Such a file is converted to PEM and the
                    // converted file is sent, instead of the task stopping.
                    if (resultCode == Communications.ResultCode.ErrorDERFileFormat)
                    {
                        Communications.ResultCode resultCode3 = this.PLCCommunication.ConvertDERFile2PemFile(plcDlFileData, out byte[] convertedArray);
                        if (resultCode3 != Communications.ResultCode.Normal)
                        {
                            // The comparison relies on the ResultCode order: codes at or above
                            // ErrorCertivifiedSomeError are shown as a format error, and lower
                            // non-Normal codes as a certificate-size or key-length error.
                            if (resultCode3 >= Communications.ResultCode.ErrorCertivifiedSomeError)
                            {
                                // Show an error: File format is invalid.
                                ShowMessageBox(GetErrorMesagerFromEnumMQTTDERErrType(Globals.TLSCryptographyHelper.EnumDERConvertErrorType.FileFormatErr, 0), messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }
                            else
                            {
                                // Show an error: Key length of the private key exceeds the limit.
                                int maxKeyBitLength = resultCode3 switch
                                {
                                    Communications.ResultCode.ErrorInvalidKeyLengthEUDisplay =>
                                      global::Communications.Defines.MAX_HW_RSAKEYBITLENGTH_PLC_KEG,
                                    _ =>
                                      global::Communications.Defines.MAX_HW_RSAKEYBITLENGTH_PLC_KE20S2S3,
                                };
                                // ErrorCerSizeOverLImit selects the certificate-size text, which
                                // ignores the bit length. Every other code selects the key-length
                                // text with the limit picked just above. That limit is the KEG
                                // constant only for ErrorInvalidKeyLengthEUDisplay and the
                                // KE20S2S3 constant for all other codes.
                                var errorType = resultCode3 switch
                                {
                                    Communications.ResultCode.ErrorCerSizeOverLImit =>
                                      Globals.TLSCryptographyHelper.EnumDERConvertErrorType.CerSize2KOver,
                                    _ =>
                                      Globals.TLSCryptographyHelper.EnumDERConvertErrorType.PrivateKeySizeOver,
                                };
                                ShowMessageBox(GetErrorMesagerFromEnumMQTTDERErrType(errorType, maxKeyBitLength), messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }

                            // A failed conversion ends the task after the message, with no
                            // transfer and no log-window entry.
                            return;
                        }
                        else
                        {
                            // The new name keeps everything up to and including the last dot and
                            // appends "pem". For example, "C:\certs\ca.der" gives "ca." plus
                            // "pem", so the file becomes "C:\certs\ca.pem". A name with no dot
                            // gives LastIndexOf -1, so the Substring length is 0 and the name
                            // becomes just "pem".
                            var cerFile = Path.GetFileName(downloadFilePathName);
                            var pemDL = cerFile.Substring(0, cerFile.LastIndexOf(".") + 1) + "pem";
                            downloadFilePathName = Path.GetDirectoryName(downloadFilePathName) + Path.DirectorySeparatorChar + pemDL;
                            // The converted bytes are written next to the source file, replacing
                            // any file of that name, and that path is what gets transferred. It is
                            // not examined again.
                            File.WriteAllBytes(downloadFilePathName, convertedArray);
                        }
                    }
                    else if (resultCode == Communications.ResultCode.ErrorNeedDERFileFormat)
                    {
                        // Show an error: Certificate Size Over Limit
                        ShowMessageBox(GetErrorMesagerFromEnumMQTTDERErrType(Globals.TLSCryptographyHelper.EnumDERConvertErrorType.CerSize2KOver, 0), messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        // ErrorNeedDERFileFormat is reported with the certificate-size text, and
                        // the task stops without a transfer.
                        return;
                    }
                    else if (resultCode >= Communications.ResultCode.ErrorCertivifiedSomeError)
                    {
                        // Show an error: File format is invalid.
                        ShowMessageBox(GetErrorMesagerFromEnumMQTTDERErrType(Globals.TLSCryptographyHelper.EnumDERConvertErrorType.FileFormatErr, 0), messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        // A format error stops the task before any transfer.
                        return;
                    }
                    else if (resultCode != Communications.ResultCode.Normal)
                    {
                        // Show an error: Key length of the private key exceeds the limit.
                        int maxKeyBitLength = resultCode switch
                        {
                            Communications.ResultCode.ErrorInvalidKeyLengthEUDisplay =>
                              global::Communications.Defines.MAX_HW_RSAKEYBITLENGTH_PLC_KEG,
                            _ =>
                              global::Communications.Defines.MAX_HW_RSAKEYBITLENGTH_PLC_KE20S2S3,
                        };
                        // This uses the same code-to-text mapping as the conversion branch above:
                        // the certificate-size text for ErrorCerSizeOverLImit, and the key-length
                        // text for all other codes below ErrorCertivifiedSomeError.
                        var errorType = resultCode switch
                        {
                            Communications.ResultCode.ErrorCerSizeOverLImit =>
                              Globals.TLSCryptographyHelper.EnumDERConvertErrorType.CerSize2KOver,
                            _ =>
                              Globals.TLSCryptographyHelper.EnumDERConvertErrorType.PrivateKeySizeOver,
                        };
                        ShowMessageBox(GetErrorMesagerFromEnumMQTTDERErrType(errorType, maxKeyBitLength), messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        // A size or key-length error also ends the task with no transfer and no
                        // log-window entry.
                        return;
                    }
                }
                
                // The actual transfer runs only after every check has passed.
                // ReportMqttFileDownloadResult then reports the result of the transfer.
                transferAnswer = this.PLCCommunication.HandleMQTTCertificateDownload(mqttCmdOptType, downloadFilePathName, out Communications.MQTTorServerFunctionStatus mqttStatus);
                // Whether the transfer succeeded is decided by the status the device reports
                // through mqttStatus, which is passed on together with the answer number.
                ReportMqttFileDownloadResult(mqttCmdOptType, transferAnswer, mqttStatus);
            });
        }

        /// <summary>
        /// Reports the end of an MQTT or server-function file download in the log window: one
        /// file sent when the device stored it, else one failed, which is also shown as a message.
        /// transferAnswer is the library's answer number for the transfer, status what the device
        /// did.
        /// </summary>
        private void ReportMqttFileDownloadResult(Communications.PLCMQTTorServerFunctionCmdOptType type, int transferAnswer, Communications.MQTTorServerFunctionStatus status)
        {
            // Only the Stored status counts as success, and every other status is a failure.
            // Success logs one sent, none failed and no names. Failure logs none sent, one failed
            // and the command type's name, so a failed MQTTKEY transfer is listed as "MQTTKEY".
            // Both are logged under the DownloadUserProgram operation.
            bool stored = status == Communications.MQTTorServerFunctionStatus.Stored;
            UpdateLogWindow(DataFileManagerOperation.DownloadUserProgram, stored ? 1 : 0, stored ? 0 : 1, stored ? new string[0] : new string[] { type.ToString() });
            if (!stored)
            {
                ShowMessageBox(Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("COMMUNICATION_ERROR_OCCURS._0", "Communication error occurs."), messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Deletes the selected nodes of the directory tree, and then reloads and reselects their
        /// parent folder. The parent node is taken before the task starts, so the reload targets
        /// the folder that held the deleted items. The parent path is the parent's FolderPath
        /// joined with its Name.
        /// </summary>
        private void toolStripMenuItemFolderNodeDelete_Click(object sender, EventArgs e)
        {
            if (this.advDirTreeView.SelectedNode != null && this.advDirTreeView.SelectedNode.Parent.Tag is Communications.FileFolderInfo fileFolderInfo)
            {
                DevComponents.AdvTree.Node nodeParent = this.advDirTreeView.SelectedNode.Parent;
                Task.Factory.StartNew(delegate
                {
                    Thread.CurrentThread.CurrentCulture = Globals.Functions.GlobalFunctions.ConvertCurrentCulture(Thread.CurrentThread);
                    // The overload that takes a node collection shows its confirmation from this
                    // worker thread. It returns null when nothing can be deleted, the storage
                    // cannot be used, or the user answers No, and in that case nothing is
                    // reloaded.
                    Task<Communications.ResultCode> task = DeleteFileFolder(this.advDirTreeView.SelectedNodes);
                    if (task != null)
                    {
                        task.Wait();
                        if (task.Result == Communications.ResultCode.Normal)
                        {
                            // Waiting for the reload means the parent is selected and the address
                            // combo updated only after its list has been loaded.
                            LoadFileFolderList(fileFolderInfo.FolderPath + fileFolderInfo.Name, nodeParent).Wait();
                            this.advDirTreeView.SelectedNode = nodeParent;
                            UpdateAddressCombo(fileFolderInfo.FolderPath + fileFolderInfo.Name);
                        }
                    }
                });
            }
        }

        /// <summary>
        /// Delete removes the nodes selected in the file list on a worker thread. F2 is swallowed
        /// when no node, or more than one node, is selected, so a rename can only start with
        /// exactly one item selected. All other keys pass through.
        /// </summary>
        private void advFilesTreeView_KeyDown(object sender, KeyEventArgs e)
        {
            Keys keyData = e.KeyData;
            if (keyData != Keys.Delete)
            {
                if (keyData == Keys.F2 && (advFilesTreeView.SelectedNode == null || advFilesTreeView.SelectedNodes.Count > 1))
                {
                    e.SuppressKeyPress = true;
                }
            }
            else
            {
                Task.Factory.StartNew(delegate
                {
                    Thread.CurrentThread.CurrentCulture = Globals.Functions.GlobalFunctions.ConvertCurrentCulture(Thread.CurrentThread);
                    Task<Communications.ResultCode> task = DeleteFileFolder(advFilesTreeView.SelectedNodes);
                    if (task != null)
                    {
                        task.Wait();
                        if (task.Result == Communications.ResultCode.Normal)
                        {
                            string folderPath = String.Empty;
                            // The selected file node is read after the deletion. Its FolderPath is
                            // used only on Linux-series devices. Other devices take the path from
                            // the address combo, which GetAddressComboText reads on the UI thread.
                            Communications.FileFolderInfo currentFolder = (advFilesTreeView.SelectedNode.Tag as Communications.FileFolderInfo);
                            if (!Communications.Helper.IsLinuxSeries)
                            {
                                folderPath = GetAddressComboText();
                            }
                            else
                            {
                                folderPath = currentFolder.FolderPath;
                            }

                            // The reload is started but not waited for.
                            LoadFileFolderList(folderPath, advDirTreeView.SelectedNode);
                        }
                    }
                });
            }
        }

        /// <summary>
        /// Does the same deletion as the Delete key. On Linux-series devices the folder to reload
        /// is the directory tree's selected node, built from its FolderPath joined with its Name.
        /// </summary>
        private void deleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Task.Factory.StartNew(delegate
            {
                Thread.CurrentThread.CurrentCulture = Globals.Functions.GlobalFunctions.ConvertCurrentCulture(Thread.CurrentThread);
                Task<Communications.ResultCode> task = DeleteFileFolder(advFilesTreeView.SelectedNodes);
                // The directory node is read before the deletion is waited for, so it reflects the
                // selection at the time of the click.
                Communications.FileFolderInfo currentFolder = (advDirTreeView.SelectedNode.Tag as Communications.FileFolderInfo);
                if (task != null)
                {
                    task.Wait();
                    if (task.Result == Communications.ResultCode.Normal)
                    {
                        if (!Communications.Helper.IsLinuxSeries)
                        {
                            LoadFileFolderList(GetAddressComboText(), advDirTreeView.SelectedNode);
                        }
                        else
                        {
                            LoadFileFolderList(currentFolder.FolderPath + currentFolder.Name, advDirTreeView.SelectedNode);
                        }
                    }
                }
            });
        }

        /// <summary>
        /// Collects the FileFolderInfo tags of the given nodes and skips any node without one. With
        /// nothing collected, or when CanReadWriteSDCard refuses, it returns null and no question
        /// is asked. With more than one item it asks a plural question, and with one item it names
        /// that item. Only a Yes answer starts the deletion, whose Task is returned.
        /// </summary>
        private Task<Communications.ResultCode> DeleteFileFolder(DevComponents.AdvTree.NodeCollection deleteNodes)
        {
            List<Communications.FileFolderInfo> list = new List<Communications.FileFolderInfo>();
            // Every element is cast to an AdvTree Node, so the collection is expected to hold only
            // nodes.
            foreach (object selectedNode in deleteNodes)
            {
                if (((DevComponents.AdvTree.Node)selectedNode).Tag is Communications.FileFolderInfo fileFolderInfo)
                {
                    list.Add(fileFolderInfo);
                }
            }

            if (list.Count == 0)
            {
                return null;
            }

            if (CanReadWriteSDCard())
            {
                string confirmMessage;
                if (list.Count > 1)
                {
                    confirmMessage = string.Format(Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("DO_YOU_WANT_TO_DELETE_THOSE_ITEM_0", "Do you want to delete those {0} items?"), this.advFilesTreeView.SelectedNodes.Count);
                }
                else
                {
                    confirmMessage = string.Format(Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("DO_YOU_WANT_TO_DELETE_{0}?_0", "Do you want to delete {0}?"), list[0].Name);
                }

                if (ShowMessageBox(confirmMessage, messageBoxTitile, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    return DeleteFileFolder(list.ToArray());
                }
            }

            return null;
        }

        /// <summary>
        /// Builds one entry per file type, with no confirmation and no storage check. The folder is
        /// "\DATA0001" on FT1A and "\FCDATA01" otherwise. The name is "\DATALOG" for Datalog,
        /// "\RECIPE" for Recipe, and "\TRACE" for any other type. For example, Datalog and Recipe
        /// on FT1A give "\DATA0001" with "\DATALOG" and "\DATA0001" with "\RECIPE", and both are
        /// passed to the array overload in a single call.
        /// </summary>
        private Task DeleteFileFolder(Communications.PLCFileType[] types)
        {
            List<Communications.FileFolderInfo> list = new List<Communications.FileFolderInfo>();
            foreach (Communications.PLCFileType type in types)
            {
                Communications.FileFolderInfo fileFolderInfo = new Communications.FileFolderInfo();
                fileFolderInfo.Type = Communications.FileFolderType.File;
                if (Globals.Functions.GlobalFunctions.IsFT1A(Globals.Functions.GlobalFunctions.PLCType))
                {
                    fileFolderInfo.FolderPath = "\\DATA0001";
                }
                else
                {
                    fileFolderInfo.FolderPath = "\\FCDATA01";
                }

                if (type == Communications.PLCFileType.Datalog)
                {
                    fileFolderInfo.Name = "\\DATALOG";
                }
                else if (type == Communications.PLCFileType.Recipe)
                {
                    fileFolderInfo.Name = "\\RECIPE";
                }
                else
                {
                    fileFolderInfo.Name = "\\TRACE";
                }

                list.Add(fileFolderInfo);
            }

            return DeleteFileFolder(list.ToArray());
        }

        /// <summary>
        /// The returned Task, null when the user cancels, is not kept.
        /// </summary>
        private void btnPLCClearData_Click(object sender, EventArgs e)
        {
            PLCClearData();
        }

        /// <summary>
        /// Asks for confirmation on the calling thread, and only a No answer cancels with null. The
        /// worker then clears all device data while holding semOperation. It shows the
        /// communication-error text for CommunicationError, refreshes the device status in GUI mode
        /// for Normal, and shows a failure text for every other code.
        /// </summary>
        private Task PLCClearData()
        {
            if (ShowMessageBox(Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_CONTINUE_THE_CLEAR_OPERATION_50", "Are you sure to continue the Clear operation ?"), messageBoxTitile, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return null;
            }

            return Task.Factory.StartNew(delegate
            {
                try
                {
                    Thread.CurrentThread.CurrentCulture = Globals.Functions.GlobalFunctions.ConvertCurrentCulture(Thread.CurrentThread);
                    // The semaphore makes this wait for any clear, format, upload or download that
                    // is already holding it. The finally block releases it again whether or not
                    // the call failed.
                    semOperation.Wait();

                    ShowProgressBar(DataFileManagerOperation.PLCClearDeviceData);
                    Communications.ResultCode resultCode = this.PLCCommunication.ClearDataAll();
                    if (resultCode == Communications.ResultCode.CommunicationError)
                    {
                        ShowMessageBox(Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("COMMUNICATION_ERROR_OCCURS._0", "Communication error occurs."), messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else if (resultCode == Communications.ResultCode.Normal)
                    {
                        if (Mode == ActiveMode.GUI)
                        {
                            // Invoke runs the status refresh on the UI thread and blocks the
                            // worker until it has finished.
                            Invoke(new MethodInvoker(delegate
                            {
                                UpdatePLCStatus();
                            }));
                        }
                    }
                    else
                    {
                        ShowMessageBox(Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("PLC_CLEAR_DEVICE_DATA_OPERATION_FAIL_0", "Clearing Values of All Device Addresses failed."), messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                catch (Exception ex)
                {
                    CommonClasses.DataClasses.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new CommonClasses.DataClasses.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, Globals.Enums.ErrorType.Exception));
                }
                finally
                {
                    // The progress bar is closed and the semaphore released even when an exception
                    // was logged, so the next operation is not left waiting.
                    CloseProgressBarDialog();
                    semOperation.Release();
                }
            });
        }

        private void btnPLCClearError_Click(object sender, EventArgs e)
        {
            PLCClearErr();
        }

        /// <summary>
        /// Works like PLCClearData, with the same confirmation, semaphore, progress bar and result
        /// mapping, but calls ClearError and shows its own failure text.
        /// </summary>
        private Task PLCClearErr()
        {
            if (ShowMessageBox(Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_CONTINUE_THE_CLEAR_OPERATION_50", "Are you sure to continue the Clear operation ?"), messageBoxTitile, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return null;
            }

            return Task.Factory.StartNew(delegate
            {
                try
                {
                    Thread.CurrentThread.CurrentCulture = Globals.Functions.GlobalFunctions.ConvertCurrentCulture(Thread.CurrentThread);
                    // This takes the same semaphore as the other operations, so clearing the error
                    // waits for any operation that is still running.
                    semOperation.Wait();

                    ShowProgressBar(DataFileManagerOperation.PLCClearErrorData);
                    Communications.ResultCode resultCode = this.PLCCommunication.ClearError();
                    if (resultCode == Communications.ResultCode.CommunicationError)
                    {
                        ShowMessageBox(Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("COMMUNICATION_ERROR_OCCURS._0", "Communication error occurs."), messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else if (resultCode == Communications.ResultCode.Normal)
                    {
                        if (Mode == ActiveMode.GUI)
                        {
                            Invoke(new MethodInvoker(delegate
                            {
                                UpdatePLCStatus();
                            }));
                        }
                    }
                    else
                    {
                        ShowMessageBox(Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("PLC_CLEAR_ERR_INFO_OPERATION_FAIL_0", "Clearing Error failed."), messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                catch (Exception ex)
                {
                    CommonClasses.DataClasses.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new CommonClasses.DataClasses.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, Globals.Enums.ErrorType.Exception));
                }
                finally
                {
                    CloseProgressBarDialog();
                    semOperation.Release();
                }
            });
        }

        /// <summary>
        /// On PD machines the storage must pass IsSDCardPD, and FormatMemory is called with both
        /// flags true. On all other machines CanReadWriteSDCard must pass before Format runs.
        /// </summary>
        private void toolStripMenuItemStrageNodeFormat_Click(object sender, EventArgs e)
        {
            if (Globals.Objects.GlobalObjects.MachineType == Globals.Enums.MachineType.PD)
            {
                if (IsSDCardPD())
                {
                    FormatMemory(true, true);
                }
            }
            else if (CanReadWriteSDCard())
            {
                Format();
            }
        }

        /// <summary>
        /// The button goes straight to the CanReadWriteSDCard check and Format, with no PD branch.
        /// </summary>
        private void btnPLCFormatSDCard_Click(object sender, EventArgs e)
        {
            if (CanReadWriteSDCard())
            {
                Format();
            }
        }

        /// <summary>
        /// Formats the storage on a worker thread after a Yes answer. A write-protect error has its
        /// own message. On success in GUI mode both trees are cleared, the first directory node is
        /// selected, the address is reset to "/", and the info tab at index 1 is shown. Errors
        /// leave the views as they were.
        /// </summary>
        private Task Format()
        {
            if (ShowMessageBox(Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_CONTINUE_THE_FORMAT_OPERATION_50", "Are you sure to continue the Format operation ?"), messageBoxTitile, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return null;
            }

            return Task.Factory.StartNew(delegate
            {
                try
                {
                    Thread.CurrentThread.CurrentCulture = Globals.Functions.GlobalFunctions.ConvertCurrentCulture(Thread.CurrentThread);
                    semOperation.Wait();

                    ShowProgressBar(DataFileManagerOperation.FormatSDCard);
                    bool formatSuccess = false;
                    // int.MaxValue is passed to FormatStorage unchanged.
                    Communications.ResultCode resultCode = this.PLCCommunication.FormatStorage(int.MaxValue);
                    if (resultCode == Communications.ResultCode.CommunicationError)
                    {
                        ShowMessageBox(Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("COMMUNICATION_ERROR_OCCURS._0", "Communication error occurs."), messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else if (resultCode == Communications.ResultCode.ErrorWriteProtectError)
                    {
                        ShowMessageBox(Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("THE_SD_MEMORY_CARD_IS_WRITE_PR_0", "The External Memory Device is write protected."), messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else if (resultCode == Communications.ResultCode.Normal)
                    {
                        // Only a Normal result sets the flag, so every error code skips the view
                        // reset below.
                        formatSuccess = true;
                    }
                    else
                    {
                        ShowMessageBox(Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("FORMATTING_SD_MEMORY_CARD_FAIL_0", "Formatting SD memory card failed."), messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }

                    if (Mode == ActiveMode.GUI)
                    {
                        if (formatSuccess)
                        {
                            ClearDirandFileTreeView();
                            advDirTreeView.SelectedIndex = 0;
                            UpdateAddressCombo("/");
                            // The tab change is marshalled onto tabControlInfo's thread through
                            // Invoke, which waits until it has been applied.
                            tabControlInfo.Invoke(new MethodInvoker(() => tabControlInfo.SelectedTabIndex = 1));
                        }
                    }

                    CloseProgressBarDialog();
                }
                catch (Exception ex)
                {
                    CommonClasses.DataClasses.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new CommonClasses.DataClasses.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, Globals.Enums.ErrorType.Exception));
                }
                finally
                {
                    // The semaphore is released even when an exception was logged, so later
                    // operations can still run.
                    semOperation.Release();
                }
            });
        }

        private void toolStripMenuItemPLCNodeULUserProgram_Click(object sender, EventArgs e)
        {
            UploadUserProgram();
        }

        private void btnPLCProgramupload_Click(object sender, EventArgs e)
        {
            UploadUserProgram();
        }

        /// <summary>
        /// Nothing is uploaded for a remote IO slave, and the helper shows its message. The save
        /// dialog suggests the current PLC type's name plus ".zld", so a type named X gives
        /// "X.zld". Only OK starts an upload of the program with its parameters. Otherwise the
        /// method returns null.
        /// </summary>
        private Task UploadUserProgram()
        {
            if (IsRemoteIOSlave(showMessage: true))
            {
                return null;
            }

            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.FileName = Globals.Functions.GlobalFunctions.PLCType.ToString() + ".zld";
            saveFileDialog.Filter = Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("FILE_TYPE_DOWNLOADER", "ZLD Project File (*.zld)|*.zld");
            if (DialogResult.OK == saveFileDialog.ShowDialog())
            {
                return UploadUserProgram(saveFileDialog.FileName, Communications.TransferMode.ProgramAndParam);
            }

            return null;
        }

        /// <summary>
        /// Uploads to savePath on a worker thread while holding semOperation. CommunicationError
        /// and all other non-Normal codes show different messages, and Normal shows nothing.
        /// </summary>
        private Task UploadUserProgram(string savePath, Communications.TransferMode transMode)
        {
            return Task.Factory.StartNew(delegate
            {
                try
                {
                    Thread.CurrentThread.CurrentCulture = Globals.Functions.GlobalFunctions.ConvertCurrentCulture(Thread.CurrentThread);
                    semOperation.Wait();

                    ShowProgressBar(DataFileManagerOperation.UploadUserProgram);
                    Communications.ResultCode resultCode = this.PLCCommunication.UploadProgramFile(savePath, transMode);
                    if (resultCode == Communications.ResultCode.CommunicationError)
                    {
                        ShowMessageBox(Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("COMMUNICATION_ERROR_OCCURS._0", "Communication error occurs."), messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else if (resultCode != Communications.ResultCode.Normal)
                    {
                        ShowMessageBox(Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("ERROR_READING_FILE_01", "Error reading file '{0}'") + Environment.NewLine + Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("PLC_FAILED_UPLOAD_CONTROL_PROGRAM", "Failed to upload control program."), messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
                catch (Exception ex)
                {
                    CommonClasses.DataClasses.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new CommonClasses.DataClasses.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, Globals.Enums.ErrorType.Exception));
                }
                finally
                {
                    CloseProgressBarDialog();
                    semOperation.Release();
                }
            });
        }

        /// <summary>
        /// The menu item and both download buttons all go through the same file-dialog path.
        /// </summary>
        private void toolStripMenuItemPLCNodeDLUserProgram_Click(object sender, EventArgs e)
        {
            DownloadUserProgram();
        }

        private void btnPLCProgramdownload_Click(object sender, EventArgs e)
        {
            DownloadUserProgram();
        }

        /// <summary>
        /// This handler acts only while btnPLCProgramdownload is enabled, so it follows that
        /// button's state.
        /// </summary>
        private void btnPLCUserProgramDownload_Click(object sender, EventArgs e)
        {
            if (btnPLCProgramdownload.Enabled)
            {
                DownloadUserProgram();
            }
        }

        /// <summary>
        /// Lets the user choose a .zld file. Only OK passes the file on to the checks in
        /// DownloadUserProgramEx.
        /// </summary>
        private Task DownloadUserProgram()
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("FILE_TYPE_DOWNLOADER", "ZLD Project File (*.zld)|*.zld");
            if (DialogResult.OK == openFileDialog.ShowDialog())
            {
                return DownloadUserProgramEx(openFileDialog.FileName);
            }

            return null;
        }

        /// <summary>
        /// Runs the checks in order on the calling thread: the file's PLC type must be readable, it
        /// must match the current PLC type, the device state must be readable, and the user must
        /// confirm. Each failed step shows its message and returns null, so no transfer starts. For
        /// example, a file made for another model shows the compatibility message with the file's
        /// model name first and the current model name second.
        /// </summary>
        private Task DownloadUserProgramEx(string dlProgramPath)
        {
            if (PLCCommunication.GetPLCType(dlProgramPath, out Communications.PLCType plcType) != Communications.ResultCode.Normal)
            {
                // Only the file name fills {0}. With the fallback text, "a.zld" gives "Error
                // reading file 'a.zld'" followed by a line with "Invalid Data".
                ShowMessageBox(string.Format(Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("ERROR_READING_FILE_01", "Error reading file '{0}'" + Environment.NewLine + "Invalid Data"), System.IO.Path.GetFileName(dlProgramPath)), messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return null;
            }

            // The type read from the file is turned into the global PLC enum, so it can be
            // compared with GlobalFunctions.PLCType.
            Globals.Enums.EnumPLCTypes plcType2 = Globals.Functions.GlobalFunctions.GetEnumPLCFromPLCTypeCharacter((int)plcType);
            if (plcType2 != Globals.Functions.GlobalFunctions.PLCType)
            {
                ShowPLCErrorMessage(Communications.ResultCode.ErrorCompatibilityOtherModel, DataFileManagerOperation.None, Globals.Functions.GlobalFunctions.GetPLCTypeName(Globals.Functions.GlobalFunctions.GetPLCExtensionTypeCode(plcType2)), Globals.Functions.GlobalFunctions.GetPLCTypeName(Globals.Functions.GlobalFunctions.GetPLCExtensionTypeCode(Globals.Functions.GlobalFunctions.PLCType)));
                return null;
            }

            Communications.PLCState connectedPlcState = new Communications.PLCState();
            // GetPLCState fills the state through ref. Any result other than Normal is reported as
            // a communication error.
            if (Communications.ResultCode.Normal != PLCCommunication.GetPLCState(ref connectedPlcState))
            {
                // When download is launched and no PLC connected to PC.
                ShowMessageBox(Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("COMMUNICATION_ERROR_OCCURS._0", "Communication error occurs."), messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return null;
            }

            // Check operating status.
            string confirmMessage;
            // The message warns that the device will be stopped only when it reports that it runs.
            if (connectedPlcState.PLCOperatingStatus == Communications.PLCState.RunStopState.Run)
            {
                confirmMessage = Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("DOWNLOAD_PLCPROGRAM_PLCSTOP_CONFIRMATION_0", "PLC will be stopped before downloading the ZLD Project File. Do you want to proceed with the download?");
            }
            else
            {
                confirmMessage = Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("IDS_CONFIRM_DL_PROJECT", "Do you want to proceed with the download?");
            }

            // Both questions offer Yes and No, and only Yes starts the transfer task.
            if (ShowMessageBox(confirmMessage, messageBoxTitile, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
            {
                return DownloadUserProgram(dlProgramPath);
            }

            return null;
        }

        /// <summary>
        /// Sends the program on a worker thread while holding semOperation. In GUI mode the device
        /// status is refreshed on the UI thread after every attempt that did not throw, whether it
        /// succeeded or failed.
        /// </summary>
        private Task DownloadUserProgram(string dlProgramPath)
        {
            return Task.Factory.StartNew(delegate
            {
                try
                {
                    Thread.CurrentThread.CurrentCulture = Globals.Functions.GlobalFunctions.ConvertCurrentCulture(Thread.CurrentThread);
                    semOperation.Wait();

                    ShowProgressBar(DataFileManagerOperation.DownloadUserProgram);
                    Communications.ResultCode resultCode = this.PLCCommunication.DownloadProgramFile(dlProgramPath);
                    if (resultCode == Communications.ResultCode.CommunicationError)
                    {
                        ShowMessageBox(Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("COMMUNICATION_ERROR_OCCURS._0", "Communication error occurs."), messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else if (resultCode != Communications.ResultCode.Normal)
                    {
                        ShowMessageBox(Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("ERROR_READING_FILE_01", "Error reading file '{0}'") + Environment.NewLine + Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("PLC_FAILED_DOWNLOAD_CONTROL_PROGRAM", "Failed to download control program."), messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }

                    if (Mode == ActiveMode.GUI)
                    {
                        Invoke(new MethodInvoker(delegate
                        {
                            UpdatePLCStatus();
                        }));
                    }
                }
                catch (Exception ex)
                {
                    CommonClasses.DataClasses.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new CommonClasses.DataClasses.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, Globals.Enums.ErrorType.Exception));
                }
                finally
                {
                    CloseProgressBarDialog();
                    semOperation.Release();
                }
            });
        }

        /// <summary>
        /// Runs the firmware dialog modally on the UI thread and hands it the form's
        /// PLCCommunication. The status is refreshed only when the dialog reports that a download
        /// ran.
        /// </summary>
        private void btnPLCFirmwareDownload_Click(object sender, EventArgs e)
        {
            GUI.DownloadSystemProgramDialog downloadSystemProgramDialog = new GUI.DownloadSystemProgramDialog();
            downloadSystemProgramDialog.Owner = this;
            downloadSystemProgramDialog.PLCCommunition = this.PLCCommunication;
            downloadSystemProgramDialog.ShowDialog();
            if (downloadSystemProgramDialog.IsDownloadExecuted())
            {
                UpdatePLCStatus();
            }
        }

        /// <summary>
        /// Keeps a most-recent list of upload folders, capped at fileUploadHistoryMaxLimit. A new
        /// path removes the oldest entry (index 0) when the list is full, is added at the end, and
        /// the address combo is rebuilt from the list. A path that is already listed keeps its
        /// place. The ini slots are rewritten in either case. For example, with a limit of 3, list
        /// [A, B, C] plus D becomes [B, C, D], saved as UploadDir0=B, UploadDir1=C, UploadDir2=D.
        /// </summary>
        private void UpdateFolderPathToIniFile(string folderPath)
        {
            if (listOfUploadFoldesPath.Count == DataFileManager.fileUploadHistoryMaxLimit && !listOfUploadFoldesPath.Contains(folderPath))
            {
                listOfUploadFoldesPath.RemoveAt(0);
            }

            if (!listOfUploadFoldesPath.Contains(folderPath))
            {
                ClearComboBox();
                listOfUploadFoldesPath.Add(folderPath);

                for (int i = 0; i < listOfUploadFoldesPath.Count; i++)
                {
                    AddTextItemToAddressCombo(listOfUploadFoldesPath[i]);
                }
            }

            // Every slot is emptied first, so a list shorter than the limit leaves no old value in
            // its higher slots.
            for (int j = 0; j < fileUploadHistoryMaxLimit; j++)
            {
                // clear ini entries
                Globals.Functions.GlobalFunctions.PreferenceIni.WriteValue("DataFileManagerFileUpload", "UploadDir" + j.ToString(), "");
            }

            int k = 0;
            foreach (string path in listOfUploadFoldesPath)
            {
                // write ini entries
                Globals.Functions.GlobalFunctions.PreferenceIni.WriteValue("DataFileManagerFileUpload", "UploadDir" + k.ToString(), path);
                // Slots are numbered in list order from 0, which is the order
                // LoadFolderPathFromIni reads them back.
                k++;
            }
        }

        /// <summary>
        /// Reads slots 0 to fileUploadHistoryMaxLimit - 1 and skips empty values, so a gap between
        /// slots closes up in the list. The paths are added to the combo's items without clearing
        /// the existing items first.
        /// </summary>
        private void LoadFolderPathFromIni()
        {
            this.listOfUploadFoldesPath.Clear();
            for (int loopIndex = 0; loopIndex < fileUploadHistoryMaxLimit; loopIndex++)
            {
                string path = Globals.Functions.GlobalFunctions.PreferenceIni.ReadValue("DataFileManagerFileUpload", "UploadDir" + loopIndex.ToString());
                if (!(path == String.Empty))
                {
                    this.listOfUploadFoldesPath.Add(path);
                }
            }

            foreach (string path in listOfUploadFoldesPath)
            {
                if (path != String.Empty)
                {
                    cmbAddressBox.Items.Add(path);
                }
            }
        }

        /// <summary>
        /// Returns the combo text as a device path. When called from a worker thread, it calls
        /// itself through cmbAddressBox.Invoke, which blocks until the UI thread has set the
        /// captured address. Text in which no start of a device path is found is returned
        /// unchanged.
        /// </summary>
        private string GetAddressComboText()
        {
            string address = String.Empty;
            if (cmbAddressBox.InvokeRequired)
            {
                cmbAddressBox.Invoke(new MethodInvoker(() => { address = GetAddressComboText(); }));
            }
            else
            {
                address = cmbAddressBox.Text;
                int index = -1;
                if (!Communications.Helper.IsLinuxSeries)
                {
                    // For Windows Embedded based productions
                    index = address.IndexOf("/");
                }
                else
                {
                    // For Linux based productions
                    index = address.IndexOf(storagePathNameForLinuxUSB1);
                    if (index == -1)
                    {
                        index = address.IndexOf(storagePathNameForLinuxUSB2);
                    }
                }

                // An index of -1 means no path start was found, and the text is kept as it is.
                if (index >= 0)
                {
                    address = address.Substring(index);
                    if (!Communications.Helper.IsLinuxSeries)
                    {
                        // The storage prefix to remove is storagePathName, or storagePathNameUSB
                        // when the directory tree's selected node is on USB storage. For example,
                        // if the text from the first "/" is that prefix followed by "/LOG", the
                        // result is "/LOG".
                        string usbFolderName = this.storagePathName;
                        Communications.FileFolderInfo item = advDirTreeView.SelectedNode.Tag as Communications.FileFolderInfo;
                        if (item != null && item.StorageType == Communications.PDStorageType.USB)
                        {
                            usbFolderName = this.storagePathNameUSB;
                        }

                        if (address.StartsWith(usbFolderName))
                        {
                            address = address.Substring(usbFolderName.Length);
                        }
                    }
                    else
                    {
                        // Linux USB names are mapped to device roots. The USB1 prefix becomes
                        // "/exmem/A" and the USB2 prefix becomes "/exmem/B", so text holding the
                        // USB1 name followed by "/LOG" gives "/exmem/A/LOG".
                        if (address.StartsWith(storagePathNameForLinuxUSB1))
                        {
                            address = "/exmem/A" + address.Substring(storagePathNameForLinuxUSB1.Length);
                        }
                        else if (address.StartsWith(storagePathNameForLinuxUSB2))
                        {
                            address = "/exmem/B" + address.Substring(storagePathNameForLinuxUSB2.Length);
                        }
                    }
                }
            }

            return address;
        }
    }
}
