/*
 * Runs the main form's device-side operations: format or clear the external memory card, read
 * device values into a CSV file, write device values from a CSV file, plus a few menu handlers.
 * Each long operation starts a background task that sets the thread culture, waits on the shared
 * semOperation semaphore and releases it in finally, and reports stages through progressList. Each
 * device call is wrapped as a (user, password) delegate and passed to PasswordWrapper, which
 * re-invokes it with credentials from passwordDlg while the device answers IncorrectPassword. The
 * task-starting methods return null when the user declines a confirmation or file dialog, so
 * callers must allow for a null task.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.Linq;
using System.Windows.Forms;
using System.Management;
using Communications;
using DataFileManager.CommonClasses.DataClasses;
using DataFileManager.Globals.Enums;
using DataFileManager.Globals.ResourceManagement;
using DataFileManager.Globals.Functions;
using DataFileManager.CommonClasses.DataClasses.ErrorLogHandler;
using DataFileManager.GUI;

namespace DataFileManager
{
    public partial class DataFileManager : Form
    {
#region PD function
        /// <summary>
        /// Confirms on the calling thread, then starts a background task that initializes the
        /// memory card using only the MemoryCard folder type. It returns null when the user answers
        /// No.
        /// </summary>
        Task FormatMemory(bool bIsSD, bool frommenu = false)
        {
            if (this.ShowMessageBox(XMLResourceManager.Default.GetMLString("WNV_CONTINUE_THE_FORMAT_OPERATION_50",
               "Are you sure to continue the Format operation ?"), messageBoxTitile, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return null;

            return Task.Factory.StartNew(() =>
            {
                try
                {
                    // Applies the culture from GlobalFunctions to this worker thread, so
                    // formatting and resource lookups made on it follow that culture.
                    Thread.CurrentThread.CurrentCulture = GlobalFunctions.ConvertCurrentCulture(Thread.CurrentThread);
                    // Waiting here holds this operation until the semaphore is free, so it does
                    // not share progressList with another running operation; the finally block
                    // always releases it.
                    semOperation.Wait();

                    ShowProgressList(DataFileManagerOperation.PDFormatMemory);

                    var bSucceeded = false;

                    // Forwards each stage report from PDCommunication straight into progressList,
                    // so the list shows device-side progress as it arrives.
                    Action<PDProcessingStage, ResultCode, int, string, int, int> progress = (stage, ret, percent, filename, filesize, dlsize) =>
                    {
                            progressList.Add(stage, ret, percent, filename, filesize, dlsize);
                    };

                    // PasswordWrapper may invoke this once per credential attempt. Clearing
                    // progressList first means only the stages of the latest attempt stay visible.
                    Func<string, string, ResultCode> inner = (user, password) =>
                    {
                            progressList.Clear();

                            return PDCommunication.InitializeMemoryCard(new PDFolderType[1] { PDFolderType.MemoryCard }, user, password, progress);
                    };

                    // No operation is passed, so it defaults to None; on the older-system path
                    // PasswordWrapper then offers only the first user name in the dialog.
                    var result = PasswordWrapper(inner);

                    if (result == ResultCode.Ok)
                    {
                        bSucceeded = true;
                        // The summary row uses -1 in the numeric slot, the same placeholder the
                        // stage rows use for values that do not apply.
                        progressList.Add(XMLResourceManager.Default.GetMLString("WNV_INITIALIZING_MEMORY_CARD_DATA_50", "Initializing External Memory Device data..."), XMLResourceManager.Default.GetMLString("WNV_SUCCEEDED_50", "Succeeded."), -1);
                    }
                    else if (result == ResultCode.UserCancel)
                    {
                        progressList.Add(XMLResourceManager.Default.GetMLString("WNV_INITIALIZING_MEMORY_CARD_DATA_50", "Initializing External Memory Device data..."), XMLResourceManager.Default.GetMLString("WNV_PROGRESS_CANCELLED_50", "Cancelled."), -1);
                    }
                    else
                    {
                        progressList.Add(XMLResourceManager.Default.GetMLString("WNV_INITIALIZING_MEMORY_CARD_DATA_50", "Initializing External Memory Device data..."), XMLResourceManager.Default.GetMLString("WNV_FAILED_50", "Failed."), -1);
                        // In Normal mode PasswordWrapper returns IncorrectPassword only after the
                        // user closes the password dialog, and it has already shown the message
                        // itself, so no second message appears. In Silent mode no dialog was
                        // shown, so the error is reported here.
                        if(result != ResultCode.IncorrectPassword || this.Mode == ActiveMode.Silent)
                            ShowPDErrorMessage(result, DataFileManagerOperation.PDFormatMemory);
                    }

                    // The view refresh happens only after a success in Normal mode. The tree is
                    // cleared, the first node is selected and the address combo returns to the
                    // root "/" because the card contents have been replaced.
                    if (this.Mode == ActiveMode.Normal)
                    {
                        if (bSucceeded)
                        {
                            // The task runs on a pool thread, so control updates are marshalled to
                            // the UI thread through Invoke.
                            this.Invoke((MethodInvoker)delegate
                            {
                                ClearDirandFileTreeView();
                                advDirTreeView.SelectedIndex = 0;
                                UpdateAddressCombo("/");
                            });

                             tabControlInfo.Invoke((MethodInvoker)delegate { tabControlInfo.SelectedTabIndex = (int)TabPageLayout.ExternalMemory; });
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions are logged and not rethrown, so the task always completes without
                    // a fault and callers cannot detect a failure from the task status.
                    ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
                }
                finally
                {
                    // Runs even after an exception, so the progress list is always closed and the
                    // semaphore always released.
                    CompleteProgressList();
                    semOperation.Release();
                }
            });
        }

        /// <summary>
        /// The dialog chooses which folder types to clear. The returned task is not awaited, so the
        /// click handler returns at once.
        /// </summary>
        private void btnClearExternal_Click(object sender, EventArgs e)
        {
            var initializeDlg = new CFInitializeDialog();

            if (DialogResult.OK == initializeDlg.ShowDialog())
            {
                ClearMemoryData(initializeDlg.SelectedItems.ToArray());
            }
        }
        /// <summary>
        /// Follows the same confirm, run and summarise flow as FormatMemory, but clears the folder
        /// types the caller chose and leaves the tree view unchanged afterwards.
        /// </summary>
        Task ClearMemoryData(PDFolderType[] types)
        {
            if (this.ShowMessageBox(XMLResourceManager.Default.GetMLString("WNV_CONTINUE_THE_CLEAR_OPERATION_50",
               "Are you sure to continue the Clear operation ?"), messageBoxTitile, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                return null;

            return Task.Factory.StartNew(() =>
            {
                try
                {
                    Thread.CurrentThread.CurrentCulture = GlobalFunctions.ConvertCurrentCulture(Thread.CurrentThread);
                    semOperation.Wait();

                    ShowProgressList(DataFileManagerOperation.PDClearDataFromMemory);

                    Action<PDProcessingStage, ResultCode, int, string, int, int> progress = (stage, ret, percent, filename, filesize, dlsize) =>
                    {
                            progressList.Add(stage, ret, percent, filename, filesize, dlsize);
                    };

                    Func<string, string, ResultCode> inner = (user, password) =>
                    {
                            progressList.Clear();

                            return PDCommunication.InitializeMemoryCard(types, user, password, progress);
                    };

                    var result = PasswordWrapper(inner);

                    if (result == ResultCode.Ok)
                    {
                        progressList.Add(XMLResourceManager.Default.GetMLString("WNV_INITIALIZING_MEMORY_CARD_DATA_50", "Initializing External Memory Device data..."), XMLResourceManager.Default.GetMLString("WNV_SUCCEEDED_50", "Succeeded."), -1);
                    }
                    else if (result == ResultCode.UserCancel)
                    {
                        progressList.Add(XMLResourceManager.Default.GetMLString("WNV_INITIALIZING_MEMORY_CARD_DATA_50", "Initializing External Memory Device data..."), XMLResourceManager.Default.GetMLString("WNV_PROGRESS_CANCELLED_50", "Cancelled."), -1);
                    }
                    else
                    {
                        progressList.Add(XMLResourceManager.Default.GetMLString("WNV_INITIALIZING_MEMORY_CARD_DATA_50", "Initializing External Memory Device data..."), XMLResourceManager.Default.GetMLString("WNV_FAILED_50", "Failed."), -1);
                        // No operation is passed here, so the error message is shown without
                        // operation-specific context.
                        if (result != ResultCode.IncorrectPassword || this.Mode == ActiveMode.Silent)
                            ShowPDErrorMessage(result);
                    }
                }
                catch (Exception ex)
                {
                    ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
                }
                finally
                {
                    CompleteProgressList();
                    semOperation.Release();
                }
            });
        }

        /// <summary>
        /// The dialog's device list comes from the connected target. On OK the PD read path runs,
        /// which first asks where to save the CSV file.
        /// </summary>
        private void btnPDReadDeviceData_Click(object sender, EventArgs e)
        {
            var ReadDeviceDataDlg = new DeviceDataDialog(DataFileManagerOperation.PDReadDeviceData);
            ReadDeviceDataDlg.DeviceList = GetDeviceInfoFromConnectedTarget();

            if (DialogResult.OK == ReadDeviceDataDlg.ShowDialog())
            {
                ReadDeviceDataPD(ReadDeviceDataDlg.SelectedDevice, ReadDeviceDataDlg.SelectedAddress, ReadDeviceDataDlg.SelectedDataCount);
            }
        }

        /// <summary>
        /// Asks for a CSV save path, then starts the PLC read. The default name is the device
        /// abbreviation followed by the address, so abbreviation "X" with address 100 suggests
        /// "X100". It returns null on cancel.
        /// </summary>
        Task ReadDeviceDataPLC(DeviceInfo device, int address, int count)
        {
            var dlg = new SaveFileDialog();
            // CheckFileExists is false so that a new, not yet existing file name can be chosen.
            dlg.CheckFileExists = false;
            dlg.Filter = XMLResourceManager.Default.GetMLString("DEVICE_DATA_FILTER", "Device Data File (*.csv)") + "|*.csv;*.CSV";
            dlg.FileName = device.Abbreviation + address.ToString();
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                return ReadDeviceDataPLC(device, address, count, dlg.FileName);
            }

            return null;
        }
        /// <summary>
        /// Uses the same save dialog as the PLC variant but hands the path to PDReadDeviceData,
        /// which goes through the password flow.
        /// </summary>
        Task ReadDeviceDataPD(DeviceInfo device, int address, int count)
        {
            var dlg = new SaveFileDialog();
            dlg.CheckFileExists = false;
            dlg.Filter = XMLResourceManager.Default.GetMLString("DEVICE_DATA_FILTER", "Device Data File (*.csv)") + "|*.csv;*.CSV";
            dlg.FileName = device.Abbreviation + address.ToString();
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                return PDReadDeviceData(device, address, count, dlg.FileName);
            }

            return null;
        }

        /// <summary>
        /// The PLC path uses a progress-bar dialog instead of progressList and calls the device
        /// without PasswordWrapper, so no credentials are involved.
        /// </summary>
        Task ReadDeviceDataPLC(DeviceInfo device, int address, int count, string saveFilePath)
        {
            return Task.Factory.StartNew(() =>
            {
                try
                {
                    Thread.CurrentThread.CurrentCulture = GlobalFunctions.ConvertCurrentCulture(Thread.CurrentThread);
                    semOperation.Wait();

                    ShowProgressBarDialog(DataFileManagerOperation.ReadDeviceData);

                    // For HexLong devices the requested count is doubled before the read, so
                    // asking for 10 values requests 20.
                    if (device.DataType == DeviceDataType.HexLong)
                        count *= 2;

                    byte[] data;
                    // device.Type is converted to OperandTypeReadWriteNBytes by numeric value
                    // through Enum.ToObject, with no check that the value is defined in that enum.
                    var ret = PLCCommunication.ReadDeviceData((OperandTypeReadWriteNBytes)Enum.ToObject(typeof(OperandTypeReadWriteNBytes), device.Type), address, count, out data);

                    if (ret == ResultCode.Ok)
                    {
                        ushort[] data1 = null;
                        // The byte-to-ushort helper is chosen by data type: CopyByteToUshort for
                        // HexShort and ConvertByteToUshort for every other type. The CSV is
                        // written from whichever result is produced.
                        if (device.DataType == DeviceDataType.HexShort)
                            data1 = Helper.CopyByteToUshort(data);
                        else
                            data1 = Helper.ConvertByteToUshort(data);

                        ret = CreateDeviceDataFile(data1, saveFilePath);
                    }

                    // Any non-Ok result, whether from the device read or from writing the file,
                    // produces the same communication-error message.
                    if (ret != ResultCode.Ok)
                        ShowMessageBox(XMLResourceManager.Default.GetMLString("COMMUNICATION_ERROR_OCCURS._0", "Communication error occurs."), messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Error);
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
        /// The CSV file is written inside the delegate, so a file failure becomes the delegate's
        /// result and PasswordWrapper returns it without retrying.
        /// </summary>
        Task PDReadDeviceData(DeviceInfo device, int address, int count, string saveFilePath)
        {
            return Task.Factory.StartNew(() =>
            {
                try
                {
                    Thread.CurrentThread.CurrentCulture = GlobalFunctions.ConvertCurrentCulture(Thread.CurrentThread);
                    semOperation.Wait();

                    // result is assigned inside the delegate and then overwritten by
                    // PasswordWrapper's return value, which is the value used for the summary.
                    ResultCode result;

                    ShowProgressList(DataFileManagerOperation.PDReadDeviceData);

                    Action<PDProcessingStage, ResultCode, int, string, int, int> progress = (stage, ret, percent, filename, filesize, dlsize) =>
                    {
                            progressList.Add(stage, ret, percent, filename, filesize, dlsize);
                    };

                    Func<string, string, ResultCode> inner = (user, password) =>
                    {
                        progressList.Clear();

                        ushort[] data;
                        // This path casts device.Type straight to PDDeviceID, whereas the write
                        // path converts it through Enum.ToObject.
                        result = PDCommunication.ReadDeviceData((PDDeviceID)device.Type, device.DataType, address, count, out data, user, password, progress);

                        if (result == ResultCode.Ok)
                        {
                            // The CreateFolder stage is reused to show the CSV write: first
                            // Processing, then Failed or Ok.
                            progressList.Add(PDProcessingStage.CreateFolder, ResultCode.Processing, -1, "", -1, -1);
                            result = CreateDeviceDataFile(data, saveFilePath);
                            if (result != ResultCode.Ok)
                            {
                                progressList.Add(PDProcessingStage.CreateFolder, ResultCode.Failed, -1, "", -1, -1);
                            }
                            else
                            {
                                progressList.Add(PDProcessingStage.CreateFolder, ResultCode.Ok, -1, "", -1, -1);
                            }
                        }

                        return result;
                    };

                    // Passing PDReadDeviceData makes PasswordWrapper offer up to three users on
                    // older systems, as it does for other read-type operations.
                    result = PasswordWrapper(inner, DataFileManagerOperation.PDReadDeviceData);

                    if (result == ResultCode.Ok)
                    {
                        // Unlike format and clear, this method has no separate cancel branch:
                        // every non-Ok result is summarised as Failed.
                        progressList.Add(XMLResourceManager.Default.GetMLString("READ_DEVICE_DATA_50", "Read Device Address Data"), XMLResourceManager.Default.GetMLString("WNV_SUCCEEDED_50", "Succeeded."), -1);
                    }
                    else
                    {
                        progressList.Add(XMLResourceManager.Default.GetMLString("READ_DEVICE_DATA_50", "Read Device Address Data"), XMLResourceManager.Default.GetMLString("WNV_FAILED_50", "Failed."), -1);
                        if (result != ResultCode.IncorrectPassword || this.Mode == ActiveMode.Silent)
                            ShowPDErrorMessage(result, DataFileManagerOperation.PDReadDeviceData, Path.GetFileName(saveFilePath));
                    }
                }
                catch (Exception ex)
                {
                    ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
                }
                finally
                {
                    CompleteProgressList();
                    semOperation.Release();
                }
            });
        }

        /// <summary>
        /// Writes one value per line as a decimal number followed by a comma and the platform
        /// newline, so data {5, 300} gives the lines "5," and "300,". FileMode.Create truncates any
        /// existing file. Any exception returns FileReadError.
        /// </summary>
        private ResultCode CreateDeviceDataFile(ushort[] data, string filePath)
        {
            bool bFileExists = false;
            try
            {
                using (var fs = new FileStream(filePath, FileMode.Create))
                {
                    using (var streamWriter = new StreamWriter(fs))
                    {
                        // The flag is set only after the stream opens. If opening fails, nothing
                        // is deleted; if writing fails midway, the partly written file is removed.
                        bFileExists = true;
                        for (int i = 0; i < data.Length; i++)
                        {
                            // ReadDeviceDataFile strips the trailing comma this line adds, so the
                            // two methods read and write the same format.
                            streamWriter.Write(String.Format("{0:D},", data[i]) + Environment.NewLine);
                        }
                    }
                }
            }
            catch
            {
                if (bFileExists)
                    File.Delete(filePath);

                return ResultCode.FileReadError;
            }
            return ResultCode.Ok;
        }

        /// <summary>
        /// Same as the read handler, but it also passes the dialog's system-reset choice through to
        /// the device write.
        /// </summary>
        private void btnPDWriteDeviceData_Click(object sender, EventArgs e)
        {
            var WriteDeviceDataDlg = new DeviceDataDialog(DataFileManagerOperation.PDWriteDeviceData);
            WriteDeviceDataDlg.DeviceList = GetDeviceInfoFromConnectedTarget();

            if (DialogResult.OK == WriteDeviceDataDlg.ShowDialog())
            {
                WriteDeviceDataPD(WriteDeviceDataDlg.SelectedDevice, WriteDeviceDataDlg.SelectedAddress, WriteDeviceDataDlg.SelectedDataCount, WriteDeviceDataDlg.SelectedSystemReset);
            }
        }
        /// <summary>
        /// Loops on an open-file dialog until a usable CSV file is chosen or the dialog is
        /// cancelled. A missing file is reported here and the dialog opens again. It returns the
        /// started write task, or null on cancel or, outside Normal mode, after a read error.
        /// </summary>
        Task WriteDeviceDataPD(DeviceInfo device, int address, int count, bool isSystemReset = false)
        {
            var dlg = new OpenFileDialog();
            dlg.Filter = XMLResourceManager.Default.GetMLString("DEVICE_DATA_FILTER", "Device Data File (*.csv)") + "|*.csv;*.CSV";
            // CheckFileExists is false, so a nonexistent name reaches the File.Exists check below,
            // which reports it and opens the dialog again.
            dlg.CheckFileExists = false;
            while (true)
            {
                // The default name is set again on every pass, so each re-prompt starts from
                // abbreviation + address + ".csv".
                dlg.FileName = device.Abbreviation + address.ToString() + ".csv";
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    if (!File.Exists(dlg.FileName))
                    {
                        string filename = Path.GetFileName(dlg.FileName);

                        string title = XMLResourceManager.Default.GetMLString("FILE_OPEN_1", "File Open");
                        string message = XMLResourceManager.Default.GetMLString("FILE_OPEN_FILE_NOT_FOUND_0", "{0}&#xA;File not found.&#xA;Check the file name and try again.");
                        message = string.Format(message, filename);

                        ShowMessageBox(message, title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        continue;
                    }

                    ushort[] data;
                    if (ReadDeviceDataFile(out data, dlg.FileName) == ResultCode.Ok)
                    {
                        // The file must hold at least count values. With count 10, a 12-line file
                        // writes its first 10 values, while an 8-line file is an error. Normal
                        // mode asks again; other modes stop and return null.
                        if (data.Length < count)
                        {
                            ShowPDErrorMessage(ResultCode.FileReadError, DataFileManagerOperation.PDWriteDeviceData);
                            if (this.Mode == ActiveMode.Normal)
                                continue;
                            else
                                break;
                        }
                        // Trims extra values so exactly count values are sent to the device.
                        Array.Resize(ref data, count);
                        return PDWriteDeviceData(device, address, data, isSystemReset);
                    }
                    else
                    {
                        ShowPDErrorMessage(ResultCode.FileReadError, DataFileManagerOperation.PDWriteDeviceData);
                        if (this.Mode == ActiveMode.Normal)
                            continue;
                        else
                            break;
                    }
                }
                else
                {
                    break;
                }
            }

            return null;
        }

        /// <summary>
        /// isSystemReset is passed to the device call unchanged. The operation is passed to
        /// PasswordWrapper so that, on older systems, the dialog offers users 1 and 2.
        /// </summary>
        Task PDWriteDeviceData(DeviceInfo device, int address, ushort[] data, bool isSystemReset = false)
        {
            return Task.Factory.StartNew(() =>
            {
                try
                {
                    Thread.CurrentThread.CurrentCulture = GlobalFunctions.ConvertCurrentCulture(Thread.CurrentThread);
                    semOperation.Wait();

                    ShowProgressList(DataFileManagerOperation.PDWriteDeviceData);

                    Action<PDProcessingStage, ResultCode, int, string, int, int> progress = (stage, ret, percent, filename, filesize, dlsize) =>
                    {
                            progressList.Add(stage, ret, percent, filename, filesize, dlsize);
                    };
                    Func<string, string, ResultCode> inner = (user, password) =>
                    {
                            progressList.Clear();

                            // device.Type is converted to PDDeviceID by numeric value through
                            // Enum.ToObject.
                            return PDCommunication.WriteDeviceData((PDDeviceID)Enum.ToObject(typeof(PDDeviceID), device.Type), device.DataType, address, data, isSystemReset, user, password, progress);
                    };

                    var result = PasswordWrapper(inner, DataFileManagerOperation.PDWriteDeviceData);

                    if (result == ResultCode.Ok)
                    {
                        progressList.Add(XMLResourceManager.Default.GetMLString("WRITE_DEVICE_DATA_50", "Write Device Address Data"), XMLResourceManager.Default.GetMLString("WNV_SUCCEEDED_50", "Succeeded."), -1);
                    }
                    else
                    {
                        progressList.Add(XMLResourceManager.Default.GetMLString("WRITE_DEVICE_DATA_50", "Write Device Address Data"), XMLResourceManager.Default.GetMLString("WNV_FAILED_50", "Failed."), -1);
                        if (result != ResultCode.IncorrectPassword || this.Mode == ActiveMode.Silent)
                            ShowPDErrorMessage(result);
                    }
                }
                catch (Exception ex)
                {
                    ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
                }
                finally
                {
                    CompleteProgressList();
                    semOperation.Release();
                }
            });
        }
        /// <summary>
        /// Parses the format CreateDeviceDataFile writes: trailing commas are stripped from each
        /// line, then the rest is parsed as a ushort, so "300," gives 300. A blank line,
        /// non-numeric text or a value above 65535 throws, which is logged and returns
        /// FileReadError.
        /// </summary>
        private ResultCode ReadDeviceDataFile(out ushort[] data, string filePath)
        {
            var list = new List<ushort>();
            // The out parameter is given an empty array first, so on failure the caller gets an
            // empty array and not a partly filled one.
            data = list.ToArray();

            try
            {
                using (var fs = new FileStream(filePath, FileMode.Open, FileAccess.Read))
                {
                    using (var streamReader = new StreamReader(fs))
                    {
                        string str;
                        while ((str = streamReader.ReadLine()) != null)
                        {
                            str = str.TrimEnd(',');
                            list.Add(ushort.Parse(str));
                        }
                    }
                }
            
                // The result is copied into data only after the whole file has parsed.
                data = list.ToArray();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
                return ResultCode.FileReadError;
            }

            return ResultCode.Ok;
        }

        private void btnPDOption_Click(object sender, EventArgs e)
        {
            ShowHelp();
        }

        private void btnPDHelp_Click(object sender, EventArgs e)
        {
            ShowHelp();
        }

        /// <summary>
        /// Errors while showing the revision history are logged and not shown to the user.
        /// </summary>
        private void BtnPDRevisonHistory_Click(object sender, EventArgs e)
        {
            try
            {
                ShowRevisionHistoryHelp();
            }
            catch (Exception ex)
            {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        private void btnAbout_Click(object sender, EventArgs e)
        {
            var aboutDlg = new AboutDialog();
            aboutDlg.ShowDialog();
        }

        /// <summary>
        /// After the options dialog closes, the preference file is read again. Command-line logging
        /// is enabled only when the value is exactly "1"; a missing key defaults to "0" and
        /// disables it.
        /// </summary>
        private void btnPDDFMOption_Click(object sender, EventArgs e)
        {
            var OptionDlg = new DataFileManagerOption();
            OptionDlg.ShowDialog();
            if ("1" == GlobalFunctions.PreferenceIni.ReadValue("Common", "CommandLineLog Enable", "0"))
            {
                OutputRunHistory = true;
            }
            else
            {
                OutputRunHistory = false;
            }
            // The log file is named after the current day, so a new file is used each calendar
            // day. The path is rebuilt only when the options dialog closes.
            string fileName = "DFMLog" + DateTime.Now.ToString("yyyyMMdd") + ".txt";
            // When no folder is configured, the user's Personal folder is used.
            string folderPath = GlobalFunctions.PreferenceIni.ReadValue("Common", "CommandLineLog SavedFolderPath", Environment.GetFolderPath(Environment.SpecialFolder.Personal));
            RunHistoryFilePath = folderPath + "\\" + fileName;
        }
#endregion

        /// <summary>
        /// Maps a series ID to its display label. Any value not listed gets the localized "Unknown"
        /// text.
        /// </summary>
        public string GetPDName(PDSeriesID seriesID)
        {
            string seriesName;
            switch (seriesID)
            {
                case PDSeriesID.HG4G_3G_Multimedia:
                    seriesName = "HG4G/3G(Multimedia)";
                    break;
                case PDSeriesID.HG4G_3G:
                    seriesName = "HG4G/3G";
                    break;
                case PDSeriesID.HG2G_5F:
                    seriesName = "HG2G-5F";
                    break;
                case PDSeriesID.HG2G_5T:
                    seriesName = "HG2G-5T";
                    break;
                case PDSeriesID.HG1G:
                    seriesName = "HG1G";
                    break;
                case PDSeriesID.HG1P:
                    seriesName = "HG1P";
                    break;
                case PDSeriesID.HG5G_4G_3G_V:
                    seriesName = "HG5G/4G/3G-V";
                    break;
                case PDSeriesID.HG2G_V:
                    seriesName = "HG2G-V";
                    break;
                case PDSeriesID.HG2J:
                    seriesName = "HG2J";
                    break;
                case PDSeriesID.FT2J:
                    seriesName = "FT2J";
                    break;
                case PDSeriesID.HG1J:
                    seriesName = "HG1J";
                    break;
                case PDSeriesID.FT1J:
                    seriesName = "FT1J";
                    break;
                default:
                    seriesName = XMLResourceManager.Default.GetMLString("WNV_UNKNOWN_50", "Unknown");
                    break;
            }

            return seriesName;
        }
        /// <summary>
        /// Runs func with credentials and returns its result. Silent mode makes one attempt with
        /// the command-line credentials. Normal mode retries while func returns IncorrectPassword:
        /// each retry re-reads target information, prepares passwordDlg and invokes func again with
        /// the entered credentials. If the dialog is cancelled, the method returns
        /// IncorrectPassword.
        /// </summary>
        public ResultCode PasswordWrapper(Func<string, string, ResultCode> func, DataFileManagerOperation operation = DataFileManagerOperation.None)
        {
            // These start as empty instances; they only receive values from ReadTargetInformation
            // after a failed password attempt.
            PDSystemInfo systemInfo = new PDSystemInfo();
            PDUserDataInfo userData = new PDUserDataInfo();
            PDDriverVersion driverVer = new PDDriverVersion();
            PDMemoryCardStatus memoryCardStatus = new PDMemoryCardStatus();

            var result = ResultCode.IllegalOperation;
            var user = string.Empty;
            var password = string.Empty;
            bool bShowPasswordIncorrectMessage = false;

            // The first incorrect-password message is shown only in Normal mode with hasUserInfo
            // set. After the first failure the flag is set, so every later failure shows the
            // message before the dialog opens again.
            if (this.Mode == ActiveMode.Normal && this.hasUserInfo)
            {
                bShowPasswordIncorrectMessage = true;
            }

            if (this.Mode == ActiveMode.Silent)
            {
                // Silent mode makes a single attempt and does not retry; the result falls through
                // to the final return unchanged.
                result = func.Invoke(this.CommandUser, this.CommandPassword);
            }
            else
            {
                // If either command-line credential is set, both are used for the first attempt;
                // otherwise the first attempt uses empty strings.
                if (!String.IsNullOrEmpty(CommandUser) || !String.IsNullOrEmpty(CommandPassword))
                {
                    user = CommandUser;
                    password = CommandPassword;
                }
                while (true)
                {
                    result = func.Invoke(user, password);
                    // Any result other than IncorrectPassword, including success, ends the loop at
                    // once.
                    if (result != ResultCode.IncorrectPassword)
                    {
                        return result;
                    }

                    if (bShowPasswordIncorrectMessage)
                    {
                        ShowPDErrorMessage(result);
                    }

                    bShowPasswordIncorrectMessage = true;

                    // Target information is read again on each failed attempt. If that read fails,
                    // its error is shown and returned instead of IncorrectPassword.
                    result = PDCommunication.ReadTargetInformation(out systemInfo, out userData, out driverVer, out memoryCardStatus);
                    if (ResultCode.Ok != result)
                    {
                        ShowPDErrorMessage(result);
                        return result;
                    }

                    // When the system is a Linux series or its version is above 4.54, the dialog
                    // is flagged accordingly and no user list is prepared here.
                    if (Helper.IsLinuxSeries || Convert.ToDecimal(systemInfo.SystemVersion) > 4.54M)
                    {
                        passwordDlg.HasImplementedAOcommand = true;
                    }
                    else
                    {
                        passwordDlg.HasImplementedAOcommand = false;
                        // The list is built only while UserList is null. Because it is kept on the
                        // shared passwordDlg, later calls that reach this branch reuse the list
                        // built by the first operation.
                        if (passwordDlg.UserList == null)
                        {
                            // For write-type operations the list holds user 1, plus user 2 when
                            // PasswordFlag2 is 1 and the name is not empty.
                            if (operation == DataFileManagerOperation.PDDownloadFileToMemoryWhileRunning ||
                                operation == DataFileManagerOperation.PDWriteDeviceData ||
                                operation == DataFileManagerOperation.PDMakeFolder ||
                                operation == DataFileManagerOperation.PDRenameFileFolder ||
                                operation == DataFileManagerOperation.PDDownloadToExternal ||
                                operation == DataFileManagerOperation.PDDeleteFromExternal)
                            {
                                var listUser = new List<string>();
                                if (!String.IsNullOrEmpty(userData.UserNama1)) listUser.Add(userData.UserNama1);
                                if (userData.PasswordFlag2 == 1 && !String.IsNullOrEmpty(userData.UserNama2))
                                    listUser.Add(userData.UserNama2);
                                passwordDlg.UserList = listUser.ToArray();
                            }
                            else if (operation == DataFileManagerOperation.PDUploadFileFromMemory ||
                                operation == DataFileManagerOperation.PDUploadLog ||
                                operation == DataFileManagerOperation.PDReadDeviceData ||
                                operation == DataFileManagerOperation.PDUploadFromExternal)
                            {
                                var listUser = new List<string>();
                                if (!String.IsNullOrEmpty(userData.UserNama1)) listUser.Add(userData.UserNama1);
                                if (userData.PasswordFlag2 == 1 && !String.IsNullOrEmpty(userData.UserNama2))
                                    listUser.Add(userData.UserNama2);
                                if (userData.PasswordFlag3 == 1 && !String.IsNullOrEmpty(userData.UserNama3))
                                    listUser.Add(userData.UserNama3);
                                passwordDlg.UserList = listUser.ToArray();
                            }
                            else
                            {
                                // Every other operation offers only user 1's name, added even when
                                // it is empty.
                                passwordDlg.UserList = new string[] { userData.UserNama1 };
                            }
                            // Removes repeated names, so when users 1 and 2 share a name only one
                            // entry is kept.
                            passwordDlg.UserList = passwordDlg.UserList.Distinct().ToArray();
                        }
                    }

                    // Closing the dialog with anything other than OK ends the loop, and the method
                    // then returns IncorrectPassword; callers in Normal mode do not report that
                    // result again.
                    if (DialogResult.OK != ShowDialogOnParent(passwordDlg, this))
                    {
                        break;
                    }
                    // The entered credentials feed the next invoke, which clears progressList and
                    // tries the operation again.
                    user = passwordDlg.User;
                    password = passwordDlg.Password;
                }
                return ResultCode.IncorrectPassword;
            }
            return result;
        }
    }
}
