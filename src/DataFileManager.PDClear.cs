/*
 * Reads status from a connected target into the status grid, maps a series ID and machine type to
 * a model string, and runs clear and project-download operations started from buttons and menu
 * items. The status read and the type lookup run on the calling thread. Each clear operation first
 * asks for confirmation, then runs on a background task that waits on the shared semOperation
 * before it does anything. Inside that task, a progress callback and a final result line feed
 * progressList, and the communication call is made through PasswordWrapper. CompleteProgressList
 * and the semaphore release sit in a finally block, so they run on every path. Downloading picks a
 * project file through a dialog shown on the UI thread and passes the path to
 * DownloadProjectDataEx.
 */
using System;
using System.Drawing;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using System.Management;
using System.Threading.Tasks;
using System.Resources;
using System.Net.NetworkInformation;
using System.Configuration;

using Communications;


using DataFileManager.CommonClasses.DataClasses.ErrorLogHandler;
using DataFileManager.Globals.ResourceManagement;
using DataFileManager.Globals.Enums;
using DataFileManager.GUI;
using DataFileManager.Globals.Functions;

namespace DataFileManager
{
    public partial class DataFileManager : Form
    {
        /// <summary>
        /// Update GUI list view
        /// </summary>
        /// <param name="isReconnect">Whether to reconnect before reading.</param>
        private void UpdatePDStatus(bool isReconnect = false)
        {
            // These four structures are filled together by a single ReadTargetInformation call;
            // the rows below read from all of them.
            PDSystemInfo si;
            PDUserDataInfo ud;
            PDDriverVersion dv;
            PDMemoryCardStatus cs;

            // isReconnect is passed straight through, so a caller can ask for a reconnect before
            // the read; the default keeps the current connection.
            var ret = this.PDCommunication.ReadTargetInformation(out si, out ud, out dv, out cs,isReconnect: isReconnect);
            // On any result other than Success, the error is shown and the method returns before
            // the grid is cleared, so the rows from the previous read stay on screen.
            if (ret != ResultCode.Success)
            {
                ShowPDErrorMessage(ret, DataFileManagerOperation.None);
                return;
            }

            //Clear list
            dataGridViewXPLCStatus.Rows.Clear();

            //Setting values
            var typeName = GetTypeName(si.SeriesID, si.MachineTypeID);
            // Each AddPLCStatusList call appends one label/value row, so the on-screen order is
            // the order of these calls; section headers are rows with an empty value.
            this.AddPLCStatusList(XMLResourceManager.Default.GetMLString("WNV_UPLOAD_OI_TYPE_50", "Type Number:"), typeName);
            // Linux series targets take the system version from the user data block and get an
            // extra OS version row; other targets read the version from the system info.
            if (!Helper.IsLinuxSeries)
            {
                this.AddPLCStatusList(XMLResourceManager.Default.GetMLString("WNV_RUNTIME_VERSION_50", "System Software Version:"), si.SystemVersion);
            }
            else
            {
                this.AddPLCStatusList(XMLResourceManager.Default.GetMLString("WNV_RUNTIME_VERSION_50", "System Software Version:"), ud.SystemSoftVersion);
                this.AddPLCStatusList(XMLResourceManager.Default.GetMLString("OS_VERSION_50", "OS Version:"), ud.OSVersion);
            }
            // The free-space number is converted to text, passed through
            // Helper.FormatNumericByComma, and then placed into the localized "{0} Bytes" format.
            this.AddPLCStatusList(XMLResourceManager.Default.GetMLString("WNV_MEMORY_SPACE_50", "Free Space:"), string.Format(XMLResourceManager.Default.GetMLString("WNV_MEMORY_SPACE_UNIT_50", "{0} Bytes"), Helper.FormatNumericByComma(si.MemorySpace.ToString())));
            this.AddPLCStatusList(XMLResourceManager.Default.GetMLString("WNV_PROJECT_NAME_50", "Project Name:"), ud.ProjectName);
            this.AddPLCStatusList(XMLResourceManager.Default.GetMLString("WNV_MODIFIED_DATE_50", "Modified:"), ud.Timestanp.ToString());
            if (!Helper.IsLinuxSeries)
            {
                this.AddPLCStatusList(XMLResourceManager.Default.GetMLString("WNV_PROJECT_VERSION_50", "WindO/I-NV4 Version:"), ud.VersionNo[0].ToString() + "." + ud.VersionNo[1].ToString() + "." + ud.VersionNo[2].ToString() + (ud.VersionNo[3] > 0 ? ("." + ud.VersionNo[3].ToString()) : ""));
            }
            else
            {
                // Linux series targets supply the project version as a ready-made string, so no
                // parts are joined here.
                this.AddPLCStatusList(XMLResourceManager.Default.GetMLString("WNV_PROJECT_VERSION_50", "WindO/I-NV4 Version:"), ud.ProjectVersion);
            }
            this.AddPLCStatusList(XMLResourceManager.Default.GetMLString("WNV_TARGET_MEM_CARD_INFO_DLG_TITLE_50", "External Memory Device Information"), "");
            // The status starts as "Available" and only StateErr or StateNoMedia replace it, so
            // any other state value is shown as available.
            var tmcStatus = XMLResourceManager.Default.GetMLString("WNV_TARGET_MEM_CARD_INFO_STATUS_CONTENT_1_50", "Available");
            if (cs.Status == PDMemoryCardStatus.State.StateErr)
            {
                tmcStatus = XMLResourceManager.Default.GetMLString("WNV_TARGET_MEM_CARD_INFO_STATUS_CONTENT_2_50", "Not Available");
            }
            else if (cs.Status == PDMemoryCardStatus.State.StateNoMedia)
            {
                tmcStatus = XMLResourceManager.Default.GetMLString("WNV_TARGET_MEM_CARD_INFO_STATUS_CONTENT_3_50", "Not inserted");
            }
            this.AddPLCStatusList(XMLResourceManager.Default.GetMLString("WNV_TARGET_MEM_CARD_INFO_STATUS_50", "Status:"), tmcStatus);
            // Capacity, used space and free space on the external device are shown with plain
            // ToString, with no unit or comma grouping, unlike the internal free-space row above.
            this.AddPLCStatusList(XMLResourceManager.Default.GetMLString("TXT_TARGET_MEM_CARD_INFO_MEM_CAPACITY_50", "Memory Capacity:"), cs.MediaCapacity.ToString());
            this.AddPLCStatusList(XMLResourceManager.Default.GetMLString("WNV_TARGET_MEM_CARD_INFO_USED_SPACE_50", "Used Space:"), cs.UserSpace.ToString());
            this.AddPLCStatusList(XMLResourceManager.Default.GetMLString("WNV_TARGET_MEM_CARD_INFO_FREE_SPACE_50", "Free Space:"), cs.FreeSpace.ToString());

            // The font section is added only for non-Linux targets, and each row shows the
            // localized Installed or Not Installed text.
            if (!Helper.IsLinuxSeries)
            {
                this.AddPLCStatusList(XMLResourceManager.Default.GetMLString("WNV_TARGET_FONT_INFORMATION_1_50", "Font Information"), "");
                //Values of Font Info
                var yes = XMLResourceManager.Default.GetMLString("WNV_INSTALLED_50", "Installed");
                var no = XMLResourceManager.Default.GetMLString("WNV_NOT_INSTALLED_50", "Not Installed");

                this.AddPLCStatusList(XMLResourceManager.Default.GetMLString("WNV_TARGET_FONT_JAPANESE_LARGE_FONT_FIRST_50", "Japanese Large Font (First standard):"), ud.ExistsFont(PDUserDataInfo.Font.Japanese) ? yes : no);
                this.AddPLCStatusList(XMLResourceManager.Default.GetMLString("WNV_TARGET_FONT_JAPANESE_LARGE_FONT_SECOND_50", "Japanese Large Font (Second standard):"), ud.ExistsFont(PDUserDataInfo.Font.JapaneseSecond) ? yes : no);
                this.AddPLCStatusList(XMLResourceManager.Default.GetMLString("WNV_TARGET_FONT_CHINESE_FONT_50", "Chinese:"), ud.ExistsFont(PDUserDataInfo.Font.Chinese) ? yes : no);
                this.AddPLCStatusList(XMLResourceManager.Default.GetMLString("WNV_TARGET_FONT_TAIWANESE_FONT_50", "Taiwanese:"), ud.ExistsFont(PDUserDataInfo.Font.Taiwanese) ? yes : no);
                this.AddPLCStatusList(XMLResourceManager.Default.GetMLString("WNV_TARGET_FONT_KOREAN_FONT_50", "Korean:"), ud.ExistsFont(PDUserDataInfo.Font.Korean) ? yes : no);
                // The European row counts as installed if any of the regular, big italic or big
                // bold fonts exists. The three rows after it likewise combine a regular font with
                // its big bold variant.
                this.AddPLCStatusList(XMLResourceManager.Default.GetMLString("WNV_TARGET_FONT_EUROPEAN_LARGE_FONT_50", "European Large Font:"), ud.ExistsFont(PDUserDataInfo.Font.Eu) || ud.ExistsFont(PDUserDataInfo.Font.EuBigFontItalic) || ud.ExistsFont(PDUserDataInfo.Font.EuBigFontBold) ? yes : no);
                this.AddPLCStatusList(XMLResourceManager.Default.GetMLString("WNV_TARGET_FONT_CENTRAL_EUROPEAN_FONT_50", "Central European:"), ud.ExistsFont(PDUserDataInfo.Font.Ce) || ud.ExistsFont(PDUserDataInfo.Font.CeBigFontBold) ? yes : no);
                this.AddPLCStatusList(XMLResourceManager.Default.GetMLString("WNV_TARGET_FONT_BALTIC_FONT_50", "Baltic:"), ud.ExistsFont(PDUserDataInfo.Font.Lt) || ud.ExistsFont(PDUserDataInfo.Font.LtBigFontBold) ? yes : no);
                this.AddPLCStatusList(XMLResourceManager.Default.GetMLString("WNV_TARGET_FONT_CYRILLIC_FONT_50", "Cyrillic:"), ud.ExistsFont(PDUserDataInfo.Font.Cy) || ud.ExistsFont(PDUserDataInfo.Font.CyBigFontBold) ? yes : no);
            }
            // Only inner PLC series targets get the control function block; the default labels are
            // indented with leading spaces so they read as sub-rows of the title row.
            if (Helper.IsInnerPLCSeries)
            {
                AddPLCStatusList(XMLResourceManager.Default.GetMLString("WNV_CONTROL_FUNCTION_TITLE_50", "Control Function:"), string.Empty);
                // The raw RunStopStatus is first mapped by Communications.Helper.GetInnerPLCState
                // and then turned into display text.
                AddPLCStatusList(XMLResourceManager.Default.GetMLString("WNV_RUN_MODE_50", "   Control Function:"), ConvertTextforPLCOperatingStatus(Communications.Helper.GetInnerPLCState(ud.RunStopStatus)));
                AddPLCStatusList(XMLResourceManager.Default.GetMLString("WNV_SCAN_TIME_CURRENT_50", "   Scan Time(Current value):"), string.Concat(ud.ScanTimeCurrent.ToString(), " ", XMLResourceManager.Default.GetMLString("MS_0", "ms")));
                AddPLCStatusList(XMLResourceManager.Default.GetMLString("WNV_SCAN_TIME_MAXIMUM_50", "   Scan Time(Maximum value):"), string.Concat(ud.ScanTimeMax, " ", XMLResourceManager.Default.GetMLString("MS_0", "ms")));
                // ChangeStatus is compared as text, so only exactly "1" passes true, and any other
                // value passes false.
                AddPLCStatusList(XMLResourceManager.Default.GetMLString("WNV_TIMER_COUNTER_CHANGE_MODE_50", "   Timer/Counter setting value change mode:"), ConvertTextforTimerCounterPresetValueChange(ud.ChangeStatus == "1"));
                AddPLCStatusList(XMLResourceManager.Default.GetMLString("WNV_DATE_CONTROL_FUNCTION_50", "   Date:"), ud.PDCalendar);
                // The error row is empty only when both codes are "0". For example, ErrorCode "0"
                // with ExecutionError "12" shows "Error", and the two rows below show the raw
                // codes.
                AddPLCStatusList(XMLResourceManager.Default.GetMLString("WNV_ERROR_INFO_CONTROL_FUNCTION_50", "   Error information:"), ud.ErrorCode == "0" && ud.ExecutionError == "0" ? string.Empty : XMLResourceManager.Default.GetMLString("IDS_MESSAGE_102", "Error"));
                AddPLCStatusList(XMLResourceManager.Default.GetMLString("WNV_ERROR_CODE_GENERAL_50", "   Error code(General error:D8005):"), ud.ErrorCode.ToString());
                AddPLCStatusList(XMLResourceManager.Default.GetMLString("WNV_ERROR_CODE_USER_EXECUTE_50", "   Error code(User program execute error:D8005):"), ud.ExecutionError.ToString());

            }
            // Rows added to the grid can leave one selected, so the selection is cleared once all
            // rows are in.
            dataGridViewXPLCStatus.ClearSelection();
        }

