/*
 * Windows Forms dialog that downloads PLC system software (firmware) picked from the versions
 * SystemUpdateInfo lists. For older PLC families it sends one CPU image. For FC6A types it runs a
 * batch over the CPU and over each expansion module, HMI, expansion master/slave and Bluetooth
 * cartridge that the PLC reports. Load fills the PLC-type combo, then SetupSecondComboBox and
 * SetupThirdComboBox give the other two combos family-dependent meanings, and the selection
 * handlers rebuild the description text. btnDownloadSystem_Click checks the connection and type,
 * then starts DownloadSystemProgram or DownloadSystemProgramforFC6A, whose transfers run on a
 * Task. The CanDownloadSystemProgramFor… methods compare versions, call the supplied download
 * delegate only for a newer or forced version, and return the line written to the progress log.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

using Communications;

using DataFileManager.Globals.Enums;
using DataFileManager.Globals.Functions;
using DataFileManager.Globals.INIFileHandler;
using DataFileManager.Globals.ResourceManagement;
using DataFileManager.Globals.SystemUpdateInfo;
using DataFileManager.Globals.Constants;

#endregion

namespace DataFileManager.GUI
{
	#region Class DownloadSystemProgramDialog
	public class DownloadSystemProgramDialog : Form
	{
        #region Variables
        /// <summary>
        /// This field has no initializer, so as a static readonly int it holds 0. Both
        /// IsCurrentModuleOrCartridgeTargtedToFWDownload overloads treat that value as "match any
        /// module". The FC6A batch passes 0 for the selected node, slot and cartridge slot. As a
        /// result, every reported module counts as a target, and only the version, ID and support
        /// checks can cause a module to be skipped.
        /// </summary>
        public static readonly int SELECTED_ALL;
        #endregion

        #region Constructors
        /// <summary>
        /// InitializeComponent runs first so that the controls exist when
        /// MultiLanguage.Default.UpdateStrings is applied to the form. No combo contents are built
        /// here. The Load handler fills them, because their items depend on the PLC type and on
        /// whether the system-program catalog is valid.
        /// </summary>
        public DownloadSystemProgramDialog()
		{
			InitializeComponent();
			
			iniCollection = INICollection.Instance;
            MultiLanguage.Default.UpdateStrings(this);
        }

        #endregion 
        #region Methods

        /// <summary>
        /// Compares the version of the module in the PLC with the selected version.
        /// </summary>
        /// <param name="plcModuleVersion"></param>
        /// <param name="selectWindLDRVersion"></param>
        /// <param name="isForcedUpdate"></param>
        public EnumCompareVersion GetVersionCompareStatus(int plcModuleVersion, int selectWindLDRVersion, bool isForcedUpdate)
        {
            // The argument order matters: the PLC's current number comes first and the chosen
            // number second. A forced update returns VersionUp before any comparison, and the
            // CanDownload… methods read VersionUp as permission to download. Example: PLC 230 and
            // selected 231 give VersionUp; PLC 231 and selected 230 give VersionDown; equal
            // numbers give VersionSame.
            EnumCompareVersion compareVersion = EnumCompareVersion.VersionUp;
            if (isForcedUpdate == true)
            {
                return compareVersion;
            }

            if (selectWindLDRVersion < plcModuleVersion)
            {
                compareVersion = EnumCompareVersion.VersionDown;
            }
            else if (selectWindLDRVersion > plcModuleVersion)
            {
                compareVersion = EnumCompareVersion.VersionUp;
            }
            else
            {
                compareVersion = EnumCompareVersion.VersionSame;
            }

            return compareVersion;
        }

        public EnumCancelReason GetSkipReasonByVersion(EnumCompareVersion versionStatus)
        {
            EnumCancelReason cancelReason;
            // This maps a comparison that did not lead to a download to the reason printed in the
            // Skip line. VersionUp falls into SkipMessagesInOtherCases. Callers reach that case
            // when the version is higher but another gate blocked the download, such as a module
            // ID check in the HMI or master methods. For that reason GetResultMessage prints the
            // plain "Skipped" text.
            if (versionStatus == EnumCompareVersion.VersionSame)
            {
                cancelReason = EnumCancelReason.TargetFWVersionAlreadyDownloaded;
            }
            else if (versionStatus == EnumCompareVersion.VersionDown)
            {
                cancelReason = EnumCancelReason.TargetFWVersionDown;
            }
            else
            {
                cancelReason = EnumCancelReason.SkipMessagesInOtherCases;
            }

            return cancelReason;
        }
        
        /// <summary>
        /// Check whether the module/cartridge is current module or cartridge.
        /// </summary>
        /// <param name="appNodeNo">Current node number of selected module.</param>
        /// <param name="appSlotNo">Current slot number of selected module.</param>
        /// <param name="plcNodeNo">PLC's node number of selected module.</param>
        /// <param name="plcSlotNo">PLC's slot number of selected module.</param>
        /// <returns>true if FW download target is All, the target is downloaded to pecified,</returns>
        public bool IsCurrentModuleOrCartridgeTargtedToFWDownload(int appNodeNo, int appSlotNo, int plcNodeNo, int plcSlotNo)
        {
            // The slot alone decides the "all" case: a selected slot equal to SELECTED_ALL matches
            // every module, whatever the node. Otherwise both node and slot must equal the PLC's
            // numbers. For example, a selection of node 1, slot 3 matches only the module reported
            // at node 1, slot 3, not the module at node 0, slot 3.
            if (appSlotNo == SELECTED_ALL)
            {
                return true;
            }

            if (appNodeNo == plcNodeNo && appSlotNo == plcSlotNo)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Check whether the module/cartridge is current module or cartridge.
        /// </summary>
        /// <param name="appNo">Current node/slot number of selected module.</param>
        /// <param name="plcNo">PLC's node/slot number of selected module.</param>
        /// <returns>true if FW download target is All, the target is downloaded to pecified,</returns>
        public bool IsCurrentModuleOrCartridgeTargtedToFWDownload(int appNo, int plcNo)
        {
            // This single-number form is used where one value identifies the module: the expansion
            // slave node number or the Bluetooth cartridge slot. SELECTED_ALL matches any value;
            // otherwise the two numbers must be equal.
            if (appNo == SELECTED_ALL)
            {
                return true;
            }

            if (appNo == plcNo)
            {
                return true;
            }

            return false;
        }

        public string ConvertVerFormatFromIntToStr(int intVersion, int intRevision)
        {
            // A revision of 0 is left out, so the text has two parts unless a revision exists.
            // Example: version 231 with revision 0 gives "2.31", and the same version with
            // revision 5 gives "2.31.5". Only the CPU path passes a revision, because expansion
            // modules report a single version number.
            string strVersion = ConvertVerFormatFromIntToStr(intVersion);
            if (intRevision != 0)
            {
                strVersion = string.Format("{0}.{1}", strVersion, intRevision);
            }
            return strVersion;
        }

        public string ConvertVerFormatFromIntToStr(int intVersion)
        {
            // The number is split into hundreds and a two-digit remainder. Example: 231 gives
            // integer 2 and fraction 31, formatted "2.31". For 105 the result is "1.05", because
            // {1:00} pads the fraction to two digits. Values below 100 therefore show as "0.xx".
            int integer = intVersion / 100;
            int fraction = intVersion - integer * 100;
            return string.Format("{0}.{1:00}", integer, fraction);
        }

        public string CanDownloadSystemProgramForCPU(EnumPLCTypes plcType, bool isForceDownload, string selectedVersionCPU, int plcVersion, int plcRevision,
            Func<int, bool> FuncDownloadSystemProgramForSub, Func<int, bool> FuncDownloadSystemProgramForHost)
        {
            // This builds the CPU line of the FC6A progress log. Both delegates come from
            // DownloadSystemProgramforFC6A. The sub-CPU step runs first and the host step runs
            // only if it returns true, so a failed sub download reports Failed without the main
            // image ever being sent.
            string messageCPU = null;

            int selectCPUVersion = 0;
            int selectCPURevision = 0;
            // selectedVersionCPU is the version text chosen from the catalog list. It becomes a
            // version number and a revision number so that each can be compared separately with
            // the values the PLC reported.
            ConvertVersionComboItemToNumber(plcType, selectedVersionCPU, ref selectCPUVersion, ref selectCPURevision);

            // Both comparisons receive the force flag. A forced run therefore makes both results
            // VersionUp and always takes the download branch, whatever the PLC is running.
            EnumCompareVersion compareVersionCPU = GetVersionCompareStatus(plcVersion, selectCPUVersion, isForceDownload);
            EnumCompareVersion compareRevisionCPU = GetVersionCompareStatus(plcRevision, selectCPURevision, isForceDownload);

            // This text is passed as currentVersion, and GetResultMessage uses it only in Skip
            // lines. It includes the PLC revision when that revision is non-zero, e.g. "2.31.5".
            string plcFWVersionCPU = ConvertVerFormatFromIntToStr(plcVersion, plcRevision);
            // A higher version, or the same version with a higher revision, is enough to download.
            // Otherwise the skip reason comes from the version comparison.
            if (compareVersionCPU == EnumCompareVersion.VersionUp || (compareVersionCPU == EnumCompareVersion.VersionSame && compareRevisionCPU == EnumCompareVersion.VersionUp))
            {
                if (FuncDownloadSystemProgramForSub(selectCPUVersion) == false)
                {
                    messageCPU = GetResultMessage(ResultCode.Failed, EnumModuleType.CPU, selectedVersionCPU, plcFWVersionCPU, 0, 0, 0);
                }
                else
                {
                    bool bDownloadCPUSuccessful = FuncDownloadSystemProgramForHost(selectCPUVersion);
                    if (bDownloadCPUSuccessful == true)
                    {
                        messageCPU = GetResultMessage(ResultCode.Success, EnumModuleType.CPU, selectedVersionCPU, plcFWVersionCPU, 0, 0, 0);
                    }
                    else
                    {
                        messageCPU = GetResultMessage(ResultCode.Failed, EnumModuleType.CPU, selectedVersionCPU, plcFWVersionCPU, 0, 0, 0);
                    }
                }
            }
            else
            {
                // Only the version comparison supplies the reason. When the version numbers match
                // but the revision is not higher, compareVersionCPU is VersionSame. The line then
                // reports TargetFWVersionAlreadyDownloaded whatever the two revisions are.
                messageCPU = GetResultMessage(ResultCode.Skip, EnumModuleType.CPU, selectedVersionCPU, plcFWVersionCPU, 0, 0, 0, GetSkipReasonByVersion(compareVersionCPU));
            }

            return messageCPU;
        }

        public string CanDownloadSystemProgramForDigital( EnumPLCTypes plcType, int plcVersion,
            bool isForceDownload, string selectedVersionDigitalIO, int selectedNodeNo, int selectedSlotNo, int moduleID, int moduleVersion, int moduleNodeNo, int moduleSlotNo,
            Func<int, bool> FuncDownloadSystemProgram)
        {
            string messageDigital = null;

            int selectDigitalVersion = 0;
            int selectDigitalRevision = 0;
            // Unlike the CPU check, digital modules compare only the version number. The revision
            // parsed from the selection is filled in but not used afterwards.
            ConvertVersionComboItemToNumber(plcType, selectedVersionDigitalIO, ref selectDigitalVersion, ref selectDigitalRevision);

            EnumCompareVersion compareVersionDigital = GetVersionCompareStatus(moduleVersion, selectDigitalVersion, isForceDownload);
            // With selectedNodeNo and selectedSlotNo set to 0 by the batch caller, bTarget is true
            // for every module (see SELECTED_ALL).
            bool bTarget = IsCurrentModuleOrCartridgeTargtedToFWDownload(selectedNodeNo, selectedSlotNo, moduleNodeNo, moduleSlotNo);

            // Module versions carry no revision, so the single-argument formatter is used; a
            // module version of 110 shows as "1.10".
            string localDigitalFWVersion = ConvertVerFormatFromIntToStr(moduleVersion);
            // A download needs a higher version and a target. CanSystemSoftwareDownloadForDIO then
            // adds a PLC-family check on the CPU firmware, the DIO firmware and the node number. A
            // module that fails that check is skipped with the reason that method returns, and
            // GetResultMessage turns that reason into one of the Digital-only "doesn't support"
            // texts.
            if ((EnumCompareVersion.VersionUp == compareVersionDigital) && bTarget)
            {
                EnumCancelReason enumReason;
                if (CanSystemSoftwareDownloadForDIO(plcType, plcVersion, moduleVersion, moduleNodeNo, out enumReason))
                {
                    if (FuncDownloadSystemProgram(selectDigitalVersion))
                    {
                        messageDigital = GetResultMessage(ResultCode.Success, EnumModuleType.Digital, selectedVersionDigitalIO, localDigitalFWVersion, moduleID, moduleSlotNo, moduleNodeNo);
                    }
                    else
                    {
                        messageDigital = GetResultMessage(ResultCode.Failed, EnumModuleType.Digital, selectedVersionDigitalIO, localDigitalFWVersion, moduleID, moduleSlotNo, moduleNodeNo);
                    }
                }
                else
                {
                    messageDigital = GetResultMessage(ResultCode.Skip, EnumModuleType.Digital, selectedVersionDigitalIO, localDigitalFWVersion, moduleID, moduleSlotNo, moduleNodeNo, enumReason);
                }
            }
            else
            {
                EnumCancelReason cancelReason;
                // A non-target takes precedence: the skip reason is the generic one even when the
                // version comparison alone would also have blocked the download. The analog, PID,
                // communication, expansion slave and Bluetooth methods follow the same rule.
                if (!bTarget)
                {
                    cancelReason = EnumCancelReason.SkipMessagesInOtherCases;
                }
                else
                {
                    cancelReason = GetSkipReasonByVersion(compareVersionDigital);
                }

                messageDigital = GetResultMessage(ResultCode.Skip, EnumModuleType.Digital, selectedVersionDigitalIO, localDigitalFWVersion, moduleID, moduleSlotNo, moduleNodeNo, cancelReason);
            }

            return messageDigital;
        }

        public string CanDownloadSystemProgramForAnalog(EnumPLCTypes plcType, bool isForceDownload, string selectedVersionAnalogIO, int selectedNodeNo, int selectedSlotNo,
            int moduleID, int moduleVersion, int moduleNodeNo, int moduleSlotNo,
            Func<int, bool> IsSkipUpdateAnalogFW101, Func<int, bool> FuncDownloadSystemProgam)
        {
            string messageAnalog = null;

            int selectAnalogVersion = 0;
            int selectAnalogRevision = 0;
            ConvertVersionComboItemToNumber(plcType, selectedVersionAnalogIO, ref selectAnalogVersion, ref selectAnalogRevision);

            EnumCompareVersion compareVersionAnalog = GetVersionCompareStatus(moduleVersion, selectAnalogVersion, isForceDownload);
            bool bTarget = IsCurrentModuleOrCartridgeTargtedToFWDownload(selectedNodeNo, selectedSlotNo, moduleNodeNo, moduleSlotNo);

            string localAnalogFWVersion = ConvertVerFormatFromIntToStr(moduleVersion);
            if ((EnumCompareVersion.VersionUp == compareVersionAnalog) && bTarget)
            {
                // IsSkipUpdateAnalogFW101 is asked only after the version and target checks pass,
                // so its confirmation appears only when a transfer would really start. A true
                // answer skips the module with the generic reason, and FuncDownloadSystemProgam is
                // never called for it.
                if (IsSkipUpdateAnalogFW101(selectAnalogVersion))
                {
                    messageAnalog = GetResultMessage(ResultCode.Skip, EnumModuleType.Analog, selectedVersionAnalogIO, localAnalogFWVersion, moduleID, moduleSlotNo, moduleNodeNo, EnumCancelReason.SkipMessagesInOtherCases);
                }
                else if (FuncDownloadSystemProgam(selectAnalogVersion))
                {
                    messageAnalog = GetResultMessage(ResultCode.Success, EnumModuleType.Analog, selectedVersionAnalogIO, localAnalogFWVersion,
                        moduleID, moduleSlotNo, moduleNodeNo);
                }
                else
                {
                    messageAnalog = GetResultMessage(ResultCode.Failed, EnumModuleType.Analog, selectedVersionAnalogIO, localAnalogFWVersion,
                        moduleID, moduleSlotNo, moduleNodeNo);
                }
            }
            else
            {
                EnumCancelReason cancelReason;
                if (!bTarget)
                {
                    cancelReason = EnumCancelReason.SkipMessagesInOtherCases;
                }
                else
                {
                    cancelReason = GetSkipReasonByVersion(compareVersionAnalog);
                }

                messageAnalog = GetResultMessage(ResultCode.Skip, EnumModuleType.Analog, selectedVersionAnalogIO, localAnalogFWVersion, moduleID, moduleSlotNo, moduleNodeNo, cancelReason);
            }

            return messageAnalog;
        }

        public string CanDownloadSystemProgramForPID(EnumPLCTypes plcType, bool isForceDownload, string selectedVersionPID, int selectedNodeNo, int selectedSlotNo,
            int moduleID, int moduleVersion, int moduleNodeNo, int moduleSlotNo,
            Func<int, bool> FuncDownloadSystemProgram)
        {
            string messagePID = null;

            int selectPIDVersion = 0;
            int selectPIDRevision = 0;
            ConvertVersionComboItemToNumber(plcType, selectedVersionPID, ref selectPIDVersion, ref selectPIDRevision);

            EnumCompareVersion compareVersionPID = GetVersionCompareStatus(moduleVersion, selectPIDVersion, isForceDownload);
            bool bTarget = IsCurrentModuleOrCartridgeTargtedToFWDownload(selectedNodeNo, selectedSlotNo, moduleNodeNo, moduleSlotNo);

            string localPIDFWVersion = ConvertVerFormatFromIntToStr(moduleVersion);
            // This follows the same sequence as the digital check without the PLC-family step. A
            // higher version and a target lead straight to the delegate; otherwise a Skip line
            // carries the target reason or the version reason.
            if ((EnumCompareVersion.VersionUp == compareVersionPID) && bTarget)
            {
                if (FuncDownloadSystemProgram(selectPIDVersion))
                {
                    messagePID = GetResultMessage(ResultCode.Success, EnumModuleType.PID, selectedVersionPID, localPIDFWVersion, moduleID, moduleSlotNo, moduleNodeNo);
                }
                else
                {
                    messagePID = GetResultMessage(ResultCode.Failed, EnumModuleType.PID, selectedVersionPID, localPIDFWVersion,moduleID, moduleSlotNo, moduleNodeNo);
                }
            }
            else
            {
                EnumCancelReason cancelReason;
                if (!bTarget)
                {
                    cancelReason = EnumCancelReason.SkipMessagesInOtherCases;
                }
                else
                {
                    cancelReason = GetSkipReasonByVersion(compareVersionPID);
                }

                messagePID = GetResultMessage(ResultCode.Skip, EnumModuleType.PID, selectedVersionPID, localPIDFWVersion, moduleID, moduleSlotNo, moduleNodeNo, cancelReason);
            }

            return messagePID;
        }

        public string CanDownloadSystemProgramForCommunication(EnumPLCTypes plcType, bool isForceDownload, string selectedVersionCommunication, int selectedNodeNo, int selectedSlotNo,
            int moduleID, int moduleVersion, int moduleNodeNo, int moduleSlotNo,
            Func<int, bool> FuncDownloadSystemProgram)
        {
            // Communication modules follow the PID pattern exactly. Only the module type used in
            // the log templates and the delegate supplied by the caller differ.
            string messageCommunication = null;

            int selectCommunicationVersion = 0;
            int selectCommunicationRevision = 0;
            ConvertVersionComboItemToNumber(plcType, selectedVersionCommunication, ref selectCommunicationVersion, ref selectCommunicationRevision);

            EnumCompareVersion compareVersionCommunication = GetVersionCompareStatus(moduleVersion, selectCommunicationVersion, isForceDownload);
            bool bTarget = IsCurrentModuleOrCartridgeTargtedToFWDownload(selectedNodeNo, selectedSlotNo, moduleNodeNo, moduleSlotNo);

            string localCommunicationFWVersion = ConvertVerFormatFromIntToStr(moduleVersion);
            if ((EnumCompareVersion.VersionUp == compareVersionCommunication) && bTarget)
            {
                if (FuncDownloadSystemProgram(selectCommunicationVersion))
                {
                    messageCommunication = GetResultMessage(ResultCode.Success, EnumModuleType.Communication, selectedVersionCommunication, localCommunicationFWVersion,
                        moduleID, moduleSlotNo, moduleNodeNo);
                }
                else
                {
                    messageCommunication = GetResultMessage(ResultCode.Failed, EnumModuleType.Communication, selectedVersionCommunication, localCommunicationFWVersion,
                        moduleID, moduleSlotNo, moduleNodeNo);
                }
            }
            else
            {
                EnumCancelReason cancelReason;
                if (!bTarget)
                {
                    cancelReason = EnumCancelReason.SkipMessagesInOtherCases;
                }
                else
                {
                    cancelReason = GetSkipReasonByVersion(compareVersionCommunication);
                }

                messageCommunication = GetResultMessage(ResultCode.Skip, EnumModuleType.Communication, selectedVersionCommunication, localCommunicationFWVersion,moduleID, moduleSlotNo, moduleNodeNo, cancelReason);
            }

            return messageCommunication;
        }

        public string CanDownloadSystemProgramForHMI(EnumPLCTypes plcType, bool isForceDownload, string selectedHMIVersion, int hmiModuleID, int hmiVersion,
            Func<int, bool> FuncDownloadSystemProgram)
        {
            string messageHMI = null;

            int selectHMIVersion = 0;
            int selectHMIRevision = 0;
            ConvertVersionComboItemToNumber(plcType, selectedHMIVersion, ref selectHMIVersion, ref selectHMIRevision);

            EnumCompareVersion compareVersionHMI = GetVersionCompareStatus(hmiVersion, selectHMIVersion, isForceDownload);

            string localHMIFWVersion = ConvertVerFormatFromIntToStr(hmiVersion);
            // There are two gates: the module ID must be 24 and the version must be higher. No
            // node or slot targeting applies, because the caller passes a single record. When the
            // ID differs but the version is higher, the else branch maps VersionUp to
            // SkipMessagesInOtherCases.
            if ((hmiModuleID == 24) && (EnumCompareVersion.VersionUp == compareVersionHMI))
            {
                if (FuncDownloadSystemProgram(selectHMIVersion))
                {
                    messageHMI = GetResultMessage(ResultCode.Success, EnumModuleType.HMI, selectedHMIVersion, localHMIFWVersion, hmiModuleID);
                }
                else
                {
                    messageHMI = GetResultMessage(ResultCode.Failed, EnumModuleType.HMI, selectedHMIVersion, localHMIFWVersion, hmiModuleID);
                }
            }
            else
            {
                EnumCancelReason cancelReason;
                cancelReason = GetSkipReasonByVersion(compareVersionHMI);

                // The slot and node are passed as 0; the HMI Skip templates print neither, only
                // the module name and the versions.
                messageHMI = GetResultMessage(ResultCode.Skip, EnumModuleType.HMI, selectedHMIVersion, localHMIFWVersion, hmiModuleID, 0, 0, cancelReason);
            }

            return messageHMI;
        }

        public string CanDownloadSystemProgramForMasterModule(EnumPLCTypes plcType, bool isForceDownload, string selectedExpansionMasterVersion, int expansionMasterModuleID, int expansionMasterVersion,
            Func<int, bool> FuncDownloadSystemProgram)
        {
            string messageExpansionMaster = null;

            int selectExpansionMasterVersion = 0;
            int selectExpansionMasterRevision = 0;
            ConvertVersionComboItemToNumber(plcType, selectedExpansionMasterVersion, ref selectExpansionMasterVersion, ref selectExpansionMasterRevision);

            EnumCompareVersion compareVersionExpansionMaster = GetVersionCompareStatus(expansionMasterVersion, selectExpansionMasterVersion, isForceDownload);

            string localExpansionMasterFWVersion = ConvertVerFormatFromIntToStr(expansionMasterVersion);
            // As with the HMI, the ID gate (44) and the version gate must both pass, and no
            // targeting is involved.
            if ((expansionMasterModuleID == 44) && (EnumCompareVersion.VersionUp == compareVersionExpansionMaster))
            {
                if (FuncDownloadSystemProgram(selectExpansionMasterVersion))
                {
                    messageExpansionMaster = GetResultMessage(ResultCode.Success, EnumModuleType.ExpansionMaster, selectedExpansionMasterVersion, localExpansionMasterFWVersion, expansionMasterModuleID);
                }
                else
                {
                    messageExpansionMaster = GetResultMessage(ResultCode.Failed, EnumModuleType.ExpansionMaster, selectedExpansionMasterVersion, localExpansionMasterFWVersion, expansionMasterModuleID);
                }
            }
            else
            {
                EnumCancelReason cancelReason;
                cancelReason = GetSkipReasonByVersion(compareVersionExpansionMaster);

                // slaveNo is 0 here, so the expansion templates that print "Node {0}" show node 0
                // for the master.
                messageExpansionMaster = GetResultMessage(ResultCode.Skip, EnumModuleType.ExpansionMaster, selectedExpansionMasterVersion, localExpansionMasterFWVersion, expansionMasterModuleID, 0, 0, cancelReason);
            }

            return messageExpansionMaster;
        }

        public string CanDownloadSystemProgramForSlaveModule( EnumPLCTypes plcType, bool isForceDownload,
            string selectedVersionExpansionSlave, int selectedNodeNo,
            int expansionSlaveModuleID, int expansionSlaveVersion, int expansionSlaveNodeNo,
            Func<int, bool> FuncDownloadSystemProgram)
        {
            string messageExpansionSlave = null;

            int selectExpansionSlaveVersion = 0;
            int selectExpansionSlaveRevision = 0;
            ConvertVersionComboItemToNumber(plcType, selectedVersionExpansionSlave, ref selectExpansionSlaveVersion, ref selectExpansionSlaveRevision);

            EnumCompareVersion compareVersionSlave = GetVersionCompareStatus(expansionSlaveVersion, selectExpansionSlaveVersion, isForceDownload);
            bool bTarget = IsCurrentModuleOrCartridgeTargtedToFWDownload(selectedNodeNo, expansionSlaveNodeNo);

            string localSalveFWVersion = ConvertVerFormatFromIntToStr(expansionSlaveVersion);
            // There are three gates: ID 26, a higher version, and node targeting through the
            // one-number overload. With selectedNodeNo 0 from the caller, every slave node is a
            // target.
            if ((expansionSlaveModuleID == 26) && (EnumCompareVersion.VersionUp == compareVersionSlave) && bTarget)
            {
                if (FuncDownloadSystemProgram(selectExpansionSlaveVersion))
                {
                    // The slot argument is 0 and the slave's node number goes into slaveNo. The
                    // expansion templates print slaveNo as "Node n".
                    messageExpansionSlave = GetResultMessage(ResultCode.Success, EnumModuleType.ExpansionSlave, selectedVersionExpansionSlave, localSalveFWVersion, expansionSlaveModuleID, 0, expansionSlaveNodeNo);
                }
                else
                {
                    messageExpansionSlave = GetResultMessage(ResultCode.Failed, EnumModuleType.ExpansionSlave, selectedVersionExpansionSlave, localSalveFWVersion, expansionSlaveModuleID, 0, expansionSlaveNodeNo);
                }
            }
            else
            {
                EnumCancelReason cancelReason;
                if (!bTarget)
                {
                    cancelReason = EnumCancelReason.SkipMessagesInOtherCases;
                }
                else
                {
                    cancelReason = GetSkipReasonByVersion(compareVersionSlave);
                }

                messageExpansionSlave = GetResultMessage(ResultCode.Skip, EnumModuleType.ExpansionSlave, selectedVersionExpansionSlave, localSalveFWVersion, expansionSlaveModuleID, 0, expansionSlaveNodeNo, cancelReason);
            }

            return messageExpansionSlave;
        }

        public string CanDownloadSystemProgramForBluetoothCartridge(EnumPLCTypes plcType, bool isForceDownload, string selectedVersionBluetoothCartridge, int selectedSlotNo, 
            int bluetoothCartridgeID, int bluetoothCartridgeVersion, int bluetoothCartridgeSlotNo,
            Func<int, bool> FuncDownloadSystemProgram)
        {
            string messageBluetoothCartridge = null;

            // Any ID other than 12 returns null before the version text is parsed.
            // AddResultToProgressText drops null, so the cartridge entries that
            // DownloadSystemProgramforFC6A rewrites to ID 0xFF leave no line in the log.
            if (bluetoothCartridgeID != 12)
            {
                return messageBluetoothCartridge;
            }

            int selectBluetoothCartridgeVersion = 0;
            int selectBluetoothCartridgeRevision = 0;
            ConvertVersionComboItemToNumber(plcType, selectedVersionBluetoothCartridge, ref selectBluetoothCartridgeVersion, ref selectBluetoothCartridgeRevision);

            EnumCompareVersion compareVersionBluetoothCartridge = GetVersionCompareStatus(bluetoothCartridgeVersion, selectBluetoothCartridgeVersion, isForceDownload);

            // Targeting uses the cartridge slot number with the one-number overload; the caller
            // passes 0, so every cartridge slot matches.
            bool bTarget = IsCurrentModuleOrCartridgeTargtedToFWDownload(selectedSlotNo, bluetoothCartridgeSlotNo);

            string localBluetoothCartridgeFWVersion = ConvertVerFormatFromIntToStr(bluetoothCartridgeVersion);

            if ((EnumCompareVersion.VersionUp == compareVersionBluetoothCartridge) && bTarget)
            {
                if (FuncDownloadSystemProgram(selectBluetoothCartridgeVersion))
                {
                    // The node is passed as 0, and the cartridge slot goes into the slot field
                    // that the "Cartridge Slot" templates print.
                    messageBluetoothCartridge = GetResultMessage(ResultCode.Success, EnumModuleType.BluetoothCartridge, selectedVersionBluetoothCartridge, localBluetoothCartridgeFWVersion, bluetoothCartridgeID, bluetoothCartridgeSlotNo, 0);
                }
                else
                {
                    messageBluetoothCartridge = GetResultMessage(ResultCode.Failed, EnumModuleType.BluetoothCartridge, selectedVersionBluetoothCartridge, localBluetoothCartridgeFWVersion, bluetoothCartridgeID, bluetoothCartridgeSlotNo, 0);
                }
            }
            else
            {
                EnumCancelReason cancelReason;
                if (!bTarget)
                {
                    cancelReason = EnumCancelReason.SkipMessagesInOtherCases;
                }
                else
                {
                    cancelReason = GetSkipReasonByVersion(compareVersionBluetoothCartridge);
                }

                messageBluetoothCartridge = GetResultMessage(ResultCode.Skip, EnumModuleType.BluetoothCartridge, selectedVersionBluetoothCartridge, localBluetoothCartridgeFWVersion, bluetoothCartridgeID, bluetoothCartridgeSlotNo, 0, cancelReason);
            }

            return messageBluetoothCartridge;
        }

        /// <summary>
        /// Most combo texts come from GetMLString. UpdateSystemDescription,
        /// DownloadSystemProgramforFC6A and the selection handlers identify the selected item by
        /// comparing it with the same calls. An item added to or renamed in one list therefore
        /// needs the matching comparison branch in each of those methods.
        /// </summary>
        private XMLResourceManager xmlResourceManager = XMLResourceManager.Default;
        /// <summary>
        /// This is the shared catalog of available system programs, queried for version lists, file
        /// names, descriptions and version numbers. When SystemInfoValid is false, Load disables
        /// the download controls and reports the catalog file as corrupted.
        /// </summary>
        private SystemUpdateInfo systemProgramInfo = SystemUpdateInfo.Instance;
        //Collection of versions of system program
        private List<string> systemVersions = new List<string>();
        
        private System.Windows.Forms.Timer downloadCompletionWatcher = new System.Windows.Forms.Timer(); 

        /// <summary>
        /// Initialize the second combo box for PLC type combo box, in System Program dialog.
        /// This method should be called when PLC type combo box's index is changed.
        /// </summary>
        private void SetupSecondComboBox()
        {
            // Called from Load and whenever the PLC type changes. The combo has two roles. For
            // FC6A types it lists target modules; for the others it lists CPU system versions.
            // labelX1 is relabelled to match the role.
            cmbSystemPrograms.Items.Clear();

            if (GlobalFunctions.IsFC6A(this.GetPLCType()))
            {
                labelX1.Text = xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_TARGERT_0", "Target Module:");
                cmbSystemPrograms.Items.Clear();
                cmbSystemPrograms.Items.Add(xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_TARGERT_ALL_0", "All modules/cartridges"));
                cmbSystemPrograms.Items.Add(xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_TARGERT_CPU_0", "CPU module"));
                cmbSystemPrograms.Items.Add(xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_TARGERT_DIO_0", "Digital I/O module"));
                cmbSystemPrograms.Items.Add(xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_TARGERT_AIO_0", "Analog I/O module"));
                cmbSystemPrograms.Items.Add(xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_TARGERT_PID_0", "PID module"));
                // The HMI target is left out for the brick and book cut-down models, so item
                // positions differ between models. The code elsewhere therefore matches items by
                // text, never by index.
                if (!GlobalFunctions.IsFC6ABrickCutDown(this.GetPLCType()) && !GlobalFunctions.IsFC6ABookCutDown(this.GetPLCType()))
                {
                    cmbSystemPrograms.Items.Add(xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_TARGERT_HMI_0", "HMI module"));
                }
                cmbSystemPrograms.Items.Add(xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_TARGERT_SIF_0", "Communication Module"));
                
                // The expansion master and slave targets appear only when the PLC is neither a
                // brick nor a book cut-down. These are the same models for which
                // DownloadSystemProgramforFC6A queries the master/slave information.
                if (!GlobalFunctions.IsFC6ABrick(this.GetPLCType()) && !GlobalFunctions.IsFC6ABookCutDown(this.GetPLCType()))
                {
                    cmbSystemPrograms.Items.Add(xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_TARGERT_EXPANSION_MASTER_0", "Expansion Interface Module (Master)"));
                    cmbSystemPrograms.Items.Add(xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_TARGERT_EXPANSION_SLAVE_0", "Expansion Interface Module (Slave)"));
                }

                cmbSystemPrograms.Items.Add(xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_TARGERT_BLUETOOTH_0", "Bluetooth Communication Cartridge"));
                
                if (systemProgramInfo.SystemInfoValid)
                {
                    // The saved target is restored by exact text. A saved text that matches no
                    // item falls back to index 0, the "All" entry. Setting SelectedIndex raises
                    // cmbSystemPrograms_SelectedIndexChanged, whose description update returns
                    // early until cmbBaudRate also has a selection.
                    int selectedIndex = cmbSystemPrograms.Items.IndexOf(GlobalFunctions.PreferenceIni.ReadValue("PLC Program Download Dialog", "Target Module", string.Empty));
                    if (selectedIndex != -1)
                    {
                        cmbSystemPrograms.SelectedIndex = selectedIndex;
                    }
                    else
                    {
                        cmbSystemPrograms.SelectedIndex = 0;
                    }
                }
                else
                {
                    // Without a valid catalog, the target list is left with no selection and is
                    // disabled, so no FC6A download can be configured.
                    cmbSystemPrograms.Enabled = false;
                }

            }
            else
            {
                labelX1.Text = xmlResourceManager.GetMLString("VERSION_0", "Version:");
            }

            if (GlobalFunctions.IsFC6A(this.GetPLCType()) == false)
            {
                // Everything is disabled first and re-enabled only after a valid catalog has
                // filled the list. An invalid catalog therefore leaves the dialog unable to start
                // a download for these families.
                cmbSystemPrograms.Enabled = false;
                btnDownloadSystem.Enabled = false;
                cmbBaudRate.Enabled = false;

                if (systemProgramInfo.SystemInfoValid == true)
                {
                    //descending order by system version
                    var systemPrograms = systemProgramInfo.GetSystemProgramsList(GetPLCType());

                    // systemVersions mirrors the combo entries in the same order but without the
                    // "latest" suffix, so GetSelectedSystemVersion can map a combo index to a
                    // clean version string. It must be filled before SelectedIndex is set below,
                    // because that assignment raises the handler that reads it.
                    systemVersions.Clear();

                    // The catalog list is walked backwards. GetLatestVersion treats the list's
                    // last entry as the newest, so index 0 in both the combo and systemVersions
                    // holds the newest version.
                    for (int i = systemPrograms.Count - 1; i >= 0; i--)
                    {
                        string PLCVersion = systemPrograms[i];

                        systemVersions.Add(PLCVersion);

                        cmbSystemPrograms.Items.Add(PLCVersion);
                    }

                    if (cmbSystemPrograms.Items.Count != 0)
                    {
                        // Only the displayed text gets the suffix. A saved selection of the first
                        // item therefore includes the suffix, and the INI lookup below matches it
                        // again only while that version is still the newest.
                        cmbSystemPrograms.Items[0] = cmbSystemPrograms.Items[0] + " " + xmlResourceManager.GetMLString("DOWNLOAD_SYSTEM_LATEST");
                    }

                    // The selected version is saved per PLC type under a key supplied by the
                    // catalog, so each type remembers its own choice.
                    string iniKeyForSelectedSystemProgram = systemProgramInfo.GetIniKeyForSelectedSystemProgram(GetPLCType());
                    string iniSelectedValue = GlobalFunctions.PreferenceIni.ReadValue("PLC Program Download Dialog", iniKeyForSelectedSystemProgram, string.Empty);

                    int indexOfSelectedVersion = cmbSystemPrograms.Items.IndexOf(iniSelectedValue);

                    // IndexOf returns -1 for a text it can't find. Both that case and an
                    // out-of-range index fall back to 0, the newest version.
                    if (indexOfSelectedVersion < 0 || cmbSystemPrograms.Items.Count <= indexOfSelectedVersion)
                    {
                        indexOfSelectedVersion = 0;
                    }

                    cmbSystemPrograms.SelectedIndex = indexOfSelectedVersion;

                    cmbSystemPrograms.Enabled = true;
                    btnDownloadSystem.Enabled = true;
                    cmbBaudRate.Enabled = true;
                }

                // The baud-rate row and its label are shown for these families except FC5A_D12 and
                // the FT1A types.
                labelX3.Visible = 
                    cmbBaudRate.Visible = EnumPLCTypes.FC5A_D12 != GetPLCType() && !GlobalFunctions.IsFT1A(GetPLCType()) && !GlobalFunctions.IsFC6A(GetPLCType());
            }
        }

        /// <summary>
        /// Initialize the third combo box for PLC type combo box, in System Program dialog.
        /// This method should be called when PLC type combo box's index is changed.
        /// </summary>
        private void SetupThirdComboBox()
        {
            // cmbBaudRate is also reused. For FC6A types it chooses between "Latest version" and
            // "Custom", labelX3 reads "Version:", and the Configure button is shown. For the other
            // families it is a baud-rate list and Configure is hidden.
            if (GlobalFunctions.IsFC6A(this.GetPLCType()))
            {
                btnConfigure.Visible = true;
                labelX3.Visible = true;
                labelX3.Text = xmlResourceManager.GetMLString("VERSION_0", "Version:");
                cmbBaudRate.Visible = true;

                cmbBaudRate.Items.Clear();
                cmbBaudRate.Items.Add(xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_UPGRADE_ALL_0", "Latest version"));
                cmbBaudRate.Items.Add(xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_UPGRADE_CUSTOM_0", "Custom"));
                
                if (systemProgramInfo.SystemInfoValid)
                {
                    // The saved mode is matched by text, and no match selects "Latest version".
                    // Setting the index raises cmbBaudRate_SelectedIndexChanged, which rebuilds
                    // the description and then shows Configure only for "Custom".
                    int selectedIndex = cmbBaudRate.Items.IndexOf(GlobalFunctions.PreferenceIni.ReadValue("PLC Program Download Dialog", "Selected Version", string.Empty));
                    if (selectedIndex != -1)
                    {
                        cmbBaudRate.SelectedIndex = selectedIndex;
                    }
                    else
                    {
                        cmbBaudRate.SelectedIndex = 0;
                    }
                }
                else
                {
                    cmbBaudRate.Enabled = false;
                }
            }
            else
            {
                btnConfigure.Visible = false;
                labelX3.Text = xmlResourceManager.GetMLString("BAUD_RATE_0", "Baud Rate:");
                cmbBaudRate.Items.Clear();
                // Baud rates are listed fastest first, so the fallback index 0 is 115200 bps. The
                // saved value must match one of these texts exactly to be restored.
                cmbBaudRate.Items.Add("115200 bps");
                cmbBaudRate.Items.Add("57600 bps");
                cmbBaudRate.Items.Add("38400 bps");
                cmbBaudRate.Items.Add("19200 bps");
                cmbBaudRate.Items.Add("9600 bps");

                string iniSelectedValue = GlobalFunctions.PreferenceIni.ReadValue("PLC Program Download Dialog", "System Download Baudrate", string.Empty);
                int indexOfSelectedVersion = cmbBaudRate.Items.IndexOf(iniSelectedValue);
                
                if (indexOfSelectedVersion < 0 || cmbBaudRate.Items.Count <= indexOfSelectedVersion)
                {
                    indexOfSelectedVersion = 0;
                }

                cmbBaudRate.SelectedIndex = indexOfSelectedVersion;
            }
        }

        private string GetSelectedSystemVersion()
        {
            // This maps the combo index to systemVersions; an index at or past the list's length
            // falls back to 0, the newest version. It is meaningful only for non-FC6A types,
            // because only their setup fills systemVersions.
            int index = cmbSystemPrograms.SelectedIndex;
            if (systemVersions.Count <= index)
            {
                index = 0;
            }
            return systemVersions[index];
        }

        // Compares the PLC firmware version with the selected system software and asks whether to download it.
        private bool CheckSystemVersionToDownload()
        {
            int PLCVersion;
            int PLCRevision;

            // The running CPU firmware is read first. If the PLC does not answer, the user sees
            // the not-responding message, nothing is downloaded, and the caller re-enables the
            // form.
            if (ResultCode.Success != PLCCommunition.GetFirmwareVersion(out PLCVersion, out PLCRevision))
            {
                MessageBox.Show(XMLResourceManager.Default.GetMLString("IDS_MONITOR_NO_DESC", "The PLC is not responding. Check the cabling and the communication settings. After checking, try again."),
                        XMLResourceManager.Default.GetMLString("IDS_ERROR", "Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            var selectedVersion = GetSelectedSystemVersion();
            // systemVersions[0] is the newest catalog version. It is used to detect a PLC that
            // already runs something newer than any listed version.
            var latestVersion = systemVersions[0];

            var subVer = "00";
            var latestSubVer = "00";
            // Version and revision are split before the lookup. The revision strings start as
            // "00", so a version without a revision compares as revision 0.
            GlobalFunctions.DivideSystemVerAndRevision(ref selectedVersion, ref subVer);
            GlobalFunctions.DivideSystemVerAndRevision(ref latestVersion, ref latestSubVer);

            int systemVerSpecified = systemProgramInfo.GetSystemVersionNumber(selectedVersion, SelectedPlcType);
            int systemVerLatest = systemProgramInfo.GetSystemVersionNumber(latestVersion, SelectedPlcType);
            int systemVerSubSpecified = Convert.ToInt32(subVer);
            int systemVerSubLatest = Convert.ToInt32(latestSubVer);

            string message;
            string title = xmlResourceManager.GetMLString("SYSTEM_PROGRAM_DOWNLOAD_TITLE");
            // There are three outcomes, each with its own prompt: the selection equals the running
            // firmware; the PLC runs something newer than the newest catalog entry; or neither,
            // which gives the general download question. Example: PLC version 240 with newest
            // catalog version 231 gives the unsupported-running text.
            if (PLCVersion == systemVerSpecified && PLCRevision == systemVerSubSpecified)
            {
                var template = xmlResourceManager.GetMLString("START_PROGRAM_SAME_MESSAGE");
                // FT1A and FC6A prompts include the revisions through a GlobalFunctions helper,
                // while the other types format only the two version numbers into the template.
                if (GlobalFunctions.IsFT1A(SelectedPlcType) || GlobalFunctions.IsFC6A(SelectedPlcType))
                {
                    message = GlobalFunctions.GetMessageForSystemSoftwareDownloadProcess(template, PLCRevision, PLCVersion, subVer, systemVerSpecified);
                }
                else
                {
                    message = string.Format(template, PLCVersion, systemVerSpecified);
                }
            }
            else if (PLCVersion > systemVerLatest || (PLCVersion == systemVerLatest && PLCRevision > systemVerSubLatest))
            {
                var template = xmlResourceManager.GetMLString("SYSTEM_DL_UNSUPPORTED_VER_RUNNNING");
                if (GlobalFunctions.IsFT1A(SelectedPlcType) || GlobalFunctions.IsFC6A(SelectedPlcType))
                {
                    message = GlobalFunctions.GetMessageForSystemSoftwareDownloadProcess(template, PLCRevision, PLCVersion, subVer, systemVerSpecified);
                }
                else
                {
                    message = string.Format(template, PLCVersion, systemVerSpecified);
                }
            }
            else
            {
                var template = xmlResourceManager.GetMLString("SYSTEM_DL_DOWNLOAD_QUERY");

                if (GlobalFunctions.IsFT1A(SelectedPlcType) || GlobalFunctions.IsFC6A(SelectedPlcType))
                {
                    message = GlobalFunctions.GetMessageForSystemSoftwareDownloadProcess(template, PLCRevision, PLCVersion, subVer, systemVerSpecified);
                }
                else
                {
                    message = string.Format(template, PLCVersion, systemVerSpecified);
                }
            }

            // Only Yes continues. No and Cancel both return false, and btnDownloadSystem_Click
            // then re-enables the form.
            return MessageBox.Show(message, title, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        private Task DownloadSystemProgram(CPUType cpuType, bool forceDownload)
        {
            string picFileName = string.Empty;
            string systemFilename = string.Empty;
            int systemVerSpecified = 0;
            int picVersion = 0;

            // Preparation runs on the calling thread. Any exception while building paths or
            // parsing version numbers returns null instead of a Task, and the caller checks for
            // null to re-enable the form.
            try
            {
                var selectedVersion = GetSelectedSystemVersion();

                // The CPU image path is the application folder, then "PLC", then the catalog file
                // name for the selected version with ".bin" appended.
                systemFilename = Path.GetDirectoryName(Application.ExecutablePath)
                    + Path.DirectorySeparatorChar + @"PLC" + Path.DirectorySeparatorChar
                    + systemProgramInfo.GetSystemFilename(this.GetPLCType(), selectedVersion, EnumModuleType.CPU) + ".bin";

                var systemVerIniValue = selectedVersion;
                var systemSubVerIniValue = "00";
                GlobalFunctions.DivideSystemVerAndRevision(ref systemVerIniValue, ref systemSubVerIniValue);

                systemVerSpecified = systemProgramInfo.GetSystemVersionNumber(systemVerIniValue, SelectedPlcType);
                int systemSubVersion = Convert.ToInt32(systemSubVerIniValue);

                // Only FC5A_D12 also gets a PIC image and PIC version. An empty picFileName later
                // tells the task to skip the PIC step and to use the whole overall bar for the
                // main image.
                if (this.GetPLCType() == EnumPLCTypes.FC5A_D12)
                {
                    picVersion = Int32.Parse(systemProgramInfo.GetPicVersionNumber(this.GetPLCType(), selectedVersion));
                    picFileName = Path.GetDirectoryName(Application.ExecutablePath)
                         + Path.DirectorySeparatorChar + @"PLC" + Path.DirectorySeparatorChar
                         + systemProgramInfo.GetPicFileName(GetPLCType(), selectedVersion);
                }
            }
            catch
            {
                return null;
            }

            // The form is disabled before the task starts. Only ResetControls or
            // DownloadSuccessded, each invoked from the task, restores it.
            this.Cursor = Cursors.WaitCursor;
            this.Enabled = false;

            return Task.Factory.StartNew(() =>
            {
                try
                {
                    // The worker thread takes the culture that GlobalFunctions derives from the
                    // current thread, so localized strings and formatting on this thread follow
                    // it.
                    Thread.CurrentThread.CurrentCulture = GlobalFunctions.ConvertCurrentCulture(Thread.CurrentThread);
                    var result = ResultCode.Failed;

                    Action<int> picDownloadProgress = (percent) => { this.protocol_ProgressSystemDownloadControlEvent(percent, 0); };

                    // In this path pbEachPacketProgress is the overall bar, with a maximum of 100.
                    this.protocol_ProgressBarMaxValueSetEvent(100);

                    var selectedPLC = GlobalFunctions.PLCType;
                    // These FC4A types with the main CPU use a differently named image: the path
                    // segment "SystemContents" becomes "65SystemContents". The check reads
                    // GlobalFunctions.PLCType, not the combo selection.
                    if ((selectedPLC == EnumPLCTypes.FC4A_C10R2
                        || selectedPLC == EnumPLCTypes.FC4A_C16R2
                        || selectedPLC == EnumPLCTypes.FC4A_D20
                        || selectedPLC == EnumPLCTypes.FC4A_D20R
                        || selectedPLC == EnumPLCTypes.FC4A_D40)
                        && cpuType == CPUType.CPU_Main)
                    {
                        systemFilename = systemFilename.Replace("SystemContents", "65SystemContents");
                    }

                    // The PIC step runs only when a PIC file exists and the download is not
                    // forced. A forced FC5A_D12 download therefore sends only the main image.
                    if (!string.IsNullOrEmpty(picFileName) && !forceDownload)
                    {
                        result = this.PLCCommunition.DownloadPICFirmware(picFileName, picDownloadProgress);
                        if (result != ResultCode.Success)
                        {
                            MessageBox.Show(XMLResourceManager.Default.GetMLString("SYSTEM_DL_FAILED_MESSAGE",
                                "System software download failed. Reboot the PLC and try again."),
                                xmlResourceManager.GetMLString("SYSTEM_PROGRAM_DOWNLOAD_TITLE"),
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                            this.ResetControls();
                            return;
                        }

                        // The task waits 7 seconds after the PIC transfer before asking for the
                        // PIC version.
                        Thread.Sleep(7000);

                        int currentPICVer;
                        result = this.PLCCommunition.GetPICFirmwareVersion(out currentPICVer);
                        // The reported PIC version is formatted as three hex digits and parsed
                        // back as a decimal number before it is compared. For example, 0x105
                        // becomes "105" and then 105. A failed read or a mismatch aborts the run
                        // before the main image is sent.
                        if (result != ResultCode.Success || picVersion != Int32.Parse(currentPICVer.ToString("X3")))
                        {
                            MessageBox.Show(XMLResourceManager.Default.GetMLString("SYSTEM_DL_FAILED_MESSAGE",
                                "System software download failed. Reboot the PLC and try again."),
                                xmlResourceManager.GetMLString("SYSTEM_PROGRAM_DOWNLOAD_TITLE"),
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                            this.ResetControls();
                            return;
                        }

                        // After a successful PIC step, the overall bar starts at 10.
                        this.protocol_ProgressControlEvent(10, 0);
                    }
                    else
                    {
                        this.protocol_ProgressControlEvent(0, 0);
                    }
                    
                    // Per-packet progress goes to the packet bar. After a PIC step the overall bar
                    // is scaled into the range 10–100; for example, 50 % becomes 10 + 45 = 55.
                    // Without a PIC step the percentage is shown as it is.
                    Action<int, int> progress = (packet, percent) =>
                    {
                        this.protocol_ProgressSystemDownloadControlEvent(packet, 0);
                        if (!string.IsNullOrEmpty(picFileName))
                        {
                            //  PIC ダウンロード90%分も含める
                            this.protocol_ProgressControlEvent((int)(10 + percent * .9), 0);
                        }
                        else
                        {
                            this.protocol_ProgressControlEvent(percent, 0); 
                        }
                    };

                    // A forced download first targets the main CPU. On any failure other than
                    // PlcLSCntError, it retries once with default(CPUType). A normal download uses
                    // the CPU type that btnDownloadSystem_Click obtained, which stays CPU_SUB when
                    // GetCPU was not called.
                    if (forceDownload)
                    {
                        //  Forced download
                        result = this.PLCCommunition.DownloadFirmware(systemFilename, CPUType.CPU_Main, forceDownload, progress,
                            CpuModuleTypes.DefaultCpu);

                        if (result == ResultCode.PlcLSCntError)
                        {
                            MessageBox.Show(XMLResourceManager.Default.GetMLString("PLC_STOP_ERROR_0",
                                    "PLC cannot be stopped. Stop Input setting is enabled and the input is turned OFF.\n" +
                                    "Please check Function Area Settings and status for inputs of PLC.\n"),
                                    xmlResourceManager.GetMLString("SYSTEM_PROGRAM_DOWNLOAD_TITLE"),
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else if (result != ResultCode.Success)
                        {
                            result = this.PLCCommunition.DownloadFirmware(systemFilename, default(CPUType), forceDownload, progress,
                                CpuModuleTypes.DefaultCpu);
                        }
                    }
                    else
                    {
                        result = this.PLCCommunition.DownloadFirmware(systemFilename, cpuType, forceDownload, progress, CpuModuleTypes.DefaultCpu);
                    }

                    // After a successful transfer, the task waits 15 seconds, reads the firmware
                    // again, and accepts the run only if the version number now equals the
                    // selected one; the revision is not checked here. Any other result falls
                    // through to the failure messages.
                    if (result == ResultCode.Success)
                    {
                        System.Threading.Thread.Sleep(15000);

                        int currentVer;
                        int currentRevision;
                        result = this.PLCCommunition.GetFirmwareVersion(out currentVer, out currentRevision);
                        if (result == ResultCode.Success && systemVerSpecified == currentVer)
                        {
                            // The overall bar is filled before the success message.
                            // DownloadSuccessded then saves the settings and closes the dialog.
                            this.protocol_ProgressControlEvent(this.pbEachPacketProgress.Maximum, 0);
                            this.DownloadSuccessded();
                            return;
                        }
                    }

                    // PlcLSCntError gets the stop-input message. Any other failure, including a
                    // version mismatch after a successful transfer, gets the generic failure text.
                    if (result == ResultCode.PlcLSCntError)
                    {
                        MessageBox.Show(XMLResourceManager.Default.GetMLString("PLC_STOP_ERROR_0",
                                "PLC cannot be stopped. Stop Input setting is enabled and the input is turned OFF.\n" +
                                "Please check Function Area Settings and status for inputs of PLC.\n"),
                                xmlResourceManager.GetMLString("SYSTEM_PROGRAM_DOWNLOAD_TITLE"),
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        MessageBox.Show(XMLResourceManager.Default.GetMLString("SYSTEM_DL_FAILED_MESSAGE",
                                "System software download failed. Reboot the PLC and try again."),
                                xmlResourceManager.GetMLString("SYSTEM_PROGRAM_DOWNLOAD_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    this.ResetControls();
                }
                catch
                {
                    // Any exception inside the task only re-enables the form, without showing a
                    // message.
                    this.ResetControls();
                }
            });
        }

        /// <summary>
        /// Returns the selected PLC type, in the 'PLC Type' combo box.
        /// </summary>
        private EnumPLCTypes GetPLCType()
        {
            // The PLC-type combo is read through Invoke so this method can be called from worker
            // threads. On the UI thread, Invoke runs the delegate directly. GlobalFunctions maps
            // the display name back to the enum value.
            var selectedPLC = string.Empty;
            this.cmbPLCType.Invoke(new MethodInvoker(() =>
            {
                selectedPLC = this.cmbPLCType.SelectedItem.ToString();
            }));
            return GlobalFunctions.GetEnumPLCTypeFromPLCName(selectedPLC);
        }

        private void ShowHelp()
        {
            // Both the title-bar help button and F1 open the same help file and topic.
            GlobalFunctions.ShowHelp(this, HelpFileType.FC6A, HelpTopicID.SystemSoftwareDownload);
        }

        private void SaveParametersToIni()
        {
            // This does nothing when the catalog is invalid. FC6A types save the target text, the
            // version mode and the force flag. Other types save the version text, suffix included,
            // under the per-PLC key, plus the baud text. These are the values that
            // SetupSecondComboBox, SetupThirdComboBox and Load read back.
            if (systemProgramInfo.SystemInfoValid == true)
            {
                if (GlobalFunctions.IsFC6A(this.GetPLCType()))
                {
                    GlobalFunctions.PreferenceIni.WriteValue("PLC Program Download Dialog", "Target Module", cmbSystemPrograms.SelectedItem.ToString());
                    GlobalFunctions.PreferenceIni.WriteValue("PLC Program Download Dialog", "Selected Version", cmbBaudRate.SelectedItem.ToString());
                    GlobalFunctions.PreferenceIni.WriteValue("PLC Program Download Dialog", "DownloadSystemSoftwareForcibly", checkBoxForceDownload.Checked.ToString());
                }
                else
                {
                    string iniKeyForSelectedSystemProgram = systemProgramInfo.GetIniKeyForSelectedSystemProgram(GetPLCType());

                    var version = string.Empty;
                    // The two combos are read through Invoke, the same way GetPLCType reads the
                    // type combo.
                    this.cmbSystemPrograms.Invoke(new MethodInvoker(() =>
                    {
                        version = this.cmbSystemPrograms.SelectedItem.ToString();
                    }));
                    GlobalFunctions.PreferenceIni.WriteValue("PLC Program Download Dialog", iniKeyForSelectedSystemProgram, version);
     
                    var baudrate = string.Empty;
                    this.cmbBaudRate.Invoke(new MethodInvoker(() =>
                    {
                        baudrate = this.cmbBaudRate.SelectedItem.ToString();
                    }));
                    GlobalFunctions.PreferenceIni.WriteValue("PLC Program Download Dialog", "System Download Baudrate", baudrate);
                }
            }
        }

        public bool IsDownloadExecuted()
        {
            // Returns true once a download click has passed the connection and type checks,
            // whether or not a transfer followed. The flag is reset only when the form loads.
            return bExecuteDownload;
        }
        #endregion

        #region Properties

        public bool IsDownloadSuccessful
        {
            // An FC6A run sets this to true at its start, and any failing delegate in that run
            // clears it. The non-FC6A path never writes it.
            get { return isDownloadSuccessful; }
            set { isDownloadSuccessful = value; }
        }
        public Communications.PLCCommunication PLCCommunition
        {
            // Every PLC query and transfer in this class goes through this connection, and none of
            // them checks it for null, so it must be set before a download is started.
            get; set;
        }
        #endregion

        #region Class Members
        private INICollection iniCollection;
        /// <summary>
        /// This snapshot of the combo's PLC type is taken at the start of btnDownloadSystem_Click.
        /// CheckSystemVersionToDownload and DownloadSystemProgram use it for catalog version
        /// lookups, while other code reads the combo again.
        /// </summary>
        private EnumPLCTypes SelectedPlcType;
        /// <summary>
        /// The form and progress-box sizes are captured on Load before any resizing. Non-FC6A
        /// layouts shrink the form by the progress box's height, and FC6A layouts restore both
        /// sizes.
        /// </summary>
        private Size defMainForm;
        private Size defTxtProgress;
		private delegate bool DelDownloadProgram(EnumPLCTypes plcType,
												   int systemVersion,
												   string systemProgramName,
												   DevComponents.DotNetBar.Controls.ProgressBarX pbEachPacketProgress,
												   DevComponents.DotNetBar.Controls.ProgressBarX pbPacketsProgres,
												   uint baudrate,
												   bool forceDownload,
                                                   int revision);

        #endregion

        #region Windows Forms Designer Generated Code
        private System.ComponentModel.IContainer components;
        private DevComponents.DotNetBar.ButtonX btnCancel;
        private DevComponents.DotNetBar.ButtonX btnOk;
        /// <summary>
        /// This combo has two roles: a baud-rate list for the older families, and the "Latest
        /// version"/"Custom" choice for FC6A types.
        /// </summary>
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbBaudRate;
        private DevComponents.DotNetBar.LabelX labelX3;
        /// <summary>
        /// This combo has two roles: the CPU version list for the older families, and the target
        /// module list for FC6A types.
        /// </summary>
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbSystemPrograms;
        private DevComponents.DotNetBar.LabelX labelX1;
        /// <summary>
        /// Per-packet bar, updated through protocol_ProgressSystemDownloadControlEvent.
        /// </summary>
        private DevComponents.DotNetBar.Controls.ProgressBarX pbPacketsProgress;
        /// <summary>
        /// Overall bar, updated through protocol_ProgressControlEvent.
        /// </summary>
        private DevComponents.DotNetBar.Controls.ProgressBarX pbEachPacketProgress;
        private DevComponents.DotNetBar.Controls.TextBoxX txtSystemDescription;
        private DevComponents.DotNetBar.ButtonX btnDownloadSystem;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.Controls.ComboBoxEx cmbPLCType;
        private System.Windows.Forms.Timer timer;
        private DevComponents.DotNetBar.ButtonX btnConfigure;
        /// <summary>
        /// Holds the FC6A result log written by AddResultToProgressText; it is collapsed to zero
        /// size for the other families.
        /// </summary>
        private DevComponents.DotNetBar.Controls.TextBoxX txtProgress;
        /// <summary>
        /// Visible only for FC6A types, where its state is read as isForceDownload by each
        /// CanDownload… call and saved to the INI.
        /// </summary>
        private DevComponents.DotNetBar.Controls.CheckBoxX checkBoxForceDownload;
        private DevComponents.DotNetBar.StyleManager styleManager1;

        /// <summary>
        /// Disposes the designer's component container, which holds the timer and the style
        /// manager, before the base form releases its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// This method is required for Windows Forms designer support. Do not change the method contents inside the
        /// source code editor. The Forms designer might not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.btnOk = new DevComponents.DotNetBar.ButtonX();
            this.cmbBaudRate = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.cmbSystemPrograms = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.pbPacketsProgress = new DevComponents.DotNetBar.Controls.ProgressBarX();
            this.pbEachPacketProgress = new DevComponents.DotNetBar.Controls.ProgressBarX();
            this.txtSystemDescription = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnDownloadSystem = new DevComponents.DotNetBar.ButtonX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.cmbPLCType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.btnConfigure = new DevComponents.DotNetBar.ButtonX();
            this.txtProgress = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.checkBoxForceDownload = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.styleManager1 = new DevComponents.DotNetBar.StyleManager(this.components);
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(354, 444);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Tag = "TXT=CANCEL_0;";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.ThemeAware = true;
            this.btnCancel.Visible = false;
            // 
            // btnOk
            // 
            this.btnOk.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOk.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnOk.Location = new System.Drawing.Point(520, 563);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(80, 24);
            this.btnOk.TabIndex = 2;
            this.btnOk.Tag = "TXT=CLOSE_0;";
            this.btnOk.Text = "Close";
            this.btnOk.ThemeAware = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // cmbBaudRate
            // 
            this.cmbBaudRate.DisplayMember = "Text";
            this.cmbBaudRate.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbBaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBaudRate.FormattingEnabled = true;
            this.cmbBaudRate.ItemHeight = 15;
            this.cmbBaudRate.Location = new System.Drawing.Point(138, 61);
            this.cmbBaudRate.Name = "cmbBaudRate";
            this.cmbBaudRate.Size = new System.Drawing.Size(270, 21);
            this.cmbBaudRate.TabIndex = 8;
            this.cmbBaudRate.SelectedIndexChanged += new System.EventHandler(this.cmbBaudRate_SelectedIndexChanged);
            // 
            // labelX3
            // 
            this.labelX3.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.Location = new System.Drawing.Point(12, 61);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(120, 21);
            this.labelX3.TabIndex = 9;
            this.labelX3.Tag = "TXT=BAUD_RATE_0;";
            this.labelX3.Text = "Baud Rate:";
            // 
            // cmbSystemPrograms
            // 
            this.cmbSystemPrograms.DisplayMember = "Text";
            this.cmbSystemPrograms.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbSystemPrograms.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSystemPrograms.FormattingEnabled = true;
            this.cmbSystemPrograms.ItemHeight = 15;
            this.cmbSystemPrograms.Location = new System.Drawing.Point(138, 34);
            this.cmbSystemPrograms.Name = "cmbSystemPrograms";
            this.cmbSystemPrograms.Size = new System.Drawing.Size(270, 21);
            this.cmbSystemPrograms.TabIndex = 10;
            this.cmbSystemPrograms.SelectedIndexChanged += new System.EventHandler(this.cmbSystemPrograms_SelectedIndexChanged);
            // 
            // labelX1
            // 
            this.labelX1.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(12, 34);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(120, 21);
            this.labelX1.TabIndex = 11;
            this.labelX1.Tag = "TXT=VERSION_0;";
            this.labelX1.Text = "Version:";
            // 
            // pbPacketsProgress
            // 
            // 
            // 
            // 
            this.pbPacketsProgress.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.pbPacketsProgress.Location = new System.Drawing.Point(12, 298);
            this.pbPacketsProgress.Name = "pbPacketsProgress";
            this.pbPacketsProgress.Size = new System.Drawing.Size(586, 20);
            this.pbPacketsProgress.TabIndex = 12;
            this.pbPacketsProgress.Text = "progressBarX1";
            // 
            // pbEachPacketProgress
            // 
            // 
            // 
            // 
            this.pbEachPacketProgress.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.pbEachPacketProgress.Location = new System.Drawing.Point(12, 324);
            this.pbEachPacketProgress.Name = "pbEachPacketProgress";
            this.pbEachPacketProgress.Size = new System.Drawing.Size(586, 20);
            this.pbEachPacketProgress.Step = 5;
            this.pbEachPacketProgress.TabIndex = 13;
            this.pbEachPacketProgress.Text = "progressBarX2";
            // 
            // txtSystemDescription
            // 
            // 
            // 
            // 
            this.txtSystemDescription.Border.Class = "TextBoxBorder";
            this.txtSystemDescription.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtSystemDescription.Location = new System.Drawing.Point(12, 89);
            this.txtSystemDescription.Multiline = true;
            this.txtSystemDescription.Name = "txtSystemDescription";
            this.txtSystemDescription.ReadOnly = true;
            this.txtSystemDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtSystemDescription.Size = new System.Drawing.Size(586, 203);
            this.txtSystemDescription.TabIndex = 15;
            this.txtSystemDescription.TextChanged += new System.EventHandler(this.txtSystemDescription_TextChanged);
            // 
            // btnDownloadSystem
            // 
            this.btnDownloadSystem.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDownloadSystem.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnDownloadSystem.Location = new System.Drawing.Point(12, 563);
            this.btnDownloadSystem.Name = "btnDownloadSystem";
            this.btnDownloadSystem.Size = new System.Drawing.Size(231, 24);
            this.btnDownloadSystem.TabIndex = 16;
            this.btnDownloadSystem.Tag = "TXT=START_SYSTEM_PROGRAM_DOWNLOAD;";
            this.btnDownloadSystem.Text = "&Start System Program  Download";
            this.btnDownloadSystem.ThemeAware = true;
            this.btnDownloadSystem.Click += new System.EventHandler(this.btnDownloadSystem_Click);
            // 
            // labelX2
            // 
            this.labelX2.BackColor = System.Drawing.Color.Transparent;
            // 
            // 
            // 
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Location = new System.Drawing.Point(12, 7);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(120, 21);
            this.labelX2.TabIndex = 18;
            this.labelX2.Tag = "TXT=PLC_TYPE_0;";
            this.labelX2.Text = "PLC Type:";
            // 
            // cmbPLCType
            // 
            this.cmbPLCType.DisplayMember = "Text";
            this.cmbPLCType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbPLCType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPLCType.FormattingEnabled = true;
            this.cmbPLCType.ItemHeight = 15;
            this.cmbPLCType.Location = new System.Drawing.Point(138, 7);
            this.cmbPLCType.Name = "cmbPLCType";
            this.cmbPLCType.Size = new System.Drawing.Size(270, 21);
            this.cmbPLCType.TabIndex = 17;
            this.cmbPLCType.SelectedIndexChanged += new System.EventHandler(this.cmbPLCType_SelectedIndexChanged);
            // 
            // btnConfigure
            // 
            this.btnConfigure.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnConfigure.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnConfigure.Location = new System.Drawing.Point(413, 58);
            this.btnConfigure.Name = "btnConfigure";
            this.btnConfigure.Size = new System.Drawing.Size(80, 24);
            this.btnConfigure.TabIndex = 19;
            this.btnConfigure.Tag = "TXT=CONFIGURE_0;";
            this.btnConfigure.Text = "Configure";
            this.btnConfigure.ThemeAware = true;
            this.btnConfigure.Click += new System.EventHandler(this.btnConfigure_Click);
            // 
            // txtProgress
            // 
            // 
            // 
            // 
            this.txtProgress.Border.Class = "TextBoxBorder";
            this.txtProgress.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtProgress.Location = new System.Drawing.Point(12, 350);
            this.txtProgress.Multiline = true;
            this.txtProgress.Name = "txtProgress";
            this.txtProgress.ReadOnly = true;
            this.txtProgress.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtProgress.Size = new System.Drawing.Size(586, 203);
            this.txtProgress.TabIndex = 20;
            // 
            // checkBoxForceDownload
            // 
            this.checkBoxForceDownload.AutoSize = true;
            // 
            // 
            // 
            this.checkBoxForceDownload.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.checkBoxForceDownload.Location = new System.Drawing.Point(249, 567);
            this.checkBoxForceDownload.Name = "checkBoxForceDownload";
            this.checkBoxForceDownload.Size = new System.Drawing.Size(150, 17);
            this.checkBoxForceDownload.TabIndex = 21;
            this.checkBoxForceDownload.Tag = "TXT=SYSTEM_DOWNLOAD_FORCE_0;";
            this.checkBoxForceDownload.Text = "checkBoxForceDownload";
            // 
            // styleManager1
            // 
            this.styleManager1.ManagerStyle = DevComponents.DotNetBar.eStyle.Office2007Black;
            this.styleManager1.MetroColorParameters = new DevComponents.DotNetBar.Metro.ColorTables.MetroColorGeneratorParameters(System.Drawing.Color.White, System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(163)))), ((int)(((byte)(26))))));
            // 
            // DownloadSystemProgramDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(612, 599);
            this.Controls.Add(this.checkBoxForceDownload);
            this.Controls.Add(this.txtProgress);
            this.Controls.Add(this.btnConfigure);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.cmbPLCType);
            this.Controls.Add(this.btnDownloadSystem);
            this.Controls.Add(this.txtSystemDescription);
            this.Controls.Add(this.pbEachPacketProgress);
            this.Controls.Add(this.pbPacketsProgress);
            this.Controls.Add(this.labelX1);
            this.Controls.Add(this.cmbSystemPrograms);
            this.Controls.Add(this.cmbBaudRate);
            this.Controls.Add(this.labelX3);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.HelpButton = true;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DownloadSystemProgramDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "TXT=SYSTEM_PROGRAM_DOWNLOAD_TITLE;";
            this.Text = "System Program Download";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.DownloadSystemProgramDialog_HelpButtonClicked);
            this.Load += new System.EventHandler(this.DownloadSystemProgramDialog_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DownloadSystemProgramDialog_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		private void DownloadSystemProgramDialog_Load(object sender, System.EventArgs e)
		{
            // The sizes are captured before any layout change, so cmbPLCType_SelectedIndexChanged
            // can later shrink or restore the layout from them.
            defMainForm = Size;
            defTxtProgress = this.txtProgress.Size;

            bExecuteDownload = false;

            // This is a fixed list of the PLC types offered for download, added as display names.
            // GetPLCType maps the selected name back to the enum value.
            this.cmbPLCType.Items.Clear();
            this.cmbPLCType.Items.Add(GlobalFunctions.GetPLCTypeName(GlobalFunctions.GetPLCExtensionTypeCode(EnumPLCTypes.FC5A_C10R2)));
            this.cmbPLCType.Items.Add(GlobalFunctions.GetPLCTypeName(GlobalFunctions.GetPLCExtensionTypeCode(EnumPLCTypes.FC5A_C16R2)));
            this.cmbPLCType.Items.Add(GlobalFunctions.GetPLCTypeName(GlobalFunctions.GetPLCExtensionTypeCode(EnumPLCTypes.FC5A_C24R2)));
            this.cmbPLCType.Items.Add(GlobalFunctions.GetPLCTypeName(GlobalFunctions.GetPLCExtensionTypeCode(EnumPLCTypes.FC5A_D16R)));
            this.cmbPLCType.Items.Add(GlobalFunctions.GetPLCTypeName(GlobalFunctions.GetPLCExtensionTypeCode(EnumPLCTypes.FC5A_D32)));
            this.cmbPLCType.Items.Add(GlobalFunctions.GetPLCTypeName(GlobalFunctions.GetPLCExtensionTypeCode(EnumPLCTypes.FC5A_D12)));
            this.cmbPLCType.Items.Add(GlobalFunctions.GetPLCTypeName(GlobalFunctions.GetPLCExtensionTypeCode(EnumPLCTypes.FT1A_X12)));
            this.cmbPLCType.Items.Add(GlobalFunctions.GetPLCTypeName(GlobalFunctions.GetPLCExtensionTypeCode(EnumPLCTypes.FT1A_X24)));
            this.cmbPLCType.Items.Add(GlobalFunctions.GetPLCTypeName(GlobalFunctions.GetPLCExtensionTypeCode(EnumPLCTypes.FT1A_X40)));
            this.cmbPLCType.Items.Add(GlobalFunctions.GetPLCTypeName(GlobalFunctions.GetPLCExtensionTypeCode(EnumPLCTypes.FT1A_X48)));
            this.cmbPLCType.Items.Add(GlobalFunctions.GetPLCTypeName(GlobalFunctions.GetPLCExtensionTypeCode(EnumPLCTypes.FC6A_C16XXXE)));
            this.cmbPLCType.Items.Add(GlobalFunctions.GetPLCTypeName(GlobalFunctions.GetPLCExtensionTypeCode(EnumPLCTypes.FC6A_C24XXXE)));
            this.cmbPLCType.Items.Add(GlobalFunctions.GetPLCTypeName(GlobalFunctions.GetPLCExtensionTypeCode(EnumPLCTypes.FC6A_C40XXXE)));
            this.cmbPLCType.Items.Add(GlobalFunctions.GetPLCTypeName(GlobalFunctions.GetPLCExtensionTypeCode(EnumPLCTypes.FC6B_C16XXX)));
            this.cmbPLCType.Items.Add(GlobalFunctions.GetPLCTypeName(GlobalFunctions.GetPLCExtensionTypeCode(EnumPLCTypes.FC6B_C24XXX)));
            this.cmbPLCType.Items.Add(GlobalFunctions.GetPLCTypeName(GlobalFunctions.GetPLCExtensionTypeCode(EnumPLCTypes.FC6B_C40XXX)));
            this.cmbPLCType.Items.Add(GlobalFunctions.GetPLCTypeName(GlobalFunctions.GetPLCExtensionTypeCode(EnumPLCTypes.FC6A_C40XXXEJ)));
            this.cmbPLCType.Items.Add(GlobalFunctions.GetPLCTypeName(GlobalFunctions.GetPLCExtensionTypeCode(EnumPLCTypes.FC6A_D16XXCEE)));
            this.cmbPLCType.Items.Add(GlobalFunctions.GetPLCTypeName(GlobalFunctions.GetPLCExtensionTypeCode(EnumPLCTypes.FC6A_D32XXCEE)));
            this.cmbPLCType.Items.Add(GlobalFunctions.GetPLCTypeName(GlobalFunctions.GetPLCExtensionTypeCode(EnumPLCTypes.FC6B_D16XXC)));
            this.cmbPLCType.Items.Add(GlobalFunctions.GetPLCTypeName(GlobalFunctions.GetPLCExtensionTypeCode(EnumPLCTypes.FC6B_D32XXC)));

            // When the application already has a current PLC, its name is preselected and the
            // combo is locked; an unknown name selects the first entry and still locks it. Setting
            // SelectedIndex raises cmbPLCType_SelectedIndexChanged when the index changes, and
            // that handler also runs both setup methods.
            if (GlobalFunctions.CurrentPLC != null)
            {
                int indexSelectedPLC = this.cmbPLCType.Items.IndexOf(GlobalFunctions.CurrentPLC);
                if (indexSelectedPLC < 0)
                {
                    indexSelectedPLC = 0;
                }
                this.cmbPLCType.SelectedIndex = indexSelectedPLC;
                this.cmbPLCType.Enabled = false;
            }
            else
            {
                this.cmbPLCType.SelectedIndex = 0;
                this.cmbPLCType.Enabled = true;
            }

            // Without a valid catalog, the PLC type can't be changed, and the download and
            // Configure buttons are disabled.
            if (systemProgramInfo.SystemInfoValid == false)
            {
                this.cmbPLCType.Enabled = false;

                this.btnDownloadSystem.Enabled = false;
                this.btnConfigure.Enabled = false;
            }

            // The third setup runs before the second here. The version-mode combo therefore
            // already has a selection when the target list is filled, so the description update
            // raised by that fill finds both selections set.
            SetupThirdComboBox();
            SetupSecondComboBox();

            // For non-FC6A types the progress box is collapsed and the form shrinks by the box's
            // height, because only FC6A runs write to it.
            if (GlobalFunctions.IsFC6A(this.GetPLCType()) == false)
            {
                this.txtProgress.Size = new Size(0, 0);
                Size = defMainForm - new Size(0, defTxtProgress.Height);
            }

            // The buttons and the check box are placed just below the progress box, which takes no
            // height when collapsed.
            this.btnDownloadSystem.Top = this.btnOk.Top = this.txtProgress.Bottom + 5;
            this.checkBoxForceDownload.Top = this.txtProgress.Bottom + 8;

            // For FC6A types the download button depends on whether a description was built.
            // txtSystemDescription_TextChanged keeps this in step afterwards.
            if (GlobalFunctions.IsFC6A(this.GetPLCType()))
            {
                if (String.IsNullOrEmpty(txtSystemDescription.Text))
                {
                    btnDownloadSystem.Enabled = false;
                }
                else
                {
                    btnDownloadSystem.Enabled = true;
                }
            }

            if (systemProgramInfo.SystemInfoValid == false)
            {                
                // The message is filled with the catalog file's name.
                MessageBox.Show(string.Format(xmlResourceManager.GetMLString("SYSTEM_DL_SYSTEM_FILE_CORRUPTED"), "SystemSoftware.ini"),
                    xmlResourceManager.GetMLString("SYSTEM_PROGRAM_DOWNLOAD_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            checkBoxForceDownload.Visible = GlobalFunctions.IsFC6A(this.GetPLCType());

            // The force flag is restored for every type; a missing key reads as false.
            checkBoxForceDownload.Checked = GlobalFunctions.PreferenceIni.ReadValue("PLC Program Download Dialog", "DownloadSystemSoftwareForcibly", false);
        }

		private void cmbPLCType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		    // Here the second setup runs before the third, the reverse of Load. For FC6A types the
		    // description is completed when the third setup sets the version-mode index.
		    SetupSecondComboBox();
		    SetupThirdComboBox();

		    // The layout switches between the collapsed and full progress box. The check box is
		    // repositioned only in the FC6A case, because it is hidden otherwise.
		    if (GlobalFunctions.IsFC6A(this.GetPLCType()) == false)
		    {
		        this.txtProgress.Size = new Size(0, 0);
		        Size = defMainForm - new Size(0, defTxtProgress.Height);
		        this.btnDownloadSystem.Top = this.btnOk.Top = this.txtProgress.Bottom + 5;
		    }
		    else
		    {
		        this.txtProgress.Size = defTxtProgress;
		        Size = defMainForm;
		        this.btnDownloadSystem.Top = this.btnOk.Top = this.txtProgress.Bottom + 10;
		        this.checkBoxForceDownload.Top = this.txtProgress.Bottom + 13;
		    }

            // When the owner is a DataFileManager window, the newly chosen type is converted to
            // its one-character PLCType code and passed to SetPLCSettings.
            DataFileManager parent = this.Owner as DataFileManager;
            if (parent != null)
            {
                var plcType = ConvertPLCTypeCharactor(GlobalFunctions.GetEnumPLCTypeFromPLCName(this.cmbPLCType.SelectedItem.ToString()));
                parent.SetPLCSettings(plcType);
            }
        }

		private void cmbSystemPrograms_SelectedIndexChanged(object sender, System.EventArgs e)
		{
            // For FC6A types this rebuilds the combined description of all targeted modules. For
            // the others it shows the description of the selected CPU version.
            if (GlobalFunctions.IsFC6A(this.GetPLCType()))
            {
                UpdateSystemDescription();
            }
            else
            {
                var selectedVersion = GetSelectedSystemVersion();
                txtSystemDescription.Text = systemProgramInfo.GetSystemDescription(GetPLCType(), selectedVersion, EnumModuleType.CPU);
            }
		}

        private void UpdateSystemDescription()
        {
            // Returns quietly while either combo lacks a selection. This happens while the setup
            // methods are still clearing and refilling them.
            if (this.cmbSystemPrograms.SelectedItem == null || this.cmbBaudRate.SelectedItem == null)
            {
                return;
            }

            EnumPLCTypes plc = this.GetPLCType();

            bool targetCPU = false;
            bool targetDigitalIO = false;
            bool targetAnalogIO = false;
            bool targetPID = false;
            bool targetHMI = false;
            bool targetCommunication = false;
            bool targetExpansionMaster = false;
            bool targetExpansionSlave = false;
            bool targetBluetoothCartridge = false;

            // The target is identified by comparing the item text with the same localized strings
            // used to fill the list. A specific module sets one flag. "All" falls through to the
            // version-mode test.
            if (this.cmbSystemPrograms.SelectedItem.ToString() == xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_TARGERT_CPU_0", "CPU module"))
            {
                targetCPU = true;
            }
            else if (this.cmbSystemPrograms.SelectedItem.ToString() == xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_TARGERT_DIO_0", "Digital I/O module"))
            {
                targetDigitalIO = true;
            }
            else if (this.cmbSystemPrograms.SelectedItem.ToString() == xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_TARGERT_AIO_0", "Analog I/O module"))
            {
                targetAnalogIO = true;
            }
            else if (this.cmbSystemPrograms.SelectedItem.ToString() == xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_TARGERT_PID_0", "PID module"))
            {
                targetPID = true;
            }
            else if (this.cmbSystemPrograms.SelectedItem.ToString() == xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_TARGERT_HMI_0", "HMI module"))
            {
                targetHMI = true;
            }
            else if (this.cmbSystemPrograms.SelectedItem.ToString() == xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_TARGERT_SIF_0", "Communication Module"))
            {
                targetCommunication = true;
            }
            else if (this.cmbSystemPrograms.SelectedItem.ToString() == xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_TARGERT_EXPANSION_MASTER_0", "Expansion Interface Module (Master)"))
            {
                targetExpansionMaster = true;
            }
            else if (this.cmbSystemPrograms.SelectedItem.ToString() == xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_TARGERT_EXPANSION_SLAVE_0", "Expansion Interface Module (Slave)"))
            {
                targetExpansionSlave = true;
            }
            else if (this.cmbSystemPrograms.SelectedItem.ToString() == xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_TARGERT_BLUETOOTH_0", "Bluetooth Communication Cartridge"))
            {
                targetBluetoothCartridge = true;
            }
            else if (cmbBaudRate.SelectedItem.ToString() == xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_UPGRADE_CUSTOM_0", "Custom"))
            {
                // "All" with "Custom" uses the per-module choices saved in the INI, and a missing
                // key counts as selected.
                if (GlobalFunctions.PreferenceIni.ReadValue("System Version Selection", "CPU Module", true))
                {
                    targetCPU = true;
                }
                if (GlobalFunctions.PreferenceIni.ReadValue("System Version Selection", "Digital I/O Module", true))
                {
                    targetDigitalIO = true;
                }
                if (GlobalFunctions.PreferenceIni.ReadValue("System Version Selection", "Analog I/O Module", true))
                {
                    targetAnalogIO = true;
                }
                if (GlobalFunctions.PreferenceIni.ReadValue("System Version Selection", "PID Module", true))
                {
                    targetPID = true;
                }
                // HMI is excluded for brick cut-down models even when the INI selects it. The
                // expansion pair likewise needs a model that is neither a brick nor a book
                // cut-down.
                if (!GlobalFunctions.IsFC6ABrickCutDown(this.GetPLCType()) && (GlobalFunctions.PreferenceIni.ReadValue("System Version Selection", "HMI Module", true)))
                {
                    targetHMI = true;
                }
                if (GlobalFunctions.PreferenceIni.ReadValue("System Version Selection", "Communication Module", true))
                {
                    targetCommunication = true;
                }

                if (!GlobalFunctions.IsFC6ABrick(this.GetPLCType()) && !GlobalFunctions.IsFC6ABookCutDown(this.GetPLCType()))
                {
                    if (GlobalFunctions.PreferenceIni.ReadValue("System Version Selection", "Expansion Interface Module Master", true))
                    {
                        targetExpansionMaster = true;
                    }
                    if (GlobalFunctions.PreferenceIni.ReadValue("System Version Selection", "Expansion Interface Module Slave", true))
                    {
                        targetExpansionSlave = true;
                    }
                }
                if (GlobalFunctions.PreferenceIni.ReadValue("System Version Selection", "Bluetooth Cartridge", true))
                {
                    targetBluetoothCartridge = true;
                }
            }
            else
            {
                // "All" with "Latest version" enables the always-present module types. It adds HMI
                // and the expansion pair only for models whose target lists include them.
                targetBluetoothCartridge = targetCommunication = targetPID = targetAnalogIO = targetDigitalIO = targetCPU = true;
                if (!GlobalFunctions.IsFC6ABrickCutDown(this.GetPLCType()) && !GlobalFunctions.IsFC6ABookCutDown(this.GetPLCType()))
                {
                    targetHMI = true;
                }

                if (!GlobalFunctions.IsFC6ABrick(this.GetPLCType()) && !GlobalFunctions.IsFC6ABookCutDown(this.GetPLCType()))
                {
                    targetExpansionMaster = targetExpansionSlave = true;
                }
            }

            string description = string.Empty;
            string versionCPU;
            string versionDigitalIO;
            string versionAnalogIO;
            string versionPID;
            string versionHMI;
            string versionCommunication;
            string versionExpansionMaster;
            string versionExpansionSlave;
            string versionBluetoothCartridge;
            // "Latest version" takes the newest catalog entry for each module type. Otherwise
            // GetCustomVersion reads each module's saved version from the INI.
            if (cmbBaudRate.SelectedItem.ToString() == xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_UPGRADE_ALL_0", "Latest version"))
            {
                versionCPU = GetLatestVersion(plc, EnumModuleType.CPU);
                versionDigitalIO = GetLatestVersion(plc, EnumModuleType.Digital);
                versionAnalogIO = GetLatestVersion(plc, EnumModuleType.Analog);
                versionPID = GetLatestVersion(plc, EnumModuleType.PID);
                versionHMI = GetLatestVersion(plc, EnumModuleType.HMI);
                versionCommunication = GetLatestVersion(plc, EnumModuleType.Communication);
                versionExpansionMaster = GetLatestVersion(plc, EnumModuleType.ExpansionMaster);
                versionExpansionSlave = GetLatestVersion(plc, EnumModuleType.ExpansionSlave);
                versionBluetoothCartridge = GetLatestVersion(plc, EnumModuleType.BluetoothCartridge);
            }
            else
            {
                versionCPU = GetCustomVersion(plc, EnumModuleType.CPU);
                versionDigitalIO = GetCustomVersion(plc, EnumModuleType.Digital);
                versionAnalogIO = GetCustomVersion(plc, EnumModuleType.Analog);
                versionPID = GetCustomVersion(plc, EnumModuleType.PID);
                versionHMI = GetCustomVersion(plc, EnumModuleType.HMI);
                versionCommunication = GetCustomVersion(plc, EnumModuleType.Communication);
                versionExpansionMaster = GetCustomVersion(plc, EnumModuleType.ExpansionMaster);
                versionExpansionSlave = GetCustomVersion(plc, EnumModuleType.ExpansionSlave);
                versionBluetoothCartridge = GetCustomVersion(plc, EnumModuleType.BluetoothCartridge);
            }


            // A module contributes text only if it is targeted and has a version, and each block
            // is followed by a blank line. An empty result disables the download button through
            // txtSystemDescription_TextChanged.
            if (targetCPU == true && !string.IsNullOrEmpty(versionCPU))
            {
                description += systemProgramInfo.GetSystemDescription(plc, versionCPU, EnumModuleType.CPU)
                            + Environment.NewLine + Environment.NewLine;
            }
            if (targetDigitalIO == true && !string.IsNullOrEmpty(versionDigitalIO))
            {
                description += systemProgramInfo.GetSystemDescription(plc, versionDigitalIO, EnumModuleType.Digital)
                            + Environment.NewLine + Environment.NewLine;
            }
            if (targetAnalogIO == true && !string.IsNullOrEmpty(versionAnalogIO))
            {
                description += systemProgramInfo.GetSystemDescription(plc, versionAnalogIO, EnumModuleType.Analog)
                            + Environment.NewLine + Environment.NewLine;
            }
            if (targetPID == true && !string.IsNullOrEmpty(versionPID))
            {
                description += systemProgramInfo.GetSystemDescription(plc, versionPID, EnumModuleType.PID)
                            + Environment.NewLine + Environment.NewLine;
            }
            if (targetHMI == true && !string.IsNullOrEmpty(versionHMI))
            {
                description += systemProgramInfo.GetSystemDescription(plc, versionHMI, EnumModuleType.HMI)
                            + Environment.NewLine + Environment.NewLine;
            }
            if (targetCommunication == true && !string.IsNullOrEmpty(versionCommunication))
            {
                description += systemProgramInfo.GetSystemDescription(plc, versionCommunication, EnumModuleType.Communication)
                            + Environment.NewLine + Environment.NewLine;
            }
            if (targetExpansionMaster == true && !string.IsNullOrEmpty(versionExpansionMaster))
            {
                description += systemProgramInfo.GetSystemDescription(plc, versionExpansionMaster, EnumModuleType.ExpansionMaster)
                            + Environment.NewLine + Environment.NewLine;
            }
            if (targetExpansionSlave == true && !string.IsNullOrEmpty(versionExpansionSlave))
            {
                description += systemProgramInfo.GetSystemDescription(plc, versionExpansionSlave, EnumModuleType.ExpansionSlave)
                            + Environment.NewLine + Environment.NewLine;
            }
            if (targetBluetoothCartridge == true && !string.IsNullOrEmpty(versionBluetoothCartridge))
            {
                description += systemProgramInfo.GetSystemDescription(plc, versionBluetoothCartridge, EnumModuleType.BluetoothCartridge)
                            + Environment.NewLine + Environment.NewLine;
            }

            // The text is set through Invoke so the same code works when called off the UI thread.
            txtSystemDescription.Invoke(new MethodInvoker(() => { this.txtSystemDescription.Text = description; }));
        }

        private PLCType ConvertPLCTypeCharactor(EnumPLCTypes enumPLCType)
        {
            // Maps each enum value to the character code that the owner's PLCType expects.
            // Unlisted types fall back to '0', the same code as FC4A_C10R2.
            switch (enumPLCType)
            {
                case EnumPLCTypes.FC4A_C10R2:
                    return (PLCType)'0';
                case EnumPLCTypes.FC4A_C16R2:
                    return (PLCType)'1';
                case EnumPLCTypes.FC4A_C24R2:
                    return (PLCType)'3';
                case EnumPLCTypes.FC4A_D20:
                    return (PLCType)'2';
                case EnumPLCTypes.FC4A_D40:
                    return (PLCType)'4';
                case EnumPLCTypes.FC4A_D20R:
                    return (PLCType)'6';
                case EnumPLCTypes.FC5A_C10R2:
                    return (PLCType)'8';
                case EnumPLCTypes.FC5A_C16R2:
                    return (PLCType)'9';
                case EnumPLCTypes.FC5A_D12:
                    return (PLCType)'A';
                case EnumPLCTypes.FC5A_C24R2:
                    return (PLCType)'B';
                case EnumPLCTypes.FC5A_D32:
                    return (PLCType)'C';
                case EnumPLCTypes.FC5A_D16R:
                    return (PLCType)'E';
                case EnumPLCTypes.FT1A_X12:
                    return (PLCType)'P';
                case EnumPLCTypes.FT1A_X24:
                    return (PLCType)'Q';
                case EnumPLCTypes.FT1A_X40:
                    return (PLCType)'R';
                case EnumPLCTypes.FT1A_X48:
                    return (PLCType)'S';
                case EnumPLCTypes.FC6A_C16XXXE:
                    return (PLCType)'g';
                case EnumPLCTypes.FC6A_C24XXXE:
                    return (PLCType)'h';
                case EnumPLCTypes.FC6A_C40XXXE:
                    return (PLCType)'i';
                case EnumPLCTypes.FC6B_C16XXX:
                    return (PLCType)'j';
                case EnumPLCTypes.FC6B_C24XXX:
                    return (PLCType)'k';
                case EnumPLCTypes.FC6B_C40XXX:
                    return (PLCType)'l';
                case EnumPLCTypes.FC6A_C40XXXEJ:
                    return (PLCType)'m';
                case EnumPLCTypes.FC6A_D16XXCEE:
                    return (PLCType)'n';
                case EnumPLCTypes.FC6A_D32XXCEE:
                    return (PLCType)'o';
                case EnumPLCTypes.FC6B_D16XXC:
                    return (PLCType)'p';
                case EnumPLCTypes.FC6B_D32XXC:
                    return (PLCType)'q';
                default:
                    return (PLCType)'0';
            }
        }

        private void btnOk_Click(object sender, System.EventArgs e)
		{
			// Close saves the current selections before the form closes.
			SaveParametersToIni();			
			this.Close();
		}

		private void DownloadSystemProgramDialog_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
		{
            ShowHelp();
		}

		private void DownloadSystemProgramDialog_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// KeyPreview is enabled in the designer, so F1 reaches this handler even when a child
			// control has focus.
			if (e.KeyCode == Keys.F1)
			{
                ShowHelp();
			}
		}

        private bool bExecuteDownload;
        private bool isDownloadSuccessful;

        private void btnDownloadSystem_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The PLC type is fixed for this run, and helpers that need it later read
                // SelectedPlcType.
                this.SelectedPlcType = this.GetPLCType();

                PLCState plcState = new PLCState();
                //Check the PLC protocol connection status
                if (ResultCode.Success != PLCCommunition.GetPLCState(ref plcState))
                {
                    // On a failed state query, FC6A types stop with a communication error. The
                    // other types are asked the RUN-LED question. On Yes they go straight to a
                    // forced download to CPU_SUB, skipping the type, CPU and version checks below.
                    if (GlobalFunctions.IsFC6A(this.SelectedPlcType) == true)
                    {
                        MessageBox.Show(XMLResourceManager.Default.GetMLString("COMMUNICATION_ERROR_OCCURS._0", "Communication error occurs."),
                            xmlResourceManager.GetMLString("SYSTEM_PROGRAM_DOWNLOAD_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.ResetControls();

                        return;
                    }
                    else
                    {
                        if (MessageBox.Show(GlobalFunctions.IsFT1A(this.SelectedPlcType) ? xmlResourceManager.GetMLString("SYSTEM_DL_RUN_LED_FLASHING_QUERY_01") : xmlResourceManager.GetMLString("SYSTEM_DL_RUN_LED_FLASHING_QUERY"),
                           xmlResourceManager.GetMLString("SYSTEM_PROGRAM_DOWNLOAD_TITLE"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Error) == DialogResult.Yes)
                        {
                            this.Cursor = Cursors.WaitCursor;
                            this.Enabled = false;                            
                            // A null return means preparation failed and no task started, so the
                            // form is re-enabled here.
                            if (this.DownloadSystemProgram(CPUType.CPU_SUB, true) == null)
                            {
                                this.ResetControls();
                            }
                        }
                        else
                        {
                            this.ResetControls();
                        }
                        return;
                    }
                }

                // The connected PLC type known to GlobalFunctions must equal the combo choice;
                // otherwise the hardware-error message is shown and nothing is sent.
                var plcType = GlobalFunctions.PLCType;
                if (plcType != this.GetPLCType())
                {
                    MessageBox.Show(xmlResourceManager.GetMLString("IDS_NGCodeMicroSmartHardwareError"), xmlResourceManager.GetMLString("SYSTEM_PROGRAM_DOWNLOAD_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.ResetControls();
                    return;
                }
                

                // CPU_SUB is the default. Only FC5A types other than FC5A_D12 ask the PLC which
                // CPU they have, and a CPU_Main answer requires a selected version number of at
                // least 231.
                var selectedCpuType = CPUType.CPU_SUB;
                if (GlobalFunctions.IsFC5A(plcType) && !plcType.Equals(EnumPLCTypes.FC5A_D12))
                {
                    if (ResultCode.Success != this.PLCCommunition.GetCPU(ref selectedCpuType))
                    {
                        MessageBox.Show(XMLResourceManager.Default.GetMLString("IDS_MONITOR_NO_DESC", "The PLC is not responding. Check the cabling and the communication settings. After checking, try again."),
                            XMLResourceManager.Default.GetMLString("IDS_ERROR","Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.ResetControls();
                        return;
                    }

                    int systemVer = systemProgramInfo.GetSystemVersionNumber(this.GetSelectedSystemVersion(), SelectedPlcType);
                    if (selectedCpuType == CPUType.CPU_Main && systemVer < 231)
                    {
                        MessageBox.Show(xmlResourceManager.GetMLString("SYSTEM_DL_FAILED_MESSAGE_NEW_CPU"), xmlResourceManager.GetMLString("SYSTEM_PROGRAM_DOWNLOAD_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.ResetControls();
                        return;
                    }
                }

                if (GlobalFunctions.IsFC6A(this.SelectedPlcType))
                {
                    this.Cursor = Cursors.WaitCursor;
                    this.Enabled = false;
                    // DownloadSystemProgramforFC6A returns false only when a module query fails
                    // before its task starts. Once its task runs, that task ends the run itself.
                    if (!this.DownloadSystemProgramforFC6A(false))
                    {
                        this.ResetControls();
                    }
                }
                else
                {
                    if (CheckSystemVersionToDownload() == true)
                    {
                        // The returned task runs on its own, and it ends with DownloadSuccessded
                        // or ResetControls.
                        DownloadSystemProgram(selectedCpuType, false);
                    }
                    else
                    {
                        this.ResetControls();
                    }
                }

                // This is set after any attempt that passed the checks above, even when the user
                // declined the download question.
                if (!bExecuteDownload)
                {
                    bExecuteDownload = true;
                }
            }
            catch (Exception)
            {
                // Any exception on the UI-thread part of the click only re-enables the form.
                this.ResetControls();
            }
        }

        private string GetLatestVersion(EnumPLCTypes plcType, EnumModuleType moduleType)
        {
            // CPU versions come from the main list, and other module types from their own lists.
            // The last entry is taken as the newest. A null or empty list gives an empty string,
            // which callers treat as "nothing to download" for that module.
            List<string> systemVersionsList = null;
            if (moduleType == EnumModuleType.CPU)
            {
                systemVersionsList = systemProgramInfo.GetSystemProgramsList(plcType);
            }
            else
            {
                systemVersionsList = systemProgramInfo.GetExModuleSystemProgramList(plcType, moduleType);
            }

            if (systemVersionsList == null || systemVersionsList.Count == 0)
            {
                return string.Empty;
            }

            return systemVersionsList[systemVersionsList.Count - 1];
        }

        private string GetCustomVersion(EnumPLCTypes plcType, EnumModuleType moduleType)
        {
            string selectedVersion = string.Empty;

            // Each module type has its own key in the "System Version Selection" section, and a
            // missing key yields the newest version. A module type not listed here keeps the empty
            // string.
            if (moduleType == EnumModuleType.CPU)
            {
                selectedVersion = GlobalFunctions.PreferenceIni.ReadValue("System Version Selection", "CPU Module Version", GetLatestVersion(plcType, moduleType));
            }
            else if (moduleType == EnumModuleType.Digital)
            {
                selectedVersion = GlobalFunctions.PreferenceIni.ReadValue("System Version Selection", "Digital I/O Module Version", GetLatestVersion(plcType, moduleType));
            }
            else if (moduleType == EnumModuleType.Analog)
            {
                selectedVersion = GlobalFunctions.PreferenceIni.ReadValue("System Version Selection", "Analog I/O Module Version", GetLatestVersion(plcType, moduleType));
            }
            else if (moduleType == EnumModuleType.PID)
            {
                selectedVersion = GlobalFunctions.PreferenceIni.ReadValue("System Version Selection", "PID Module Version", GetLatestVersion(plcType, moduleType));
            }
            else if (moduleType == EnumModuleType.HMI)
            {
                selectedVersion = GlobalFunctions.PreferenceIni.ReadValue("System Version Selection", "HMI Module Version", GetLatestVersion(plcType, moduleType));
            }
            else if (moduleType == EnumModuleType.Communication)
            {
                selectedVersion = GlobalFunctions.PreferenceIni.ReadValue("System Version Selection", "Communication Module Version", GetLatestVersion(plcType, moduleType));
            }
            else if (moduleType == EnumModuleType.ExpansionMaster)
            {
                selectedVersion = GlobalFunctions.PreferenceIni.ReadValue("System Version Selection", "Expansion Interface Module Master Version", GetLatestVersion(plcType, moduleType));
            }
            else if (moduleType == EnumModuleType.ExpansionSlave)
            {
                selectedVersion = GlobalFunctions.PreferenceIni.ReadValue("System Version Selection", "Expansion Interface Module Slave Version", GetLatestVersion(plcType, moduleType));
            }
            else if (moduleType == EnumModuleType.BluetoothCartridge)
            {
                selectedVersion = GlobalFunctions.PreferenceIni.ReadValue("System Version Selection", "Bluetooth Cartridge Version", GetLatestVersion(plcType, moduleType));
            }

            // The saved version is checked by asking the catalog for its file name. If that call
            // throws, the newest version is used instead, so a version the catalog no longer knows
            // is never returned.
            try
            {
                systemProgramInfo.GetSystemFilename(plcType, selectedVersion, moduleType);
            }
            catch
            {
                selectedVersion = GetLatestVersion(plcType, moduleType);
            }

            return selectedVersion;
        }

        private void ConvertVersionComboItemToNumber(
            EnumPLCTypes plcType, string version, ref int versionNum, ref int revisionNum)
        {
            // revision starts as "00", so it converts to 0 unless DivideSystemVerAndRevision
            // replaces it. The version part becomes a number through the catalog for the given PLC
            // type. Convert.ToInt32 throws on a non-numeric revision.
            var revision = "00";
            GlobalFunctions.DivideSystemVerAndRevision(ref version, ref revision);
            versionNum = systemProgramInfo.GetSystemVersionNumber(version, plcType);
            revisionNum = Convert.ToInt32(revision);
        }

        

        private string convertModule(int id)
        {
            // Turns a module ID reported by the PLC into the model name shown in log lines. 0xFF
            // and any unlisted ID give the localized "Unknown" text.
            switch (id)
            {
                case 0:
                    return "FC6A-N16B1";
                case 1:
                    return "FC6A-R161";
                case 2:
                    return "FC6A-N32B3";
                case 3:
                    return "FC6A-T32P3";
                case 4:
                    return "FC6A-N08B1";
                case 5:
                    return "FC6A-T08P1";
                case 6:
                    return "FC6A-M08BR1";
                case 7:
                    return "FC6A-M24BR1";
                case 32:
                    return "FC6A-J2C1";
                case 33:
                    return "FC6A-J4A1";
                case 34:
                    return "FC6A-J8A1";
                case 36:
                    return "FC6A-K4A1";
                case 37:
                    return "FC6A-L06A1";
                case 38:
                    return "FC6A-L03CN1";
                case 39:
                    return "FC6A-J4CN1";
                case 40:
                    return "FC6A-J8CU1";
                case 41:
                    return "FC6A-F2M1";
                case 42:
                    return "FC6A-F2MR1";
                case 43:
                    return "FC6A-J4CH1Y";
                case 35:
                    return "FC6A-K2A1";
                case 24:
                    return "FC6A-PH1";
                case 46:
                    return "FC6A-SIF52";
                case 44:
                    return "FC6A-EXM1M";
                case 26:
                    return "FC6A-EXM1S";
                case 12:
                    return "FC6A-PC4";
                case 0xFF:
                default:
                    return xmlResourceManager.GetMLString("IDS_UNKNOWN", "Unknown");
            }
        }

        public string GetResultMessage(ResultCode result, EnumModuleType moduleType, string selectedVersion,
            string currentVersion = "", int moduleID = 0, int slot = 0, int slaveNo = 0, EnumCancelReason cancelReason = EnumCancelReason.Nothing)
        {
            // Only Success, Failed and Skip produce text, and any other ResultCode returns the
            // initial empty string. An unhandled module type returns null, which
            // AddResultToProgressText ignores.
            string messageResult = string.Empty;
            if (result == ResultCode.Success)
            {
                switch (moduleType)
                {
                    case EnumModuleType.CPU:
                        messageResult = string.Format(xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_SUCCESS_CPU_0", "CPU Module: Succeeded to upgrade ({0})"), selectedVersion);
                        break;
                    case EnumModuleType.HMI:
                        messageResult = string.Format(xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_SUCCESS_HMI_0", "HMI Module: Succeeded to upgrade ({0})"), selectedVersion);
                        break;
                    case EnumModuleType.Analog:
                    case EnumModuleType.PID:
                    case EnumModuleType.Communication:
                    case EnumModuleType.Digital:
                        // A slaveNo of 0 selects the slot-only template, while a non-zero node
                        // adds "Node n - ". For example, slaveNo 1 and slot 3 use the node form.
                        if (slaveNo == 0)
                        {
                            messageResult = string.Format(xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_SUCCESS_0", "Slot {0} ({1}): Succeeded  to upgrade ({2})"), slot, convertModule(moduleID), selectedVersion);
                        }
                        else
                        {
                            messageResult = string.Format(xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_SUCCESS_1", "Node {0} - Slot {1} ({2}): Succeeded  to upgrade ({3})"),
                                slaveNo, slot, convertModule(moduleID), selectedVersion);
                        }
                        break;
                    case EnumModuleType.ExpansionMaster:
                    case EnumModuleType.ExpansionSlave:
                        messageResult = string.Format(xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_SUCCESS_3", "Node {0} ({1}): Succeeded to upgrade ({2})"), slaveNo, convertModule(moduleID), selectedVersion);
                        break;
                    case EnumModuleType.BluetoothCartridge:
                        messageResult = string.Format(xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_SUCCESS_2", "Cartridge Slot {0} ({1}): Succeeded  to upgrade ({2})"), slot, convertModule(moduleID), selectedVersion);
                        break;
                    default:
                        messageResult = null;
                        break;
                }
            }
            else if (result == ResultCode.Failed)
            {
                switch (moduleType)
                {
                    case EnumModuleType.CPU:
                        messageResult = string.Format(xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_FAILED_CPU_0", "CPU Module: Failed to upgrade ({0})"), selectedVersion);
                        break;
                    case EnumModuleType.HMI:
                        messageResult = string.Format(xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_FAILED_HMI_0", "HMI Module: Failed to upgrade ({0})"), selectedVersion);
                        break;
                    case EnumModuleType.Analog:
                    case EnumModuleType.PID:
                    case EnumModuleType.Communication:
                    case EnumModuleType.Digital:
                        if (slaveNo == 0)
                        {
                            messageResult = string.Format(xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_FAILED_0", "Slot {0} ({1}): Failed  to upgrade ({2})"), slot, convertModule(moduleID), selectedVersion);
                        }
                        else
                        {
                            messageResult = string.Format(xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_FAILED_1", "Node {0} -  Slot {1} ({2}): Failed  to upgrade ({3})"),
                                slaveNo, slot, convertModule(moduleID), selectedVersion);
                        }
                        break;
                    case EnumModuleType.ExpansionMaster:
                    case EnumModuleType.ExpansionSlave:
                        messageResult = string.Format(xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_FAILED_3", "Node {0} ({1}): Failed  to upgrade ({2})"), slaveNo, convertModule(moduleID), selectedVersion);
                        break;
                    case EnumModuleType.BluetoothCartridge:
                        messageResult = string.Format(xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_FAILED_2", "Cartridge Slot {0} ({1}): Failed  to upgrade ({2})"), slot, convertModule(moduleID), selectedVersion);
                        break;
                    default:
                        messageResult = null;
                        break;
                }
            }
            else if (result == ResultCode.Skip)
            {
                // Skip lines convert both version texts through the one-argument
                // GetSystemVersionNumber, which takes no PLC type, before inserting them into the
                // "older than" templates.
                string selectedVersionNum = systemProgramInfo.GetSystemVersionNumber(selectedVersion);
                string currentVersionNum = systemProgramInfo.GetSystemVersionNumber(currentVersion);

                switch (moduleType)
                {
                    case EnumModuleType.CPU:
                        if (cancelReason == EnumCancelReason.TargetFWVersionAlreadyDownloaded)
                        {
                            messageResult = xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_SKIPPED_10", "CPU Module: Skipped because the selected system software is already downloaded.");
                        }
                        else if (cancelReason == EnumCancelReason.TargetFWVersionDown)
                        {
                            messageResult = string.Format(xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_SKIPPED_14", "CPU Module: Skipped because the selected system software version:{0} is older than already downloaded version:{1}."), selectedVersionNum, currentVersionNum);
                        }
                        else
                        {
                            messageResult = xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_SKIPPED_1", "CPU Module: Skipped");
                        }
                        break;
                    case EnumModuleType.HMI:
                        if (cancelReason == EnumCancelReason.TargetFWVersionAlreadyDownloaded)
                        {
                            messageResult = xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_SKIPPED_11", "HMI Module: Skipped because the selected system software is already downloaded.");
                        }
                        else if (cancelReason == EnumCancelReason.TargetFWVersionDown)
                        {
                            messageResult = string.Format(xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_SKIPPED_15", "HMI Module: Skipped because the selected system software version:{0} is older than already downloaded version:{1}."), selectedVersionNum, currentVersionNum);
                        }
                        else
                        {
                            messageResult = xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_SKIPPED_2", "HMI Module: Skipped");
                        }
                        break;
                    case EnumModuleType.ExpansionMaster:
                    case EnumModuleType.ExpansionSlave:
                        if (cancelReason == EnumCancelReason.TargetFWVersionAlreadyDownloaded)
                        {
                            messageResult = string.Format(xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_SKIPPED_12", "Node {0} ({1}): Skipped because the selected system software is already downloaded."), slaveNo, convertModule(moduleID));
                        }
                        else if (cancelReason == EnumCancelReason.TargetFWVersionDown)
                        {
                            messageResult = string.Format(xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_SKIPPED_19", "Node {0} ({1}): Skipped because the selected system software version:{2} is older than already downloaded version:{3}."),
                                slaveNo, convertModule(moduleID), selectedVersionNum, currentVersionNum);
                        }
                        else
                        {
                            messageResult = string.Format(xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_SKIPPED_4", "Node {0} ({1}): Skipped"), slaveNo, convertModule(moduleID));
                        }
                        break;
                    case EnumModuleType.BluetoothCartridge:
                        if (cancelReason == EnumCancelReason.TargetFWVersionAlreadyDownloaded)
                        {
                            messageResult = string.Format(xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_SKIPPED_13", "Cartridge Slot {0} ({1}): Skipped because the selected system software is already downloaded."), slot, convertModule(moduleID));
                        }
                        else if (cancelReason == EnumCancelReason.TargetFWVersionDown)
                        {
                            messageResult = string.Format(xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_SKIPPED_18", "Cartridge Slot {0} ({1}): Skipped because the selected system software version:{2} is older than already downloaded version:{3}."),
                                slot, convertModule(moduleID), selectedVersionNum, currentVersionNum);
                        }
                        else
                        {
                            messageResult = string.Format(xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_SKIPPED_3", "Cartridge Slot {0} ({1}): Skipped"), slot, convertModule(moduleID));
                        }
                        break;
                    case EnumModuleType.Analog:
                    case EnumModuleType.PID:
                    case EnumModuleType.Communication:
                    case EnumModuleType.Digital:
                        // Digital modules first check the two CPU/DIO support reasons from
                        // CanSystemSoftwareDownloadForDIO and leave the switch early with their
                        // own texts. Every other reason falls through to the common slot and node
                        // messages.
                        if (moduleType == EnumModuleType.Digital)
                        {
                            if (cancelReason == EnumCancelReason.UnsupportedFWVerOfCPUorDIONode0)
                            {
                                messageResult = string.Format(xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_SKIPPED_6", "Slot {0} ({1}): Skipped because the system software of CPU module or Digital I/O module doesn't support."), slot, convertModule(moduleID));
                                break;
                            }
                            else if (cancelReason == EnumCancelReason.UnsupportedFWVerOfCPUorDIONode1_10)
                            {
                                messageResult = string.Format(xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_SKIPPED_7", "Node {0} - Slot {1} ({2}): Skipped because the system software of CPU module or Digital I/O module doesn't support or the target module is located at node 1 to 10."), slaveNo, slot, convertModule(moduleID));
                                break;
                            }
                        }

                        if (slaveNo == 0)
                        {
                            if (cancelReason == EnumCancelReason.TargetFWVersionAlreadyDownloaded)
                            {
                                messageResult = string.Format(xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_SKIPPED_8", "Slot {0} ({1}): Skipped because the selected system software is already downloaded."), slot, convertModule(moduleID));
                            }
                            else if (cancelReason == EnumCancelReason.TargetFWVersionDown)
                            {
                                messageResult = string.Format(xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_SKIPPED_16", "Slot {0} ({1}): Skipped because the selected system software version:{2} is older than already downloaded version:{3}."),
                                    slot, convertModule(moduleID), selectedVersionNum, currentVersionNum);
                            }
                            else
                            {
                                messageResult = string.Format(xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_SKIPPED_5", "Slot {0} ({1}): Skipped"), slot, convertModule(moduleID));
                            }
                        }
                        else
                        {
                            if (cancelReason == EnumCancelReason.TargetFWVersionAlreadyDownloaded)
                            {
                                messageResult = string.Format(xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_SKIPPED_9", "Node {0} - Slot {1} ({2}): Skipped because the selected system software is already downloaded."), slaveNo, slot, convertModule(moduleID));
                            }
                            else if (cancelReason == EnumCancelReason.TargetFWVersionDown)
                            {
                                messageResult = string.Format(xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_SKIPPED_17", "Node {0} - Slot {1} ({2}): Skipped because the selected system software version:{3} is older than already downloaded version:{4}."),
                                    slaveNo, slot, convertModule(moduleID), selectedVersionNum, currentVersionNum);
                            }
                            else
                            {
                                messageResult = string.Format(xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_SKIPPED_0", "Node {0} - Slot {1} ({2}): Skipped"), slaveNo, slot, convertModule(moduleID));
                            }
                        }
                        break;
                    default:
                        messageResult = null;
                        break;
                }
            }
            return messageResult;
        }

        public void AddResultToProgressText(ResultCode result, EnumModuleType moduleType, string selectedVersion,
            string currentVersion = "", int moduleID = 0, int slot = 0, int slaveNo = 0, EnumCancelReason cancelReason = EnumCancelReason.Nothing)
        {
            // This convenience form builds the line with GetResultMessage and passes it to the
            // text overload.
            AddResultToProgressText(GetResultMessage(result, moduleType, selectedVersion, currentVersion, moduleID, slot, slaveNo, cancelReason));
        }

        public void AddResultToProgressText(string text)
        {
            // null means "no line", as for an empty cartridge slot. The text is appended through
            // Invoke because FC6A results arrive from the worker task.
            if (text == null)
            {
                return;
            }

            txtProgress.Invoke(new MethodInvoker(() =>
            {
                // Each entry is indented two spaces and followed by a blank line. The caret then
                // moves to the end so the box scrolls to the newest result.
                txtProgress.Text = txtProgress.Text + Environment.NewLine + "  " + text + Environment.NewLine;
                txtProgress.SelectionStart = txtProgress.Text.Length;
                txtProgress.ScrollToCaret();
            }));
        }

        private bool DownloadSystemProgramforFC6A(bool forceDL)
        {
            // Runs on the UI thread up to the hardware queries, then hands the per-module work to
            // a Task and returns true at once. forceDL is passed to the CPU transfers, while the
            // version comparisons read the Force check box.
            var plcType = this.GetPLCType();
            bool isCPU = false;
            bool isDigitalIO = false;
            bool isAnalogIO = false;
            bool isPID = false;
            bool isHMI = false;
            bool isCommunication = false;
            bool isExpansionMaster = false;
            bool isExpansionSlave = false;
            bool isBluetoothCartridge = false;

            // The target flags come from the same text comparisons as UpdateSystemDescription.
            // Here, though, "All" enables every module type without model filtering, and modules
            // the PLC doesn't report never reach a download.
            if (this.cmbSystemPrograms.SelectedItem.ToString() == xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_TARGERT_CPU_0", "CPU module"))
            {
                isCPU = true;
            }
            else if (this.cmbSystemPrograms.SelectedItem.ToString() == xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_TARGERT_DIO_0", "Digital I/O module"))
            {
                isDigitalIO = true;
            }
            else if (this.cmbSystemPrograms.SelectedItem.ToString() == xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_TARGERT_AIO_0", "Analog I/O module"))
            {
                isAnalogIO = true;
            }
            else if (this.cmbSystemPrograms.SelectedItem.ToString() == xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_TARGERT_PID_0", "PID module"))
            {
                isPID = true;
            }
            else if (this.cmbSystemPrograms.SelectedItem.ToString() == xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_TARGERT_HMI_0", "HMI module"))
            {
                isHMI = true;
            }
            else if (this.cmbSystemPrograms.SelectedItem.ToString() == xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_TARGERT_SIF_0", "Communication Module"))
            {
                isCommunication = true;
            }
            else if (this.cmbSystemPrograms.SelectedItem.ToString() == xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_TARGERT_EXPANSION_MASTER_0", "Expansion Interface Module (Master)"))
            {
                isExpansionMaster = true;
            }
            else if (this.cmbSystemPrograms.SelectedItem.ToString() == xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_TARGERT_EXPANSION_SLAVE_0", "Expansion Interface Module (Slave)"))
            {
                isExpansionSlave = true;
            }
            else if (this.cmbSystemPrograms.SelectedItem.ToString() == xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_TARGERT_BLUETOOTH_0", "Bluetooth Communication Cartridge"))
            {
                isBluetoothCartridge = true;
            }
            else if (cmbBaudRate.SelectedItem.ToString() == xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_UPGRADE_CUSTOM_0", "Custom"))
            {
                if (GlobalFunctions.PreferenceIni.ReadValue("System Version Selection", "CPU Module", true))
                {
                    isCPU = true;
                }
                if (GlobalFunctions.PreferenceIni.ReadValue("System Version Selection", "Digital I/O Module", true))
                {
                    isDigitalIO = true;
                }
                if (GlobalFunctions.PreferenceIni.ReadValue("System Version Selection", "Analog I/O Module", true))
                {
                    isAnalogIO = true;
                }
                if (GlobalFunctions.PreferenceIni.ReadValue("System Version Selection", "PID Module", true))
                {
                    isPID = true;
                }
                if (GlobalFunctions.PreferenceIni.ReadValue("System Version Selection", "HMI Module", true))
                {
                    isHMI = true;
                }
                if (GlobalFunctions.PreferenceIni.ReadValue("System Version Selection", "Communication Module", true))
                {
                    isCommunication = true;
                }
                if (GlobalFunctions.PreferenceIni.ReadValue("System Version Selection", "Expansion Interface Module Master", true))
                {
                    isExpansionMaster = true;
                }
                if (GlobalFunctions.PreferenceIni.ReadValue("System Version Selection", "Expansion Interface Module Slave", true))
                {
                    isExpansionSlave = true;
                }
                if (GlobalFunctions.PreferenceIni.ReadValue("System Version Selection", "Bluetooth Cartridge", true))
                {
                    isBluetoothCartridge = true;
                }
            }
            else
            {
                isCPU = isDigitalIO = isAnalogIO = isPID = isHMI = isCommunication = isExpansionMaster = isExpansionSlave = isBluetoothCartridge = true;
            }

            string versionCPU;
            string versionDigitalIO;
            string versionAnalogIO;
            string versionPID;
            string versionHMI;
            string versionCommunication;
            string versionExpansionMaster;
            string versionExpansionSlave;
            string versionBluetoothCartridge;
            // The version mode is read from the same combo and resolved the same way as in
            // UpdateSystemDescription.
            if (cmbBaudRate.SelectedItem.ToString() == xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_UPGRADE_ALL_0", "Latest version"))
            {
                versionCPU = GetLatestVersion(plcType, EnumModuleType.CPU);
                versionDigitalIO = GetLatestVersion(plcType, EnumModuleType.Digital);
                versionAnalogIO = GetLatestVersion(plcType, EnumModuleType.Analog);
                versionPID = GetLatestVersion(plcType, EnumModuleType.PID);
                versionHMI = GetLatestVersion(plcType, EnumModuleType.HMI);
                versionCommunication = GetLatestVersion(plcType, EnumModuleType.Communication);
                versionExpansionMaster = GetLatestVersion(plcType, EnumModuleType.ExpansionMaster);
                versionExpansionSlave = GetLatestVersion(plcType, EnumModuleType.ExpansionSlave);
                versionBluetoothCartridge = GetLatestVersion(plcType, EnumModuleType.BluetoothCartridge);
            }
            else
            {
                versionCPU = GetCustomVersion(plcType, EnumModuleType.CPU);
                versionDigitalIO = GetCustomVersion(plcType, EnumModuleType.Digital);
                versionAnalogIO = GetCustomVersion(plcType, EnumModuleType.Analog);
                versionPID = GetCustomVersion(plcType, EnumModuleType.PID);
                versionHMI = GetCustomVersion(plcType, EnumModuleType.HMI);
                versionCommunication = GetCustomVersion(plcType, EnumModuleType.Communication);
                versionExpansionMaster = GetCustomVersion(plcType, EnumModuleType.ExpansionMaster);
                versionExpansionSlave = GetCustomVersion(plcType, EnumModuleType.ExpansionSlave);
                versionBluetoothCartridge = GetCustomVersion(plcType, EnumModuleType.BluetoothCartridge);
            }

            // A module type without a version is dropped, so a missing catalog entry never starts
            // a transfer.
            if (string.IsNullOrEmpty(versionCPU))
            {
                isCPU = false;
            }
            if (string.IsNullOrEmpty(versionDigitalIO))
            {
                isDigitalIO = false;
            }
            if (string.IsNullOrEmpty(versionAnalogIO))
            {
                isAnalogIO = false;
            }
            if (string.IsNullOrEmpty(versionPID))
            {
                isPID = false;
            }
            if (string.IsNullOrEmpty(versionHMI))
            {
                isHMI = false;
            }
            if (string.IsNullOrEmpty(versionCommunication))
            {
                isCommunication = false;
            }
            if (string.IsNullOrEmpty(versionExpansionMaster))
            {
                isExpansionMaster = false;
            }
            if (string.IsNullOrEmpty(versionExpansionSlave))
            {
                isExpansionSlave = false;
            }
            if (string.IsNullOrEmpty(versionBluetoothCartridge))
            {
                isBluetoothCartridge = false;
            }

            //get current plc module type
            ExpansionModuleInformation[] exModuleInfo = null;
            // The hardware queries run before the task starts. Any failure shows the communication
            // error and returns false, so the caller re-enables the form.
            if (ResultCode.Success != this.PLCCommunition.GetExpansionAndHMIModuleInformation(out exModuleInfo))
            {
                MessageBox.Show(XMLResourceManager.Default.GetMLString("COMMUNICATION_ERROR_OCCURS._0", "Communication error occurs."),
                    xmlResourceManager.GetMLString("SYSTEM_PROGRAM_DOWNLOAD_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // Expansion master/slave module
            ExpansionModuleMasterSlaveInformation[] exModuleMasterSlaveInfo = null;
            // The master/slave query is made only for models that are neither bricks nor book
            // cut-downs. For the others exModuleMasterSlaveInfo stays null, and the expansion
            // steps below are skipped by their null checks.
            if (!GlobalFunctions.IsFC6ABrick(this.GetPLCType()) && !GlobalFunctions.IsFC6ABookCutDown(this.GetPLCType()) && ResultCode.Success != this.PLCCommunition.GetExpansionMasterSlaveModuleInformation(ref exModuleMasterSlaveInfo))
            {
                MessageBox.Show(XMLResourceManager.Default.GetMLString("COMMUNICATION_ERROR_OCCURS._0", "Communication error occurs."),
                    xmlResourceManager.GetMLString("SYSTEM_PROGRAM_DOWNLOAD_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // Bluetoothe cartridge module
            ExpansionModuleBluetoothInformation[] exModuleBluetoothInfo = null;
            if (ResultCode.Success != this.PLCCommunition.GetExpansionModuleBluetoothInformation(out exModuleBluetoothInfo))
            {
                MessageBox.Show(XMLResourceManager.Default.GetMLString("COMMUNICATION_ERROR_OCCURS._0", "Communication error occurs."),
                    xmlResourceManager.GetMLString("SYSTEM_PROGRAM_DOWNLOAD_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // Remove wrong data..
            // Bluetoothe cartridge module
            for (int i = 0; i < exModuleBluetoothInfo.Length; i++)
            {
                // Entries with an ID other than 12 are marked 0xFF.
                // CanDownloadSystemProgramForBluetoothCartridge then returns null for them, and no
                // log line appears.
                if (exModuleBluetoothInfo[i].ID != 12)
                {
                    exModuleBluetoothInfo[i].ID = (byte)0xFF;
                }
            }


            // plcVersion/plcRevision and version/revision are captured by the delegates below and
            // reused between steps: the CPU step writes them and the digital step reads them.
            int plcVersion = 0, plcRevision = 0;
            int version = 0, revision = 0;
            var bufDir = System.IO.Path.GetDirectoryName(Application.ExecutablePath);
            var systemFileFolderPath = bufDir + Path.DirectorySeparatorChar + @"PLC";

            // The log is cleared on the UI thread before the task starts.
            this.txtProgress.Text = string.Empty;

            // There are two failure flags. downloadSuccessful is local to this run and only the
            // CPU delegates clear it; isDownloadSuccessful is the field that every delegate
            // clears. Both must still be true for the success path at the end.
            var downloadSuccessful = true;

            isDownloadSuccessful = true;
            Task.Factory.StartNew(() =>
            {
                try
                {
                    Thread.CurrentThread.CurrentCulture = GlobalFunctions.ConvertCurrentCulture(Thread.CurrentThread);
                    // Per-packet and overall progress are passed straight through, with no PIC
                    // scaling.
                    Action<int, int> progress = (packet, percent) =>
                    {
                        this.protocol_ProgressSystemDownloadControlEvent(packet, 0);
                        this.protocol_ProgressControlEvent(percent, 0);
                    };

                    if (isCPU)
                    {
                        // The CPU step needs the running firmware. If it can't be read, no CPU
                        // line is written, and the other module types still run.
                        var result = this.PLCCommunition.GetFirmwareVersion(out plcVersion, out plcRevision);
                        if (ResultCode.Success == result)
                        {
                            this.ConvertVersionComboItemToNumber(plcType, versionCPU, ref version, ref revision);

                            // Only FC6A book-standard models get a separate image. Its file name
                            // comes from GetCpuSubFile, and it goes to CPU_SUB with the
                            // MainCpuOfBookStdAndCutDown module type. Every other model returns
                            // true without a transfer, so the host step follows directly.
                            Func<int, bool> FuncDownloadSystemProgramForSub = (selectionVersion) => 
                            {
                                if (GlobalFunctions.IsFC6ABookStandard(plcType))
                                {
                                    string plcWindLDRFileForSub, titleSelNumberForSub;
                                    if (!systemProgramInfo.GetCpuSubFile(plcType, versionCPU, out plcWindLDRFileForSub, out titleSelNumberForSub))
                                    {
                                        downloadSuccessful = false;                                        
                                        return false;
                                    }

                                    var systemFilenameForSub = systemFileFolderPath + Path.DirectorySeparatorChar + plcWindLDRFileForSub;
                                    result = this.PLCCommunition.DownloadFirmware(systemFilenameForSub, CPUType.CPU_SUB, forceDL, progress, CpuModuleTypes.MainCpuOfBookStdAndCutDown);
                                    if (result == ResultCode.PlcLSCntError)
                                    {
                                        MessageBox.Show(XMLResourceManager.Default.GetMLString("PLC_STOP_ERROR_0",
                                            "PLC cannot be stopped. Stop Input setting is enabled and the input is turned OFF.\n" +
                                            "Please check Function Area Settings and status for inputs of PLC.\n"),
                                            xmlResourceManager.GetMLString("SYSTEM_PROGRAM_DOWNLOAD_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        downloadSuccessful = false;
                                        this.isDownloadSuccessful = false;
                                        return false;
                                    }
                                    else
                                    {
                                        if (result == ResultCode.Success)
                                        {
                                            return true;
                                        }
                                        else
                                        {
                                            downloadSuccessful = false;
                                            this.isDownloadSuccessful = false;
                                            
                                            return false;
                                        }
                                    }
                                }

                                return true;
                            };
                            // Downloads the main image, then re-reads the firmware and accepts
                            // only an exact match of both version and revision with the selection.
                            // PlcLSCntError also shows the stop-input message. Every path that
                            // doesn't return true ends in the common lines that clear both flags.
                            Func<int, bool> FuncDownloadSystemProgramForHost = (selectionVersion) =>
                            {
                                var systemFilenameForHost = systemFileFolderPath + Path.DirectorySeparatorChar + systemProgramInfo.GetSystemFilename(plcType, versionCPU, EnumModuleType.CPU) + ".bin";
                                result = this.PLCCommunition.DownloadFirmware(systemFilenameForHost, CPUType.CPU_SUB, forceDL, progress, CpuModuleTypes.DefaultCpu);
                                
                                if (result == ResultCode.PlcLSCntError)
                                {
                                    MessageBox.Show(XMLResourceManager.Default.GetMLString("PLC_STOP_ERROR_0",
                                        "PLC cannot be stopped. Stop Input setting is enabled and the input is turned OFF.\n" +
                                        "Please check Function Area Settings and status for inputs of PLC.\n"),
                                        xmlResourceManager.GetMLString("SYSTEM_PROGRAM_DOWNLOAD_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                                else if (result == ResultCode.Success)
                                {
                                    // This re-read overwrites the captured plcVersion and
                                    // plcRevision.
                                    result = this.PLCCommunition.GetFirmwareVersion(out plcVersion, out plcRevision);

                                    if (result == ResultCode.Success)
                                    {
                                        if (plcVersion == version && plcRevision == revision)
                                        {
                                            return true;
                                        }
                                        else
                                        {
                                            downloadSuccessful = false;
                                            this.isDownloadSuccessful = false;
                                        }
                                    }
                                }
                                else
                                {
                                    downloadSuccessful = false;
                                    this.isDownloadSuccessful = false;
                                }

                                downloadSuccessful = false;
                                this.isDownloadSuccessful = false;
                                return false;
                            };
                            // The plcVersion and plcRevision arguments are evaluated at the call,
                            // so the comparisons and the Skip text use the values read before any
                            // transfer.
                            this.AddResultToProgressText(CanDownloadSystemProgramForCPU(plcType, this.checkBoxForceDownload.Checked, versionCPU, plcVersion, plcRevision, FuncDownloadSystemProgramForSub, FuncDownloadSystemProgramForHost));
                        }
                    }

                    // hasResult false means the CPU firmware needed for the digital support check
                    // couldn't be read. Each digital module then gets a Failed line without a
                    // transfer.
                    bool hasResult = true;
                    if (isDigitalIO)
                    {
                        // If the CPU step left downloadSuccessful true, the selected CPU numbers
                        // become the PLC version for the digital check, and the module list is
                        // read again. If that re-read fails, the earlier list is kept.
                        if (isCPU && downloadSuccessful)
                        {
                            plcVersion = version;
                            plcRevision = revision;

                            ExpansionModuleInformation[] tmpExModuleInfo = null;
                            if (ResultCode.Success == this.PLCCommunition.GetExpansionAndHMIModuleInformation(out tmpExModuleInfo))
                            {
                                exModuleInfo = tmpExModuleInfo;
                            }
                        }
                        else if (ResultCode.Success != this.PLCCommunition.GetFirmwareVersion(out plcVersion, out plcRevision))
                        {
                            hasResult = false;
                        }
                    }
                    
                    // The slot count comes from the communication layer for the connected PLC
                    // type, and the HMI record is read at that same index after the loop.
                    var selectedCommmuType = this.PLCCommunition.GetCommunicatePLCType();
                    var selectedMaxSlotNumber = this.PLCCommunition.GetMaxSlotNumber(selectedCommmuType);
                    bool isShowConfirmDlgForAnalogFW101 = false;
                    bool isSkipUpdateAnalogFW101 = false;
                    for (int i = 0; i < selectedMaxSlotNumber; i++)
                    {
                        // Brick and book cut-down models get slot numbers i + 1 assigned and walk
                        // every slot. Other models stop at the first slot whose ID is 0xFF.
                        if (GlobalFunctions.IsFC6ABrick(plcType) || GlobalFunctions.IsFC6ABookCutDown(plcType))
                        {
                            exModuleInfo[i].ModuleSlotNo = (byte)(i + 1);
                        }
                        else if (exModuleInfo[i].ID == (byte)0xFF)
                        {
                            break;
                        }

                        // Node and slot are packed into one byte, with the node in the high nibble
                        // and the slot in the low nibble. Example: node 1, slot 3 gives 0x13 (19).
                        // Each part keeps only its low four bits, so values above 15 wrap.
                        int protocolSlotNumber = (0x0F & exModuleInfo[i].ModuleNodeNo) << 4 | 0x0F & exModuleInfo[i].ModuleSlotNo;

                        // Module IDs are grouped into digital, analog, PID and communication
                        // kinds. IDs outside these groups fall through with no log line.
                        switch (exModuleInfo[i].ID)
                        {
                            case 0:
                            case 1:
                            case 2:
                            case 3:
                            case 4:
                            case 5:
                            case 6:
                            case 7:
                                if (isDigitalIO == true) //Digital module
                                {
                                    if (hasResult == false)
                                    {
                                        this.AddResultToProgressText(ResultCode.Failed, EnumModuleType.Digital, versionDigitalIO, "", exModuleInfo[i].ID, exModuleInfo[i].ModuleSlotNo, exModuleInfo[i].ModuleNodeNo);
                                        this.isDownloadSuccessful = false;

                                        continue;
                                    }

                                    // The file is resolved and sent only when the delegate runs,
                                    // that is, after the version, target and support checks have
                                    // passed.
                                    Func<int, bool> FuncDownloadSystemProgram = (selectionVersion) => 
                                    {
                                        var windLdrFilename = systemFileFolderPath + Path.DirectorySeparatorChar + systemProgramInfo.GetSystemFilename(plcType, versionDigitalIO, EnumModuleType.Digital) + ".bin";
                                        if (ResultCode.Success == this.PLCCommunition.DownloadFirmwareExpansionModule(windLdrFilename, ExpansionModuleType.DiscreteIO, protocolSlotNumber, progress))
                                        {
                                            return true;
                                        }

                                        this.isDownloadSuccessful = false;
                                        return false;
                                    };
                                    this.AddResultToProgressText(CanDownloadSystemProgramForDigital(plcType, plcVersion,
                                        this.checkBoxForceDownload.Checked, versionDigitalIO, 0, 0, exModuleInfo[i].ID, exModuleInfo[i].Version, exModuleInfo[i].ModuleNodeNo, exModuleInfo[i].ModuleSlotNo, FuncDownloadSystemProgram));
                                }
                                break;
                            case 32:
                            case 33:
                            case 34:
                            case 35:
                            case 36:
                            case 37:
                            case 38:
                            case 39:
                            case 40:
                            case 43:
                                if (isAnalogIO == true) //Analog module
                                {
                                    // The analog confirmation is shown at most once per run, and
                                    // only for a selected analog version number of 101 or lower
                                    // (101 formats as "1.01"). The answer is kept in
                                    // isSkipUpdateAnalogFW101, so after No every later analog
                                    // module in the run is skipped as well.
                                    Func<int, bool> IsSkipUpdateAnalogFW101 = (selectingAnalogVersion) =>
                                    {
                                        if (selectingAnalogVersion <= 101 && !isShowConfirmDlgForAnalogFW101)
                                        {
                                            string message = xmlResourceManager.GetMLString("START_SYSTEM_PROGRAM_DOWNLOAD_ANALOG_MODULE_VERSION", "When the system software version 1.00 or version 1.01 of Analog I/O Module is downloaded to Analog I/O Module of hardware version 200 or more, the Analog I/O Module will not operate. Continue to download?");
                                            string caption = xmlResourceManager.GetMLString("SYSTEM_PROGRAM_DOWNLOAD_TITLE");
                                            if (MessageBox.Show(message, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                                            {
                                                isSkipUpdateAnalogFW101 = true;
                                            }

                                            isShowConfirmDlgForAnalogFW101 = true;
                                        }

                                        return isSkipUpdateAnalogFW101;
                                    };
                                    Func<int, bool> FuncDownloadSystemProgam = (selectionVersion) =>
                                    {
                                        var windLdrFilename = systemFileFolderPath + Path.DirectorySeparatorChar
                                                              + systemProgramInfo.GetSystemFilename(plcType, versionAnalogIO, EnumModuleType.Analog) + ".bin";
                                        if (ResultCode.Success == this.PLCCommunition.DownloadFirmwareExpansionModule(windLdrFilename, ExpansionModuleType.TC, protocolSlotNumber, progress))
                                        {
                                            return true;
                                        }

                                        this.isDownloadSuccessful = false;
                                        return false;
                                    };
                                    this.AddResultToProgressText(CanDownloadSystemProgramForAnalog(plcType, this.checkBoxForceDownload.Checked, versionAnalogIO,
                                        0, 0, exModuleInfo[i].ID, exModuleInfo[i].Version, exModuleInfo[i].ModuleNodeNo, exModuleInfo[i].ModuleSlotNo, IsSkipUpdateAnalogFW101, FuncDownloadSystemProgam));
                                }
                                break;
                            case 41:
                            case 42:
                                if (isPID == true) // PID
                                {
                                    Func<int, bool> FuncDownloadSystemProgram = (selectionVersion) =>
                                    {
                                        var windLdrFilename = systemFileFolderPath + Path.DirectorySeparatorChar + systemProgramInfo.GetSystemFilename(plcType, versionPID, EnumModuleType.PID) + ".bin";
                                        if (ResultCode.Success == this.PLCCommunition.DownloadFirmwareExpansionModule(windLdrFilename, ExpansionModuleType.PID, protocolSlotNumber, progress))
                                        {
                                            return true;
                                        }

                                        this.isDownloadSuccessful = false;
                                        return false;
                                    };
                                    this.AddResultToProgressText(CanDownloadSystemProgramForPID(plcType, this.checkBoxForceDownload.Checked, versionPID, 0, 0, exModuleInfo[i].ID, exModuleInfo[i].Version, exModuleInfo[i].ModuleNodeNo, exModuleInfo[i].ModuleSlotNo, FuncDownloadSystemProgram));
                                }
                                break;
                            case 46:
                                if (isCommunication == true) // Communication
                                {
                                    Func<int, bool> FuncDownloadSystemProgram = (selectionVersion) =>
                                    {
                                        var windLdrFilename = systemFileFolderPath + Path.DirectorySeparatorChar + systemProgramInfo.GetSystemFilename(plcType, versionCommunication, EnumModuleType.Communication) + ".bin";
                                        if (ResultCode.Success == this.PLCCommunition.DownloadFirmwareExpansionModule(windLdrFilename, ExpansionModuleType.CommunicationModule, protocolSlotNumber, progress))
                                        {
                                            return true;
                                        }

                                        this.isDownloadSuccessful = false;
                                        return false;
                                    };
                                    this.AddResultToProgressText(CanDownloadSystemProgramForCommunication(plcType, this.checkBoxForceDownload.Checked, versionCommunication, 0, 0,
                                        exModuleInfo[i].ID, exModuleInfo[i].Version, exModuleInfo[i].ModuleNodeNo, exModuleInfo[i].ModuleSlotNo, FuncDownloadSystemProgram));
                                }
                                break;
                        }
                    }

                    // The HMI record is read at index selectedMaxSlotNumber, and 0xFF there means
                    // no HMI and no line. The HMI transfer is addressed with slot number 0.
                    if (isHMI && exModuleInfo[selectedMaxSlotNumber].ID != 0xFF) // HMI
                    {
                        Func<int, bool> FuncDownloadSystemProgram = (selectionVersion) =>
                        {
                            var windLdrFilename = systemFileFolderPath + Path.DirectorySeparatorChar + systemProgramInfo.GetSystemFilename(plcType, versionHMI, EnumModuleType.HMI) + ".bin";
                            if (ResultCode.Success == this.PLCCommunition.DownloadFirmwareExpansionModule(windLdrFilename, ExpansionModuleType.PanelEditor, 0, progress))
                            {
                                return true;
                            }

                            this.isDownloadSuccessful = false;
                            return false;
                        };
                        this.AddResultToProgressText(CanDownloadSystemProgramForHMI(plcType, this.checkBoxForceDownload.Checked, versionHMI, exModuleInfo[selectedMaxSlotNumber].ID, exModuleInfo[selectedMaxSlotNumber].Version, FuncDownloadSystemProgram));
                    }

                    // The master needs the master/slave list and a non-0xFF entry at index 0, and
                    // it is addressed with slot number 1.
                    if (isExpansionMaster && exModuleMasterSlaveInfo != null && exModuleMasterSlaveInfo[0].ID != 0xFF) // Expansion master
                    {
                        Func<int, bool> FuncDownloadSystemProgram = (selectionVersion) =>
                        {
                            var windLdrFilename = systemFileFolderPath + Path.DirectorySeparatorChar + systemProgramInfo.GetSystemFilename(plcType, versionExpansionMaster, EnumModuleType.ExpansionMaster) + ".bin";
                            if (ResultCode.Success == this.PLCCommunition.DownloadFirmwareExpansionModule(windLdrFilename, ExpansionModuleType.MasterModule, 1, progress))
                            {
                                return true;
                            }

                            this.isDownloadSuccessful = false;
                            return false;
                        };
                        this.AddResultToProgressText(CanDownloadSystemProgramForMasterModule(plcType, this.checkBoxForceDownload.Checked, versionExpansionMaster, exModuleMasterSlaveInfo[0].ID, exModuleMasterSlaveInfo[0].Version, FuncDownloadSystemProgram));
                    }

                    if (isExpansionSlave && exModuleMasterSlaveInfo != null) // Expansion slave
                    {
                        // SlaveCnt in the master entry sets how many slave entries follow. Slave i
                        // is entry i + 1, logged as node i + 1 and addressed as (i + 1) * 16; the
                        // second slave, for example, is addressed as 32.
                        for (int i = 0; i < exModuleMasterSlaveInfo[0].SlaveCnt; i++)
                        {
                            Func<int, bool> FuncDownloadSystemProgram = (selectionVersion) =>
                            {
                                var nodeNo = (i + 1) * 16;
                                var windLdrFilename = systemFileFolderPath + Path.DirectorySeparatorChar + systemProgramInfo.GetSystemFilename(plcType, versionExpansionSlave, EnumModuleType.ExpansionSlave) + ".bin";
                                if (ResultCode.Success == this.PLCCommunition.DownloadFirmwareExpansionModule(windLdrFilename, ExpansionModuleType.SlaveModule, nodeNo, progress))
                                {
                                    return true;
                                }

                                this.isDownloadSuccessful = false;
                                return false;
                            };
                            this.AddResultToProgressText(CanDownloadSystemProgramForSlaveModule(plcType, this.checkBoxForceDownload.Checked, versionExpansionSlave, 0, exModuleMasterSlaveInfo[i + 1].ID, exModuleMasterSlaveInfo[i + 1].Version, i + 1, FuncDownloadSystemProgram));
                        }
                    }


                    if (isBluetoothCartridge) // Bluetooth cartridge
                    {
                        // Every cartridge entry is offered. Cartridge i is logged as slot i + 1
                        // and addressed as 0xB0 + i + 1, so the first is 0xB1. Entries marked 0xFF
                        // above return null and add nothing.
                        for (int i = 0; i < exModuleBluetoothInfo.Length; i++)
                        {
                            Func<int, bool> FuncDownloadSystemProgram = (selectionVersion) =>
                            {
                                var nodeNo = 0xB0 + (i + 1);
                                var windLdrFilename = systemFileFolderPath + Path.DirectorySeparatorChar + systemProgramInfo.GetSystemFilename(plcType, versionBluetoothCartridge, EnumModuleType.BluetoothCartridge) + ".bin";
                                if (ResultCode.Success == this.PLCCommunition.DownloadFirmwareExpansionModule(windLdrFilename, ExpansionModuleType.BluetoothCartridge, nodeNo, progress))
                                {
                                    return true;
                                }

                                this.isDownloadSuccessful = false;
                                return false;
                            };
                            this.AddResultToProgressText(CanDownloadSystemProgramForBluetoothCartridge(plcType, this.checkBoxForceDownload.Checked, versionBluetoothCartridge, 0, exModuleBluetoothInfo[i].ID, exModuleBluetoothInfo[i].Version, i + 1, FuncDownloadSystemProgram));
                        }
                    }

                    // Success needs both flags. Any failure leaves the dialog open with the log
                    // visible, and only the success path saves the settings and closes.
                    if (this.isDownloadSuccessful == true && downloadSuccessful == true)
                    {
                        this.DownloadSuccessded();
                    }
                    else
                    {
                        this.ResetControls();
                    }
                }
                catch
                {
                    this.ResetControls();
                }
                
            });

            return true;
        }

        protected bool CanSystemSoftwareDownloadForDIO(EnumPLCTypes selectedPLC, int PLCVersion, int DIOVersion, int nodeNo, out EnumCancelReason cancelReason)
        {
            // The default answer is "no" with the node-0 reason, which is also what any type none
            // of the branches match receives. Brick standard, brick CAN, brick cut-down and book
            // cut-down need a CPU version above 190 and a non-zero DIO version. Book standard
            // needs a CPU above 131 and also node 0, and a non-zero node switches the reason.
            // Example: book standard, CPU 140, DIO 110, node 2 returns false with
            // UnsupportedFWVerOfCPUorDIONode1_10.
            bool canSystemSoftwareDownloaded = false;
            cancelReason = EnumCancelReason.UnsupportedFWVerOfCPUorDIONode0;
            // Check PLC system software and Digital IO systme software
            if (GlobalFunctions.IsFC6ABrickStandard(selectedPLC) || GlobalFunctions.IsFC6ABrickCAN(selectedPLC))
            {
                if (PLCVersion > 190 && DIOVersion > 0)
                {
                    cancelReason = EnumCancelReason.Nothing;
                    canSystemSoftwareDownloaded = true;
                }
            }
            else if (GlobalFunctions.IsFC6ABrickCutDown(selectedPLC))
            {
                if (PLCVersion > 190 && DIOVersion > 0)
                {
                    cancelReason = EnumCancelReason.Nothing;
                    canSystemSoftwareDownloaded = true;
                }
            }
            else if (GlobalFunctions.IsFC6ABookStandard(selectedPLC))
            {
                if (nodeNo != 0)
                {
                    cancelReason = EnumCancelReason.UnsupportedFWVerOfCPUorDIONode1_10;
                }

                if (PLCVersion > 131 && DIOVersion > 0 && nodeNo == 0)
                {
                    cancelReason = EnumCancelReason.Nothing;
                    canSystemSoftwareDownloaded = true;
                }
            }
            else if (GlobalFunctions.IsFC6ABookCutDown(selectedPLC))
            {
                if (PLCVersion > 190 && DIOVersion > 0)
                {
                    cancelReason = EnumCancelReason.Nothing;
                    return true;
                }
            }

            return canSystemSoftwareDownloaded;
        }

        #region Private Delegate

        /// <summary>
        /// These are the reasons a module line says "Skipped". GetResultMessage picks a template
        /// per reason and module type, and Nothing is the default for Success and Failed lines.
        /// </summary>
        public enum EnumCancelReason
        {
            Nothing,
            UnsupportedFWVerOfCPUorDIONode0,
            UnsupportedFWVerOfCPUorDIONode1_10,
            TargetFWVersionAlreadyDownloaded,
            TargetFWVersionDown,
            SkipMessagesInOtherCases
        }

        /// <summary>
        /// The result of GetVersionCompareStatus; in the CanDownload… methods, only VersionUp lets
        /// a download go ahead.
        /// </summary>
        public enum EnumCompareVersion
        {
            VersionUp,
            VersionSame,
            VersionDown
        }

        private delegate void SetMaxValue(int maxValue);
        /// <summary>
        /// Called from worker threads. When InvokeRequired is true, it re-invokes itself on the UI
        /// thread with the same argument, and only that call sets the overall bar's maximum.
        /// </summary>
        private void protocol_ProgressBarMaxValueSetEvent(int SetMaxValue)
        {
            if (pbEachPacketProgress.InvokeRequired == true)
            {
                SetMaxValue del = new SetMaxValue(protocol_ProgressBarMaxValueSetEvent);
                this.Invoke(del, new object[] { SetMaxValue });
            }
            else
            {
                this.pbEachPacketProgress.Maximum = SetMaxValue;
            }
        }

        /// <summary>
        /// Sets the packet bar's maximum using the same self-invoking pattern.
        /// </summary>
        private void protocol_ProgressMaxSystemDownloadValueSetEvent(int SetMaxValue)
        {
            if (pbPacketsProgress.InvokeRequired == true)
            {
                SetMaxValue del = new SetMaxValue(protocol_ProgressMaxSystemDownloadValueSetEvent);
                this.Invoke(del, new object[] { SetMaxValue });
            }
            else
            {
                pbPacketsProgress.Maximum = SetMaxValue;
            }
        }

        private delegate void SetProgressBar(int percentage, int bytesTransfered);
        /// <summary>
        /// The same self-invoking pattern sets the overall bar's value. The byte count is carried
        /// through the delegate but not used.
        /// </summary>
        private void protocol_ProgressControlEvent(int percent, int l_ibytesTransfered)
        {
            if (pbEachPacketProgress.InvokeRequired == true)
            {
                SetProgressBar del = new SetProgressBar(protocol_ProgressControlEvent);
                this.Invoke(del, new object[] { percent, l_ibytesTransfered });
            }
            else
            {
                this.pbEachPacketProgress.Value = percent;
            }
        }

        /// <summary>
        /// The packet-bar counterpart of protocol_ProgressControlEvent, reached from the worker
        /// task through the progress lambdas.
        /// </summary>
        private void protocol_ProgressSystemDownloadControlEvent(int percent, int l_ibytesTransfered)
        {
            if (pbPacketsProgress.InvokeRequired == true)
            {
                SetProgressBar del = new SetProgressBar(protocol_ProgressSystemDownloadControlEvent);
                this.Invoke(del, new object[] { percent, l_ibytesTransfered });
            }
            else
            {
                pbPacketsProgress.Value = percent;
            }
        }

        private void DownloadSuccessded()
        {
            // Every step runs on the UI thread through Invoke: the message, the restored cursor
            // and form, the saved INI choices, and then Close. The save comes before Close so the
            // choices are stored before the form goes away.
            this.Invoke(new MethodInvoker(() =>
            {
                MessageBox.Show(xmlResourceManager.GetMLString("SYSTEM_DL_SUCCEEDED_MESSAGE"), xmlResourceManager.GetMLString("SYSTEM_PROGRAM_DOWNLOAD_TITLE"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.Cursor = Cursors.Default;
                this.Enabled = true;

                this.SaveParametersToIni();

                this.Close();
            }));
        }

        private void ResetControls()
        {
            // Re-enables the form and restores the cursor on the UI thread. It shows no message
            // and leaves the progress bars and the log as they are.
            this.Invoke(new MethodInvoker(() =>
            {
                this.Cursor = Cursors.Default;
                this.Enabled = true;
            }));
        }

        #endregion

        private void btnConfigure_Click(object sender, EventArgs e)
        {
            // Opens the version selection dialog for the current PLC and target text. On OK the
            // description is rebuilt, because UpdateSystemDescription reads the "System Version
            // Selection" INI values each time it runs.
            var versionSelector = new SystemSoftwareVersionSelection();
            versionSelector.PLCType = GetPLCType();
            versionSelector.TargetModuleType = this.cmbSystemPrograms.SelectedItem.ToString();
            versionSelector.StartPosition = FormStartPosition.CenterParent;
            if (DialogResult.OK == versionSelector.ShowDialog())
            {
                UpdateSystemDescription();
            }
        }

        private void cmbBaudRate_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only FC6A types use this combo as the version mode. The description is rebuilt
            // first, then the Configure button is shown only for "Custom".
            if (GlobalFunctions.IsFC6A(this.GetPLCType()))
            {
                this.UpdateSystemDescription();
                if (this.cmbBaudRate.SelectedItem.ToString() == xmlResourceManager.GetMLString("SYSTEM_DOWNLOAD_UPGRADE_CUSTOM_0", "Custom"))
                {
                    this.btnConfigure.Visible = true;
                }
                else
                {
                    this.btnConfigure.Visible = false;
                }
            }
        }

        private void txtSystemDescription_TextChanged(object sender, EventArgs e)
        {
            // For FC6A types the download button follows the description. Empty text, which means
            // no targeted module has a version, disables it.
            if (GlobalFunctions.IsFC6A(this.GetPLCType()))
            {
                if (String.IsNullOrEmpty(txtSystemDescription.Text))
                {
                    btnDownloadSystem.Enabled = false;
                }
                else
                {
                    btnDownloadSystem.Enabled = true;
                }
            }
        }

	}
	#endregion
}
