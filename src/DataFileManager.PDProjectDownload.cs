/*
 * Checks a project file chosen for download to the connected device, reconciles the dialog's
 * download options with what the file's version allows, and then runs the transfer on a background
 * task. DownloadProjectDataEx reads the series, version and OS version from the file, rejects a
 * series mismatch or an unsupported version, forces or asks for option changes, copies the options
 * into a DownloadProjectOptionInfo, asks for a final confirmation and passes everything to
 * DownloadProjectData. DownloadProjectData waits on semOperation so it cannot overlap other
 * operations. It builds progress and prompt callbacks for the communication layer to call during
 * the transfer, runs the transfer through PasswordWrapper and records success or failure in
 * progressList. In silent mode the options dialog is skipped and the options are read from the
 * preference file. GetLoaderFilePath maps a device series to a loader binary under the
 * executable's ConfigurationData folder.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;
using System.IO;
using System.Diagnostics;
using System.Threading.Tasks;

using System.Security.Cryptography;

using DataFileManager.CommonClasses;
using DataFileManager.Globals.Objects;
using DataFileManager.Globals.Constants;
using DataFileManager.Globals.Functions;
using DataFileManager.Globals.Communication;

namespace DataFileManager
{
	public partial class DataFileManager : Form
	{
    /// <summary>
    /// Returns null whenever the download is abandoned, whether the file is rejected or the user
    /// answers No or cancels, and otherwise returns the running task from DownloadProjectData, so
    /// callers must check for null before awaiting. Checks and option fixes run in a fixed order:
    /// file information, series, version support, forced options, the options dialog, and then the
    /// confirmation.
    /// </summary>
    private Task DownloadProjectDataEx(string znvOrZnxFilePath)
    {
      // The extension is compared without regard to case, so "proj.znx" and "PROJ.ZNX" both count
      // as ZNX, and any other extension is handled as a ZNV file.
      downloadProjectDlg.IsDownloadZNX = String.Compare(Path.GetExtension(znvOrZnxFilePath), ".ZNX", true) == 0;
      downloadProjectDlg.Size = downloadProjectDlg.IsDownloadZNX ? znxDownload : znvDownload;
      Communications.PDSeriesID seriesID = default(Communications.PDSeriesID);
      string versionZNV = null;
      string OSVersionZNV = null;

      // The result is not checked until the log-data support flag has been worked out and stored
      // on the dialog, so that flag is set even when reading the file fails.
      var result = PDCommunication.GetZNVOrZNXInformation(znvOrZnxFilePath, ref seriesID, ref versionZNV, ref OSVersionZNV);
      var isSupportSaveLogDataInZNVFile = false;
      // Linux-series devices always support keeping log data in the file, whatever version the
      // file reports.
      if (Communications.Helper.IsLinuxSeries)
      {
        isSupportSaveLogDataInZNVFile = true;
      }
      else
      {
        decimal versionZNVNum;
        // If the version does not parse, the flag stays false. For example, "04.63" parses to
        // 4.63, which passes the 4.63 threshold, while "04.62" fails it.
        if (Decimal.TryParse(versionZNV, out versionZNVNum))
        {
          // The normalized text is stored back into versionZNV because the same string is passed
          // to IsSupportZNVVersion and parsed again further down.
          versionZNV = versionZNVNum.ToString(); // Remove a leading zero.
          isSupportSaveLogDataInZNVFile = Decimal.Parse(versionZNV) >= 04.63M;
        }
      }

      downloadProjectDlg.IsSupportSaveLogDataInZNVFile = isSupportSaveLogDataInZNVFile;
      // On failure the error names only the file, and no dialog is shown.
      if (result != Communications.ResultCode.OK)
      {
        ShowPDErrorMessage(result, DataFileManagerOperation.PDDownloadProjectData, Path.GetFileName(znvOrZnxFilePath));
        return null;
      }

      // The file must target the same series as the connected device. On Linux series the message
      // also receives "/ZNX", and on other series it receives an empty string.
      if (seriesID != PDSystemInfo.SeriesID)
      {
        string deviceName = Communications.Helper.IsLinuxSeries ? "/ZNX" : String.Empty;
        ShowPDErrorMessage(Communications.ResultCode.InconsistentSeriesERror, DataFileManagerOperation.None, deviceName, GetPDName(PDSystemInfo.SeriesID));
        return null;
      }

      if (!PDCommunication.IsSupportZNVVersion(seriesID, OSVersionZNV, versionZNV))
      {
        ShowPDErrorMessage(Communications.ResultCode.InconsistentZNVVersion, DataFileManagerOperation.PDDownloadProjectData, Path.GetFileName(znvOrZnxFilePath));
        return null;
      }
      
      // This branch covers older runtimes on non-Linux series, with file versions up to 4.54 such
      // as "04.54" or "4.50". It forces three options on and skips the options dialog at the end
      // of the else branch entirely, so these files go straight to the final confirmation.
      if (!Communications.Helper.IsLinuxSeries && Decimal.Parse(versionZNV) <= 04.54M)
      {
        if (Mode != ActiveMode.Silent)
        {
          // The warning appears only when at least one of the three boxes is off and the mode is
          // interactive. Any answer other than Yes abandons the download.
          if (!(downloadProjectDlg.cbDownloadRuntimeSystem.Checked &&
                         downloadProjectDlg.cbDownloadFonts.Checked &&
                         downloadProjectDlg.cbClearKeepDevices.Checked))
          {
            if (ShowMessageBox(Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("INVALID_DOWNLOAD_PARAMETER_FOR_OLD_RUNTIME_VERSION"),
                                            messageBoxTitile,
                                            MessageBoxButtons.YesNo,
                                            MessageBoxIcon.Warning) != DialogResult.Yes) return null;
          }
        }

        // The boxes are set unconditionally, so silent mode gets the same forced values with no
        // prompt.
        downloadProjectDlg.cbDownloadRuntimeSystem.Checked = true;
        downloadProjectDlg.cbDownloadFonts.Checked = true;
        downloadProjectDlg.cbClearKeepDevices.Checked = true;
      }
      else
      {
        // This branch covers files newer than 4.54 that cannot keep log data, which on non-Linux
        // series means versions below 4.63. Clearing all three logs is mandatory here.
        if (!isSupportSaveLogDataInZNVFile)
        {
          if (Mode != ActiveMode.Silent)
          {
            if (!(downloadProjectDlg.cbClearAlarmLogData.Checked &&
                           downloadProjectDlg.cbClearDataLogData.Checked &&
                           downloadProjectDlg.cbClearOperationLogData.Checked))
            {
              if (ShowMessageBox(Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("INVALID_DOWNLOAD_PARAMETER_FOR_OLD_RUNTIME_VERSION_V1110"),
                                              messageBoxTitile,
                                              MessageBoxButtons.YesNo,
                                              MessageBoxIcon.Warning) != DialogResult.Yes) return null;
            }
          }

          downloadProjectDlg.cbClearAlarmLogData.Checked = true;
          downloadProjectDlg.cbClearDataLogData.Checked = true;
          downloadProjectDlg.cbClearOperationLogData.Checked = true;
          // A second check applies here: downloading the runtime system while keeping the
          // keep-device data is refused. Yes turns the clearing on, and No abandons the download.
          if (Mode != ActiveMode.Silent)
          {
            if (downloadProjectDlg.cbDownloadRuntimeSystem.Checked && !downloadProjectDlg.cbClearKeepDevices.Checked)
            {
              if (ShowMessageBox(Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("INVALID_DOWNLOAD_PARAMETER_FOR_NEW_RUNTIME_VERSION"),
                                messageBoxTitile,
                                MessageBoxButtons.YesNo,
                                MessageBoxIcon.Warning) == DialogResult.Yes)
              {
                downloadProjectDlg.cbClearKeepDevices.Checked = true;
              }
              else
              {
                return null;
              }
            }
          }
        }
        else
        {
          // When log data can be kept, the prompt appears only if the runtime system is being
          // downloaded and none of keep devices, alarm, data or operation logs is set to be
          // cleared. Checking any one of them avoids the prompt.
          if (Mode != ActiveMode.Silent)
          {
            if (downloadProjectDlg.cbDownloadRuntimeSystem.Checked && !downloadProjectDlg.cbClearKeepDevices.Checked &&
                        !downloadProjectDlg.cbClearAlarmLogData.Checked && !downloadProjectDlg.cbClearDataLogData.Checked &&
                        !downloadProjectDlg.cbClearOperationLogData.Checked)
            {
              if (ShowMessageBox(Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("INVALID_DOWNLOAD_PARAMETER_FOR_NEW_RUNTIME_VERSION_V1110"),
                                              messageBoxTitile,
                                              MessageBoxButtons.YesNo,
                                              MessageBoxIcon.Warning) == DialogResult.Yes)
              {
                downloadProjectDlg.cbClearKeepDevices.Checked = true;
              }
              else
              {
                return null;
              }
            }
          }
        }

        // In silent mode the checkboxes are overwritten from the "HMI Download" preference
        // section. Only the exact text "1" counts as true, and a missing key defaults to "0"
        // (ladder execution defaults to "1"). Log-clear boxes are read only when log data can be
        // kept, so the values forced earlier survive in the other case.
        if (Mode == ActiveMode.Silent)
        {
          // ZNX files read a different preference key for the same runtime checkbox, because for
          // ZNX that box means forcing system software and OS.
          if (downloadProjectDlg.IsDownloadZNX)
          {
            downloadProjectDlg.cbDownloadRuntimeSystem.Checked =
              GlobalFunctions.PreferenceIni.ReadValue("HMI Download", "Download System Software and OS forcibly", "0") == "1";
          }
          else
          {
            downloadProjectDlg.cbDownloadRuntimeSystem.Checked =
              GlobalFunctions.PreferenceIni.ReadValue("HMI Download", "Download Runtime System", "0") == "1";
          }

          downloadProjectDlg.cbDownloadFonts.Checked =
            GlobalFunctions.PreferenceIni.ReadValue("HMI Download", "Download Fonts", "0") == "1";
          downloadProjectDlg.cbClearKeepDevices.Checked =
            GlobalFunctions.PreferenceIni.ReadValue("HMI Download", "Initialize LK & LKR Address Data", "0") == "1";
          if (isSupportSaveLogDataInZNVFile)
          {
            downloadProjectDlg.cbClearAlarmLogData.Checked =
              GlobalFunctions.PreferenceIni.ReadValue("HMI Download", "Clear Alarm Log Data", "0") == "1";
            downloadProjectDlg.cbClearDataLogData.Checked =
              GlobalFunctions.PreferenceIni.ReadValue("HMI Download", "Clear Data Log Data", "0") == "1";
            downloadProjectDlg.cbClearOperationLogData.Checked =
              GlobalFunctions.PreferenceIni.ReadValue("HMI Download", "Clear Operation Log Data", "0") == "1";
          }

          // The ladder checkbox is touched only on inner-PLC series. A ZNX download disables and
          // unchecks it, so ladder execution is never requested with an OS download.
          if (Communications.Helper.IsInnerPLCSeries)
          {
            downloadProjectDlg.cbExecuteLadder.Checked =
              GlobalFunctions.PreferenceIni.ReadValue("HMI Download", "Execute the ladder programs automatically", "1") == "1";

            if (downloadProjectDlg.IsDownloadZNX)
            {
              downloadProjectDlg.cbExecuteLadder.Enabled = false;
              downloadProjectDlg.cbExecuteLadder.Checked = false;
            }
            else
            {
              downloadProjectDlg.cbExecuteLadder.Enabled = true;
            }
          }
        }

        // In interactive mode the options dialog opens already showing any values forced above,
        // and anything other than OK abandons the download.
        if ((Mode != ActiveMode.Silent) &&
                    (DialogResult.OK != ShowDialogOnParent(downloadProjectDlg, this)))
          return null;
      }

      // The dialog's checkbox state, whether chosen, forced or read from preferences, becomes the
      // option object handed to the transfer.
      var optionInfo = new Communications.DownloadProjectOptionInfo();
      if (downloadProjectDlg.IsDownloadZNX)
      {
        // In boot mode a ZNX download always forces system software and OS, whatever the checkbox
        // says.
        if (HMIBootMode)
        {
          optionInfo.IsDownloadSystemSoftwareAndOSForcibly = true;
        }
        else
        {
          optionInfo.IsDownloadSystemSoftwareAndOSForcibly = downloadProjectDlg.cbDownloadRuntimeSystem.Checked;
        }
      }
      else
      {
        // For ZNV only the runtime flag is set, and for ZNX only the forced system software and OS
        // flag; the other field keeps whatever the new object was created with.
        optionInfo.IsDownloadRuntimeSystem = downloadProjectDlg.cbDownloadRuntimeSystem.Checked;
      }

      optionInfo.IsDownloadFont = downloadProjectDlg.cbDownloadFonts.Checked;
      optionInfo.IsClearKeepDevices = downloadProjectDlg.cbClearKeepDevices.Checked;
      optionInfo.IsClearAlarmLogData = downloadProjectDlg.cbClearAlarmLogData.Checked;
      optionInfo.IsClearDataLogData = downloadProjectDlg.cbClearDataLogData.Checked;
      optionInfo.IsClearOperationLogData = downloadProjectDlg.cbClearOperationLogData.Checked;
      // Ladder execution is requested only on series that are both Linux and inner-PLC, and it is
      // false everywhere else.
      optionInfo.IsExcuteLadderProgram = false;
      if (Communications.Helper.IsLinuxSeries && Communications.Helper.IsInnerPLCSeries)
      {
        optionInfo.IsExcuteLadderProgram = downloadProjectDlg.cbExecuteLadder.Checked;
      }

      // Non-Linux series show a final confirmation here. The network-change message takes
      // priority, the generic question is used only for files up to 4.54, and newer files without
      // network changes proceed with no prompt. On Linux series the network message can instead be
      // raised through ShowDownloadCheckMessage during the transfer.
      if (!Communications.Helper.IsLinuxSeries)
      {
        var message = GetPDDownloadConfirmationMessageForChanginNetworkSettings();
        if (message == null && Decimal.Parse(versionZNV) <= 04.54M)
        {
          message = Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("IDS_CONFIRM_DL_PROJECT", "Do you want to proceed with the download?");
        }

        if (message != null)
        {
          if (ShowMessageBox(message, messageBoxTitile,
                            MessageBoxButtons.YesNo,
                            MessageBoxIcon.Question) != DialogResult.Yes) return null;
        }
      }

      return DownloadProjectData(znvOrZnxFilePath, optionInfo, isSupportSaveLogDataInZNVFile);
    }

    /// <summary>
    /// Returns the started task. All dialogs are shown from the worker thread through
    /// ShowMessageBox, and status refreshes go back to the UI thread through Invoke.
    /// </summary>
    private Task DownloadProjectData(string znvFilePath,
                                     Communications.DownloadProjectOptionInfo downloadOptionInfo,
                                     bool isSupportSaveLogDataInZNVFile)
    {
      return Task.Factory.StartNew(() =>
      {
        // This flag controls three things: progress scaling, the post-download notice about
        // changed connection settings, and whether m_bShowConnectDlg is set in the finally block.
        bool isChangeNetwork = false;
        Communications.ResultCode result = Communications.ResultCode.OK;

        try
        {
          // 「Thread」→「スレッド」表示に変わるため、明示的に指定しておく
          System.Threading.Thread.CurrentThread.CurrentCulture = GlobalFunctions.ConvertCurrentCulture(System.Threading.Thread.CurrentThread);

          // 操作中チェック
          semOperation.Wait();

          // The progress list is opened only after the semaphore is held, so two downloads never
          // share it.
          ShowProgressList(DataFileManagerOperation.PDDownloadProjectData);

          // A network change is detected only for Ethernet connections: either the IP setting type
          // is "Project Settings", or any of the IP, subnet or gateway change flags is set.
          if (GlobalObjects.PDCommSettings.SelectedConnectionType == CommunicationSettings.ConnectionType.Ethernet)
          {
            if (GlobalObjects.PDCommSettings.EthernetComm.IPSettingType == "Project Settings")
            {
              isChangeNetwork = true;
            }
            else
            if (GlobalObjects.PDCommSettings.EthernetComm.IsChangeIPAddress == true)
            {
              isChangeNetwork = true;
            }
            else if (GlobalObjects.PDCommSettings.EthernetComm.IsChangeSubnetMask == true)
            {
              isChangeNetwork = true;
            }
            else if (GlobalObjects.PDCommSettings.EthernetComm.IsChangeDefaultGateway == true)
            {
              isChangeNetwork = true;
            }

            // A port change counts only when the device's system version is at least 4.52. For
            // example, a device reporting "4.51" with a port change leaves the flag unchanged.
            if ((Decimal.Parse(PDSystemInfo.SystemVersion) >= 04.52M) && (GlobalObjects.PDCommSettings.EthernetComm.IsChangePortNo == true))
            {
              isChangeNetwork = true;
            }
          }

          int offset = 0;

          // When the network will change, percentages are scaled. With offset at 0 the 0.8 factor
          // applies, so a reported 50 becomes 40 and 100 becomes 80. A value of -1 passes through
          // unchanged, as the failure marker.
          Action<Communications.PDProcessingStage, Communications.ResultCode, int, string, int, int> progress =
            (stage, ret, percent, filename, filesize, dlsize) =>
            {
              if (percent != -1 && isChangeNetwork)
              {
                percent = (int)(percent * (offset == 0 ? 0.8 : 0.2) + offset);
              }
              progressList.Add(stage, ret, percent, filename, filesize, dlsize);
            };
          // Each prompt callback resets the shared captured result and sets UserCancel unless the
          // user presses OK. This outer result is later overwritten by the return value of the
          // transfer.
          Func<Communications.ResultCode> showDownloadMessage1 = () =>
            {
              result = Communications.ResultCode.OK;
              if (ShowMessageBox(Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_DOWNLOAD_MESSAGE1"),
                                 messageBoxTitile,
                                 MessageBoxButtons.OKCancel,
                                 MessageBoxIcon.Warning) != DialogResult.OK)
              {
                result = Communications.ResultCode.UserCancel;
              }
              return result;
            };
          Func<Communications.ResultCode> showDownloadMessage2 = () =>
            {
              result = Communications.ResultCode.OK;
              if (ShowMessageBox(Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_DOWNLOAD_MESSAGE2"),
                                 messageBoxTitile,
                                 MessageBoxButtons.OKCancel,
                                 MessageBoxIcon.Warning) != DialogResult.OK)
              {
                result = Communications.ResultCode.UserCancel;
              }
              return result;
            };
          // The communication layer calls this with the file's and the device's runtime versions.
          // Boot mode offers to download the runtime and fonts. A device newer than the file, for
          // example "2.10" against "2.00", ends in an error and a cancel. A device older than the
          // file offers a runtime download. Equal versions pass with no prompt.
          Func<string, string, Communications.PDMode, Communications.ResultCode> checkRuntimeSystem =
            (sysverZNV, sysverMicro, mode) =>
            {
              result = Communications.ResultCode.OK;
              if (mode == Communications.PDMode.Boot)    //Boot mode
              {
                if (ShowMessageBox(Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_RUNTIME_SYSTEM_IS_NOT_PRESENT_IN_CONNECTED_OI_UNIT_50"),
                                   messageBoxTitile,
                                   MessageBoxButtons.YesNo,
                                   MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                  downloadOptionInfo.IsDownloadRuntimeSystem = true;
                  downloadOptionInfo.IsDownloadFont = true;
                }
                else
                {
                  result = Communications.ResultCode.UserCancel;
                }
              }
              else if (double.Parse(sysverMicro) > double.Parse(sysverZNV))       //Runtime System is obsolete
              {
                // The Ethernet flag and the selected IP address are passed to GetIPAddressErrorMsg
                // together with the message text, and its output is what the user sees.
                string errMessage = GlobalFunctions.GetIPAddressErrorMsg(GlobalObjects.PDCommSettings.SelectedConnectionType == CommunicationSettings.ConnectionType.Ethernet, Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_RUNTIME_SYSTEM_IN_THE_SOFTWARE_IS_OBSOLETE_50"),
                  GlobalObjects.PDCommSettings.EthernetComm.SelectedIPAddress, Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_IP_ADDRESS_1_50"));

                ShowMessageBox(errMessage,
                                messageBoxTitile,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                result = Communications.ResultCode.UserCancel;
              }
              else if (double.Parse(sysverMicro) < double.Parse(sysverZNV))       //Runtime System is different
              {
                string warning = GlobalFunctions.GetIPAddressErrorMsg(GlobalObjects.PDCommSettings.SelectedConnectionType == CommunicationSettings.ConnectionType.Ethernet, Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_RUNTIME_SYSTEM_DETECTED_IN_CONNECTED_OI_UNIT_IS_DIFFERENT_1_50"),
                  GlobalObjects.PDCommSettings.EthernetComm.SelectedIPAddress, Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_IP_ADDRESS_1_50"));

                if (ShowMessageBox(warning,
                                   messageBoxTitile,
                                   MessageBoxButtons.YesNo,
                                   MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                  downloadOptionInfo.IsDownloadRuntimeSystem = true;
                }
                else
                {
                  result = Communications.ResultCode.UserCancel;
                }
              }

              return result;
            };
          // Maps each download check raised during the transfer to a message. Error-only cases
          // cancel, and Yes/No cases either change the options or cancel. A checksum error returns
          // IncorrectDownloadItemsError instead of UserCancel, so it is later reported as a
          // failure. Any check not listed returns OK.
          Func<Communications.DownloadCheck, Communications.ResultCode> ShowDownloadCheckMessage =
            messageType =>
            {
              result = Communications.ResultCode.OK;
              switch (messageType)
              {
                case Communications.DownloadCheck.ZNX_SYS_CHCKSUM_ERR:
                  {
                    ShowMessageBox(Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_ONLINE_DOWNLOAD_CHECK_SUM_ERRMSG_50"),
                                    messageBoxTitile,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                    result = Communications.ResultCode.IncorrectDownloadItemsError;
                  }
                  break;
                case Communications.DownloadCheck.RUNTIME_SYSTEM_BIG_CASE_500:
                  {
                    ShowMessageBox(Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_SYSTEM_SOFT_WARE_VERSION_IS_BIGGER_AND_OS_VERSION_IS_SAME_50"),
                                    messageBoxTitile,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                    result = Communications.ResultCode.UserCancel;
                  }
                  break;
                case Communications.DownloadCheck.ZNV_ZNX_COMPARE_500:
                case Communications.DownloadCheck.ZNV_ZNX_COMPARE_MACHINE_500:
                  ShowMessageBox(Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_ZNV_OR_ZNX_PROJECT_FILE_DO_NOT_SUPPORT_OS_OF_THE_CONNECTED_OPERATOR_INTERFACE_50"),
                                  messageBoxTitile,
                                  MessageBoxButtons.OK,
                                  MessageBoxIcon.Error);
                  result = Communications.ResultCode.UserCancel;
                  break;
                case Communications.DownloadCheck.OS_VERSION:
                  {
                    // Inner-PLC series use their own message key, and the choice of key is the
                    // only difference between the two variants.
                    var key = Communications.Helper.IsInnerPLCSeries ? "WNV_OS_VERSION_IN_ZNX_IS_BIGGER_FT2J7U_50" : "WNV_OS_VERSION_IN_ZNX_IS_BIGGER_50";
                    if (ShowMessageBox(Globals.ResourceManagement.XMLResourceManager.Default.GetMLString(key),
                                       messageBoxTitile,
                                       MessageBoxButtons.YesNo,
                                       MessageBoxIcon.Warning) == DialogResult.Yes)
                    {
                      // Forcing the OS download also switches off ladder execution, matching the
                      // ZNX dialog rule.
                      downloadOptionInfo.IsDownloadSystemSoftwareAndOSForcibly = true;
                      downloadOptionInfo.IsExcuteLadderProgram = false;
                    }
                    else
                    {
                      result = Communications.ResultCode.UserCancel;
                    }
                  }
                  break;
                case Communications.DownloadCheck.RUNTIME_SYSTEM:
                  {
                    if (ShowMessageBox(Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_SYSTEM_SOFTWARE_IN_ZNV_ZNX_IS_BIGGER_50"),
                                       messageBoxTitile,
                                       MessageBoxButtons.YesNo,
                                       MessageBoxIcon.Warning) == DialogResult.Yes)
                    {
                      downloadOptionInfo.IsDownloadRuntimeSystem = true;
                    }
                    else
                    {
                      result = Communications.ResultCode.UserCancel;
                    }
                  }
                  break;
                case Communications.DownloadCheck.WIFI_MODULE_VERSION:
                  {
                    ShowMessageBox(Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_DOWNLOAD_OS_WIFI_ERROR_50"),
                                    messageBoxTitile,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                    result = Communications.ResultCode.UserCancel;
                  }
                  break;
                case Communications.DownloadCheck.OS_ZNV_REGULATION:
                  {
                    var key = Communications.Helper.IsInnerPLCSeries ? "WNV_DOWNLOAD_OS_FT2J7U_CONFIRM_MESSAGE_50" : "WNV_DOWNLOAD_OS_CONFIRM_MESSAGE_50";
                    if (ShowMessageBox(Globals.ResourceManagement.XMLResourceManager.Default.GetMLString(key),
                                       messageBoxTitile,
                                       MessageBoxButtons.YesNo,
                                       MessageBoxIcon.Warning) == DialogResult.Yes)
                    {
                      downloadOptionInfo.IsDownloadSystemSoftwareAndOSForcibly = true;
                      downloadOptionInfo.IsExcuteLadderProgram = false;
                    }
                    else
                    {
                      result = Communications.ResultCode.UserCancel;
                    }
                  }
                  break;
                case Communications.DownloadCheck.PD_CHANGE_NETWORK_SETTING:
                  {
                    // When there is no network-change message, this check passes silently with OK.
                    var message = GetPDDownloadConfirmationMessageForChanginNetworkSettings();
                    if (message != null)
                    {
                      if (ShowMessageBox(message, messageBoxTitile,
                                           MessageBoxButtons.YesNo,
                                           MessageBoxIcon.Question) != DialogResult.Yes)
                      {
                        result = Communications.ResultCode.UserCancel;
                      }
                    }
                  }
                  break;
              }
              return result;
            };

          // Boot mode on Linux forces system software and OS for ZNV files too, not only for ZNX.
          if (Communications.Helper.IsLinuxSeries)
          {
            if (HMIBootMode)
            {
              downloadOptionInfo.IsDownloadSystemSoftwareAndOSForcibly = true;
            }
          }

          // Clears progressList before each call, so a repeated attempt through PasswordWrapper
          // starts with an empty list.
          Func<string, string, Communications.ResultCode> downloadProjectData = (user, password) =>
          {
            progressList.Clear();
            // The target network settings are taken from the current communication settings at the
            // time of each attempt.
            var changePrjctStng = new Communications.ChangeProjectSettingInfo(
              GlobalObjects.PDCommSettings.EthernetComm.IsChangeIPAddress,
              GlobalObjects.PDCommSettings.EthernetComm.SetIPAddress,
              GlobalObjects.PDCommSettings.EthernetComm.IsChangeSubnetMask,
              GlobalObjects.PDCommSettings.EthernetComm.SetSubnetMask,
              GlobalObjects.PDCommSettings.EthernetComm.IsChangeDefaultGateway,
              GlobalObjects.PDCommSettings.EthernetComm.SetDefaultGateway,
              GlobalObjects.PDCommSettings.EthernetComm.IsChangePortNo,
              GlobalObjects.PDCommSettings.EthernetComm.SetPortNo,
              GlobalObjects.PDCommSettings.EthernetComm.IPSettingType
              );

            // GetLoaderFilePath returns an empty string for series it does not list, and that
            // empty path is passed on unchanged.
            result = PDCommunication.DownloadProjectData(znvFilePath, isSupportSaveLogDataInZNVFile,
                                                          GetLoaderFilePath(PDSystemInfo.SeriesID),
                                                          downloadOptionInfo,
                                                          checkRuntimeSystem, showDownloadMessage1, showDownloadMessage2, ShowDownloadCheckMessage,
                                                          user, password, changePrjctStng, progress);

            if (result == Communications.ResultCode.OK)
            {
              // OS download doesn't finish immediately with project download.
              if (Communications.Helper.IsLinuxSeries && downloadOptionInfo.IsDownloadSystemSoftwareAndOSForcibly)
              {
                // After a forced OS download on Linux, the network-change flag is cleared. This
                // suppresses the notice below and the connect-dialog request in the finally block.
                isChangeNetwork = false;
              }

              if (isChangeNetwork)
              {
                string Title = Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("DATA_FILE_MANAGER_0", DATA_FILE_MANAGER_TITLE);
                string Msg = Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("DOWNLOAD_CHANGE_CONNECT_SETTING", DATA_FILE_MANAGER_TITLE);
                ShowMessageBox(Msg, Title, MessageBoxButtons.OK, MessageBoxIcon.Information);
              }
            }

            return result;
          };

          // 手入力パスワード指定 / 事前設定からのパスワード読み込み / ない場合パスワード入力ダイアログ
          result = PasswordWrapper((user, password1) =>
          {
            // The user and password come from PasswordWrapper, and whatever the transfer returns
            // becomes the result checked below.
            return downloadProjectData(user, password1);
          }, DataFileManagerOperation.None);

          // On success a final row at 100 percent is added.
          if (result == Communications.ResultCode.OK)
          {
            progressList.Add(Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("DOWNLOAD_0", "Download"), Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_SUCCEEDED_50", "Succeeded."), 100);

            // 動作ステータスの更新(モニタ処理！)
            if ((GlobalObjects.PDCommSettings.EthernetComm.IPSettingType == "Do not change") && (isChangeNetwork == false) &&
              (Mode == ActiveMode.Silent))
            {
              // The status refresh runs only in silent mode when the IP setting type is "Do not
              // change" and the network is unchanged. It runs on the UI thread through Invoke. On
              // Linux it waits three seconds on that thread before refreshing, and it skips the
              // refresh after a forced OS download.
              this.Invoke((MethodInvoker)delegate
              {
                if (HMIBootMode)
                {
                  EnableButton(true);
                  advDirTreeView.Nodes.Clear();
                  advDirTreeView.Nodes.Add(MakePDNode());
                }

                if (!Communications.Helper.IsLinuxSeries)
                {
                  UpdatePDStatus(false);
                }
                else
                {
                  if (!downloadOptionInfo.IsDownloadSystemSoftwareAndOSForcibly)
                  {
                    System.Threading.Thread.Sleep(3000);
                    UpdatePDStatus(true);
                  }
                }
              });
              // HMIBootMode is reset on the worker thread only after the Invoke call has returned.
              HMIBootMode = false;
            }
          }
          else
          {
            // On failure a row marked -1 is added. User cancels show no error, and the
            // default-password error is shown only in silent mode.
            progressList.Add(Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("DOWNLOAD_0", "Download"), Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_FAILED_50", "Failed."), -1);

            if (result != Communications.ResultCode.UserCancel)
            {
              if (result != Communications.ResultCode.PDPasswordDefaultError || Mode == ActiveMode.Silent)
              {
                ShowPDErrorMessage(result, DataFileManagerOperation.None);
              }
            }
          }
        }
        catch (Exception ex)
        {
          // Exceptions are logged and recorded as a failure row. The network flag is cleared so
          // the connect dialog is not requested.
          CommonClasses.DataClasses.ErrorLogHandler.ErrorLogHandler.Instance.AddErrorLog(new CommonClasses.DataClasses.ErrorLogHandler.ErrorLog(ex.Message, ex.StackTrace, Globals.Enums.ErrorType.Exception));
          isChangeNetwork = false;
          progressList.Add(Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("DOWNLOAD_0", "Download"), Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("WNV_FAILED_50", "Failed."), -1);
        }
        finally
        {
          // On every path through the try block, the progress list is completed and the semaphore
          // is released. The connect dialog is flagged only when the download succeeded and the
          // network changed.
          CompleteProgressList();
          semOperation.Release();

          if (isChangeNetwork && (result == Communications.ResultCode.OK))
          {
            m_bShowConnectDlg = true;
          }
        }
      });
    }

    /// <summary>
    /// Returns the loader path for a series, or an empty string for an unlisted one. For example,
    /// FT2J7USeries gives the executable's folder, then "ConfigurationData", then
    /// "\Common\RuntimeSys\HG5G_LOADER.BIN". The sub-paths use backslashes, which match
    /// DirectorySeparatorChar only on Windows.
    /// </summary>
    public string GetLoaderFilePath(Communications.PDSeriesID seriesID)
    {
      string subPath = "";
      switch (seriesID)
      {
        case Communications.PDSeriesID.AGHWLSeries:
        case Communications.PDSeriesID.AGLHWLSeries:
          subPath = @"\Common\RuntimeSys\HG1G_LOADER.BIN";
          break;
        case Communications.PDSeriesID.AGFPWLSeries:
        case Communications.PDSeriesID.AGHPWLSeries:
        case Communications.PDSeriesID.AGLWLSeries:
          subPath = @"\Common\RuntimeSys\HG2G_LOADER.BIN";
          break;
        case Communications.PDSeriesID.AGHXWLSeries:
        case Communications.PDSeriesID.AGLHXWLSeries:
        case Communications.PDSeriesID.AGLXWLSeries:
          subPath = @"\Common\RuntimeSys\HG3G_LOADER.BIN";
          break;
        case Communications.PDSeriesID.FT2JDSeries:
        case Communications.PDSeriesID.FT2J7USeries:
          subPath = @"\Common\RuntimeSys\HG5G_LOADER.BIN";
          break;
        default:
          subPath = "";
          break;
      }

      if (String.IsNullOrEmpty(subPath))
      {
        return String.Empty;
      }

      String parentDir =
        Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath);
      return parentDir + Path.DirectorySeparatorChar + @"ConfigurationData" + subPath;
    }

    #region - Event

    /// <summary>
    /// Both this menu item and the upload button below start a project upload, not a download.
    /// </summary>
    private void toolStripMenuItemPDNodeULUserProgram_Click(object sender, EventArgs e)
    {
      UploadProjectData();
    }

    private void btnPDProjectupload_Click(object sender, EventArgs e)
    {
      UploadProjectData();
    }

		#endregion
	}
}