        /// <summary>
        /// Gets the name of the type.
        /// </summary>
        /// <param name="seriesID">The series ID</param>
        /// <param name="typeID">The machine type Id</param>
        /// <returns></returns>
        public static string GetTypeName(PDSeriesID seriesID, int typeID)
        {
            // Exceptions here are logged and turned into the localized "Unknown" text, so callers
            // always get a string; the only method calls inside the try are the resource lookups.
            try
            {
                string typeName = "";
                // Each series maps to one fixed model pattern, except the three SV series below,
                // which depend on typeID; any series not listed falls to the default "Unknown".
                switch (seriesID)
                {
                    case PDSeriesID.FloppyType: // FD type
                        typeName = "HG1G-4VT22TF-*";
                        break;
                    case PDSeriesID.FT_SV3_SV3S_Siries: // SV3 type
                    case PDSeriesID.FT_SV2S_Siries: // SV2S type
                    case PDSeriesID.HG_SV2_Series: // SV2 type
                        // For the three SV series, typeID 34 selects the TT model and 32 the TN
                        // model; any other typeID, such as 33, gives "Unknown".
                        if (typeID == 34)
                        {
                            typeName = "HG2G-5TT22TF-*";
                        }
                        else if (typeID == 32)
                        {
                            typeName = "HG2G-5TN22TF-*";
                        }
                        else
                        {
                            typeName = XMLResourceManager.Default.GetMLString("WNV_UNKNOWN_50", "Unknown");
                        }
                        break;
                    case PDSeriesID.FT_V1_Series: // V1
                        typeName = "HG2G-5FT22TF-*";
                        break;
                    case PDSeriesID.FT_GP_PS4150_Series: //PS4150
                        typeName = "HG4G/3G-*JT22TF-*";
                        break;
                    case PDSeriesID.FT_GP_PS4151_Series: //PS4151
                        typeName = "HG4G/3G-*JT22MF-*";
                        break;
                    case PDSeriesID.WO_Mini_PS1450_Series: //PS1450
                        typeName = "HG1P-ST32*";
                        break;
                    case PDSeriesID.HG_LT3_Series: //LT3
                        typeName = "HG5G/4G/3G-V*XT22MF-*";
                        break;
                    case PDSeriesID.HG_LT4_Series: //LT4
                        typeName = "HG2G-V5FT22TF-*";
                        break;
                    case PDSeriesID.WO_PSA_7_PS6_WV1070S_Series:
                        typeName = "HG2J-7UT22TF-*";
                        break;
                    case PDSeriesID.WO_PSA_4_PS6_WV500_400_Series:
                        typeName = "HG1J-4FT22TG-*";
                        break;
                    case PDSeriesID.PS_15WVGA_Siries:
                        typeName = "FT2J-7U22*AF-*";
                        break;
                    case PDSeriesID.PS_PS4_HWW600:
                        typeName = "FT1J-4F1**AG-*";
                        break;
                    default:
                        typeName = XMLResourceManager.Default.GetMLString("WNV_UNKNOWN_50", "Unknown");
                        break;
                }
                return typeName;
            }
            catch (Exception e)
            {
                // The exception is recorded through ErrorLogHandler and not rethrown, so the
                // status grid still gets a type row.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(e.Message, e.StackTrace, ErrorType.Exception));
                return XMLResourceManager.Default.GetMLString("WNV_UNKNOWN_50", "Unknown");
            }
        }
        #region Menu - Clear Operation
        /// <summary>
        /// Handles the Click event of the btnPDClearAll control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btnPDClearAll_Click(object sender, EventArgs e)
        {
            // This passes the same combined value that ClearPDData tests for its clear-all branch.
            // Because the switch there has separate case labels for this value and for
            // AlarmLDataTrace, the two must differ.
            this.ClearPDData(PDDataType.AlarmLDataTrace | PDDataType.None);
        }

        /// <summary>
        /// Handles the Click event of the btnPDClearAlarm control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btnPDClearAlarm_Click(object sender, EventArgs e)
        {
            // Each clear button passes one PDDataType. The task returned by ClearPDData is not
            // awaited, so the handler returns while the clear continues in the background.
            this.ClearPDData(PDDataType.AlarmLDataTrace);
        }

        /// <summary>
        /// Handles the Click event of the btnPDClearData control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btnPDClearData_Click(object sender, EventArgs e)
        {
            this.ClearPDData(PDDataType.DataLogger);
        }

        /// <summary>
        /// Handles the Click event of the btnPDClearOperation control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btnPDClearOperation_Click(object sender, EventArgs e)
        {
            this.ClearPDData(PDDataType.OperationLog);
        }

        /// <summary>
        /// Handles the Click event of the btnPDClearAllDeviceValue control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btnPDClearAllDeviceValue_Click(object sender, EventArgs e)
        {
            // LKR_LK selects clearing the values of all device addresses, going by the label
            // ClearPDData shows for it.
            this.ClearPDData(PDDataType.LKR_LK);
        }
        #endregion

        #region Control function
        /// <summary>
        /// Handles the Click event of the btnPDClearControlDevice control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void btnPDClearControlDevice_Click(object sender, EventArgs e)
        {
            // The control-function buttons go through ClearInnerPLCData, which uses
            // InitializeInnerPLC instead of Initialize but follows the same flow.
            this.ClearInnerPLCData(InnerPLCDataType.ClearDevice);
        }

        /// <summary>
        /// Handles the Click event of the btnPDClearControlFunction control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void btnPDClearControlFunction_Click(object sender, EventArgs e)
        {
            this.ClearInnerPLCData(InnerPLCDataType.ControlFunctionError);
        }
        #endregion

        /// <summary>
        /// Clears the pd data.
        /// </summary>
        /// <param name="type">The type.</param>
        private System.Threading.Tasks.Task ClearPDData(PDDataType type)
        {
            // Only a No answer stops the operation, and then null is returned instead of a task,
            // so any caller that uses the result must check for null.
            if (this.ShowMessageBox(XMLResourceManager.Default.GetMLString("WNV_CONTINUE_THE_CLEAR_OPERATION_50", "Are you sure to continue the Clear operation ?"),
                                    messageBoxTitile, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return null;
            }
            // The clear runs on a background task, so the UI thread is free to show the progress
            // list while the target is being cleared.
            return Task.Factory.StartNew(() =>
            {
                try
                {
                    // The worker thread's culture is set through
                    // GlobalFunctions.ConvertCurrentCulture before any localized text is read on
                    // this thread.
                    Thread.CurrentThread.CurrentCulture = GlobalFunctions.ConvertCurrentCulture(System.Threading.Thread.CurrentThread);
                    // The task waits on the shared semOperation before touching the progress list;
                    // the finally block below releases it.
                    semOperation.Wait();
                    // The progress view is chosen from the requested type. The clear-all check
                    // uses the same combined value the clear-all button passes, and a value
                    // matching no branch shows no progress view.
                    if (type == (PDDataType.AlarmLDataTrace | PDDataType.None))
                    {
                        ShowProgressList(DataFileManagerOperation.PDClearData_All);
                    }
                    else if (type == PDDataType.AlarmLDataTrace)
                    {
                        ShowProgressList(DataFileManagerOperation.PDClearData_Alarm);
                    }
                    else if (type == PDDataType.DataLogger)
                    {
                        ShowProgressList(DataFileManagerOperation.PDClearData_Data);
                    }
                    else if (type == PDDataType.OperationLog)
                    {
                        ShowProgressList(DataFileManagerOperation.PDClearData_Operation);
                    }
                    else if (type == PDDataType.LKR_LK)
                    {
                        ShowProgressList(DataFileManagerOperation.PDClearData_LKRLK);
                    }

                    // Declare the method to synchronize the progress
                    Action<PDProcessingStage, ResultCode, int, string, int, int> progress = (stage, ret, percent, filename, filesize, dlsize) =>
                    {
                        this.progressList.Add(stage, ret, percent, filename, filesize, dlsize);
                    };

                    var result = ResultCode.Success;
                    var dclear = string.Empty;
                    // dclear is the label for the final result line; a type that matches no case
                    // leaves it empty.
                    switch (type)
                    {
                        //Clear alarm
                        case PDDataType.AlarmLDataTrace:
                            dclear = XMLResourceManager.Default.GetMLString("WNV_CLEAR_ALARM_LOG_DATA_1_50", "Clear Alarm Log Data...");
                            break;
                        //Clear data
                        case PDDataType.DataLogger:
                            dclear = XMLResourceManager.Default.GetMLString("WNV_CLEAR_DATA_LOG_DATA_1_50", "Clear Data Log Data...");
                            break;
                        //Clear operation
                        case PDDataType.OperationLog:
                            dclear = XMLResourceManager.Default.GetMLString("WNV_CLEAR_OPERATION_LOG_DATA_1_50", "Clear Operation Log Data...");
                            break;
                        //Clear all device values
                        case PDDataType.LKR_LK:
                            dclear = XMLResourceManager.Default.GetMLString("WNV_CLEAR_LKR_AND_LK_1_50", "Clear Values from All Device Addresses");
                            break;
                        //Clear all
                        case PDDataType.AlarmLDataTrace | PDDataType.None:
                            dclear = XMLResourceManager.Default.GetMLString("WNV_CLEAR_ALL_DATA_2_50", "Clear All Data...");
                            break;
                        default:
                            break;
                    }

                    // Declare the function of which while processed
                    Func<string, string, ResultCode> func = (user, password) =>
                    {
                        // Clear the list
                        this.progressList.Clear();

                        // clear the selected data
                        return this.PDCommunication.Initialize(type, user, password, progress);
                    };

                    // clear the selected data
                    result = this.PasswordWrapper(func, DataFileManagerOperation.None);
                    // result comes from PasswordWrapper running func. func empties progressList,
                    // so entries from any earlier call of it are dropped, and then calls
                    // PDCommunication.Initialize with the user, password and progress callback it
                    // receives.
                    if (result == ResultCode.Success)
                    {
                        // A summary line pairing the operation label with Succeeded, Cancelled or
                        // Failed is appended after the stage reports, with -1 as its last
                        // argument.
                        this.progressList.Add(dclear,
                                                XMLResourceManager.Default.GetMLString("WNV_SUCCEEDED_50", "Succeeded."), -1);
                    }
                    else if (result == ResultCode.CancelledError)
                    {
                        this.progressList.Add(dclear,
                                                XMLResourceManager.Default.GetMLString("WNV_PROGRESS_CANCELLED_50", "Cancelled."), -1);
                    }
                    else
                    {
                        this.progressList.Add(dclear,
                                                XMLResourceManager.Default.GetMLString("WNV_FAILED_50", "Failed."), -1);

                        // The error dialog is shown for every failure except a password mismatch
                        // outside Silent mode. For example, PasswordMismatch in a non-silent mode
                        // shows only the Failed line, while the same result in Silent mode also
                        // shows the dialog.
                        if (result != ResultCode.PasswordMismatch || this.Mode == ActiveMode.Silent)
                        {
                            ShowPDErrorMessage(result, DataFileManagerOperation.None);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions are only logged and not rethrown, so the returned task completes
                    // without a fault.
                    ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
                }
                finally
                {
                    // These run on every path, including after an exception, so the progress list
                    // is always completed and the semaphore is released for the next operation
                    // waiting on it.
                    this.CompleteProgressList();
                    semOperation.Release();
                }
            });
        }


        /// <summary>
        /// Clear data of Control device or Control function
        /// </summary>
        /// <param name="type">The type.</param>
        private System.Threading.Tasks.Task ClearInnerPLCData(InnerPLCDataType type)
        {
            // The same confirmation as ClearPDData is used; a No answer returns null instead of a
            // task.
            if (this.ShowMessageBox(XMLResourceManager.Default.GetMLString("WNV_CONTINUE_THE_CLEAR_OPERATION_50", "Are you sure to continue the Clear operation ?"),
                                    messageBoxTitile, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return null;
            }
            return Task.Factory.StartNew(() =>
            {
                try
                {
                    Thread.CurrentThread.CurrentCulture = GlobalFunctions.ConvertCurrentCulture(System.Threading.Thread.CurrentThread);
                    // Like ClearPDData, this waits on semOperation inside the task, and the
                    // finally block below releases it.
                    semOperation.Wait();

                    // Any value other than ClearDevice shows the control-function-error progress
                    // view.
                    if (type == InnerPLCDataType.ClearDevice)
                    {
                        ShowProgressList(DataFileManagerOperation.PDClearControlDevice);
                    }
                    else
                    {
                        ShowProgressList(DataFileManagerOperation.PDClearControlFunctionError);
                    }

                    // Declare the method to synchronize the progress
                    Action<PDProcessingStage, ResultCode, int, string, int, int> progress = (stage, ret, percent, filename, filesize, dlsize) =>
                    {
                        this.progressList.Add(stage, ret, percent, filename, filesize, dlsize);
                    };

                    var result = ResultCode.Success;
                    var dclear = string.Empty;
                    // The result-line label is taken from the type; an unmatched value leaves it
                    // empty.
                    switch (type)
                    {
                        case InnerPLCDataType.ControlFunctionError:
                            dclear = XMLResourceManager.Default.GetMLString("WNV_CONTEXT_MENU_CLEAR_CONTROL_FUNCATION_ERROR", "Clear Control function’s error");
                            break;
                        case InnerPLCDataType.ClearDevice:
                            dclear = XMLResourceManager.Default.GetMLString("WNV_CONTEXT_MENU_CLEAR_VALUE_OF_CONTROL_DEVICES", "Clear Values of Control devices");
                            break;
                        default:
                            break;
                    }

                    // Declare the function of which while processed
                    Func<string, string, ResultCode> func = (user, password) =>
                    {
                        // Clear the list
                        this.progressList.Clear();

                        // clear the selected data
                        return this.PDCommunication.InitializeInnerPLC(type, user, password, progress);
                    };

                    // clear the selected data
                    result = this.PasswordWrapper(func, DataFileManagerOperation.None);
                    // result comes from PasswordWrapper running func, which clears progressList
                    // and then calls PDCommunication.InitializeInnerPLC with the credentials and
                    // progress callback. The outcome is then summarised as in ClearPDData.
                    if (result == ResultCode.Success)
                    {
                        this.progressList.Add(dclear,
                                                XMLResourceManager.Default.GetMLString("WNV_SUCCEEDED_50", "Succeeded."), -1);
                    }
                    else if (result == ResultCode.CancelledError)
                    {
                        this.progressList.Add(dclear,
                                                XMLResourceManager.Default.GetMLString("WNV_PROGRESS_CANCELLED_50", "Cancelled."), -1);
                    }
                    else
                    {
                        this.progressList.Add(dclear,
                                                XMLResourceManager.Default.GetMLString("WNV_FAILED_50", "Failed."), -1);

                        // As in ClearPDData, a password mismatch shows the error dialog only in
                        // Silent mode; every other failure always shows it.
                        if (result != ResultCode.PasswordMismatch || this.Mode == ActiveMode.Silent)
                        {
                            ShowPDErrorMessage(result, DataFileManagerOperation.None);
                        }
                    }
                }
                catch (Exception ex)
                {
                    ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
                }
                finally
                {
                    // Completing the progress list and releasing semOperation here keeps a failed
                    // clear from holding the semaphore.
                    this.CompleteProgressList();
                    semOperation.Release();
                }
            });
        }
        #region Downloading
        /// <summary>
        /// Handles the Click event of the toolStripMenuItemPDNodeDLUserProgram control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void toolStripMenuItemPDNodeDLUserProgram_Click(object sender, EventArgs e)
        {
            this.DownloadProjectData();
        }

        /// <summary>
        /// The toolbar button starts the same download flow as the tree-node menu item above.
        /// </summary>
        private void btnPDProjectdownload_Click(object sender, EventArgs e)
        {
            this.DownloadProjectData();
        }

        /// <summary>
        /// Download the project data
        /// </summary>
        private System.Threading.Tasks.Task DownloadProjectData()
        {
            // The file filter depends on the target. Non-Linux targets accept only .znv files,
            // Linux targets not in HMI boot mode accept .znv or .znx, and Linux targets in boot
            // mode accept only .znx.
            var ofd = new OpenFileDialog();
            if (!Helper.IsLinuxSeries)
            {
                ofd.Filter = XMLResourceManager.Default.GetMLString("FILE_TYPE_ZNV", "Project File (*.znv)|*.znv");
            }
            else if (!this.HMIBootMode)
            {
                ofd.Filter = XMLResourceManager.Default.GetMLString("FILE_TYPE_ZNV_ZNX", "Project File (*.znv)|*.znv|Project File (*.znx)|*.znx");
            }
            else
            {
                ofd.Filter = XMLResourceManager.Default.GetMLString("FILE_TYPE_ZNX", "ZNX Project File (*.znx)|*.znx");
            }
            // The dialog is shown on the UI thread through Invoke, which runs it at once when
            // called there (the buttons) and waits for it from another thread (a command).
            if (DialogResult.OK == (DialogResult)this.Invoke(new Func<DialogResult>(() => ofd.ShowDialog())))
            {
                // The chosen path is handed to DownloadProjectDataEx and its task is returned. If
                // the dialog is closed without OK, the method returns null instead of a task.
                return this.DownloadProjectDataEx(ofd.FileName);
            }
            return null;
        }
        #endregion
    }
}
