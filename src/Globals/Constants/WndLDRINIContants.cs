/*
 * Gathers, as compile-time string constants, the names the program uses for entries in its INI
 * settings data, covering general settings, names shared with the HMI side, dialog states, print
 * layouts, the PID monitor, version selection, SD card configuration and a final block of
 * upper-case and snake_case names. The class holds no state and no methods; callers pass these
 * strings to whatever reads or writes the INI data, so only the string values matter at run time.
 * Each member is const, so C# copies its value into every call site at compile time, and changing
 * a value needs every referencing assembly rebuilt.
 */
namespace DataFileManager.Globals.Constants
{
    /// <summary>
    /// This constant class holds all the IniKeyName.
    /// Every constant holds the name of the field as present in the ini file.
    /// </summary>
    public class WndLDRINIContants
    {
        // WindLDR constants
        public const string DeviceNumber = "Device Number";
        /// <summary>
        /// BaudRate, DataLength, Parity, StopBits, TimeOut and Retry are single CamelCase words
        /// with no spaces, unlike Device Number just above. Identifiers and stored strings are
        /// independent: renaming an identifier changes nothing at run time, while editing a value
        /// changes which entry is read or written.
        /// </summary>
        public const string BaudRate = "BaudRate";
        public const string DataLength = "DataLength";
        public const string Parity = "Parity";
        public const string StopBits = "StopBits";
        public const string TimeOut = "TimeOut";
        public const string Retry = "Retry";
        public const string Network = "Network";
        /// <summary>
        /// SETTINGS and NOTIFY are written in upper case while most neighbours use mixed case; the
        /// exact text of the value is what gets passed on.
        /// </summary>
        public const string Settings = "SETTINGS";
        public const string Notify = "NOTIFY";
        /// <summary>
        /// COMPortV52 and COMPort differ only by the V52 suffix, so they name two distinct entries,
        /// and code reading one sees nothing stored under the other.
        /// </summary>
        public const string COMPortV52 = "COM Port V52";
        public const string COMPort = "COM Port";
        public const string PassThrough = "PassThrough";
        /// <summary>
        /// The suffix-free delay name, the _Normal forms here and the _PassThru forms further down
        /// are all distinct strings, so each variant is its own entry.
        /// </summary>
        public const string TimeDelayBetweenPackets = "TimeDelayBetweenPackets";
        public const string TimeDelayBetweenPackets_Normal = "TimeDelayBetweenPackets_Normal";
        public const string PacketSize_Normal = "PacketSize_Normal";
        public const string TimeDelayBetweenCommunication = "TimeDelayBetweenCommunication";
        public const string MaintenanceCommunicationOverModbusTCP = "MaintenanceCommunicationOverModbusTCP";
        public const string BluetoothCommunication = "BluetoothCommunication";
        public const string IPAddressSettings = "IP Address Settings ";
        /// <summary>
        /// IP Address, Port Number and MAC Address keep their inner spaces as part of the value, so
        /// a value written without the space would be a different name.
        /// </summary>
        public const string IPAddress = "IP Address";
        public const string PortNumber = "Port Number";
        public const string MACAddress = "MAC Address";
        public const string Comment = "Comment";
        public const string OtherSettings = "Other Settings";
        public const string EntryNumber = "Entry Number";
        /// <summary>
        /// AlwaysUseTheSameIP stores a whole phrase in mostly lower case, and letter case in the
        /// value is kept exactly as written here.
        /// </summary>
        public const string AlwaysUseTheSameIP = "Always use the same IP";
        public const string CurrentRow = "Current Row";
        public const string Ethernet = "Ethernet";
        public const string EtherType = "EtherType";
        public const string Packetization = "Packetization";
        public const string PacketSize = "PacketSize";
        public const string PacketSizePassThru = "PacketSize_PassThru";
        public const string PacketDelay = "PacketDelay";
        public const string PacketDelayPassthru = "PacketDelay_PassThru";
        public const string USB = "USB";
        public const string IsUsbCdcUsed = "IsUsbCdcUsed";
        public const string Simulation = "Simulation";
        public const string PortNo = "PortNo";
        public const string Communication = "Communication";
        public const string WatchDogTimer = "WatchDogTimer";
        public const string CommunicationPriority = "CommunicationPriority";
        public const string OnlineEdit = "OnlineEdit";
        /// <summary>
        /// Enable and Enabled are two different strings one letter apart, so choosing the wrong
        /// constant targets a separate entry.
        /// </summary>
        public const string Enable = "Enable";
        public const string Caution001 = "Caution001";
        public const string OnlineEditCaution = "OnlineEditCaution";
        public const string Enabled = "Enabled";
        public const string WCF = "WCF";
        public const string WindowId = "WINDOWID";
        public const string Mode = "Mode";
        public const string DebugMode = "DebugMode";
        /// <summary>
        /// Identifier and stored string differ here and on the next line: SaveScriptIntermediate
        /// holds IntermediateCode and SaveCommunicationLog holds CommunicationLog, so a search of
        /// INI text must use the value, not the constant name.
        /// </summary>
        public const string SaveScriptIntermediate = "IntermediateCode";
        public const string SaveCommunicationLog = "CommunicationLog";
        public const string RungLineJumpSettings = "RungLineJumpSettings";
        public const string JumpMode = "JumpMode";
        public const string File = "File";
        /// <summary>
        /// File holds mixed-case File and File0 holds upper-case FILE0, so the two values differ in
        /// more than the digit.
        /// </summary>
        public const string File0 = "FILE0";
        public const string QATLayout = "QATLayout";
        public const string StatusBarState = "StatusBarState";
        public const string RibbonState = "RibbonState";
        /// <summary>
        /// Default PLC keeps an inner space, unlike the CamelCase names around it.
        /// </summary>
        public const string DefaultPLC = "Default PLC";
        /// <summary>
        /// RecentlyUsedInstructions, the singular RecentlyUsedInstruction and the _PLC form are
        /// three distinct strings; the first two differ only by the final s.
        /// </summary>
        public const string RecentlyUsedInstructions = "RecentlyUsedInstructions";
        public const string RecentlyUsedInstruction = "RecentlyUsedInstruction";
        public const string RecentlyUsedInstructions_PLC = "RecentlyUsedInstructions_PLC";
        /// <summary>
        /// From here to GridSettings the values are control-style names beginning with btnStbr,
        /// lblStbr, btnStb or btnMenu, and the identifiers do not repeat them; PLCSelectionMain,
        /// for example, stores btnStbrPLCSelection.
        /// </summary>
        public const string PLCSelectionMain = "btnStbrPLCSelection";
        public const string CommunicationSettings = "btnStbrCommunicationSettings";
        public const string NetworkSettings = "btnStbrNetworkSettings";
        public const string ApplicationMode = "lblStbrMode";
        public const string MonitorNotation = "btnStbrMonitorNotation";
        public const string RunStopStatus = "btnStbrRunStopStatus";
        public const string TimerCounterChangeStatus = "btnStbrTimerCounterChangeStatus";
        /// <summary>
        /// PLCGeneralError stores btnStbrPLCGeneralAndError, so the stored text carries an extra
        /// And that the identifier lacks.
        /// </summary>
        public const string PLCGeneralError = "btnStbrPLCGeneralAndError";
        public const string PowerLED = "lblStbrPowerLED";
        public const string PLCRunLED = "lblStbrRunLED";
        public const string PLCErrLED = "lblStbrErrLED";
        public const string PLCStatLED = "lblStbrStatLED";
        public const string PLCSDLED = "lblStbrSDLED";
        public const string PLCBATLED = "lblStbrBATLED";
        public const string CursorRungPosition = "lblStbrRungPosition";
        public const string CursorLinePosition = "lblStbrLinePosition";
        public const string CursorColumnPosition = "lblStbrColumnPosition";
        /// <summary>
        /// Zoom stores btnStbrStatusbarZoom, while the later ZoomButton stores the bare word Zoom;
        /// identifiers and values cross over, so read the value before choosing one.
        /// </summary>
        public const string Zoom = "btnStbrStatusbarZoom";
        public const string ZoomSlider = "btnStbrZoomSlider";
        public const string ForceIO = "btnStbForceIO";
        public const string SnapToGrid = "btnMenuSnapToGrid";
        public const string GridSettings = "btnMenuGridSettings";
        public const string RecentlyUsedFunctionBlocks = "RecentlyUsedFunctionBlocks";
        /// <summary>
        /// Display and the four window names after it are single CamelCase words, while the ladder
        /// layout names from Ladder Diagram to Continuous Rung contain spaces.
        /// </summary>
        public const string Display = "Display";
        public const string ProjectExplorer = "ProjectExplorer";
        public const string ToolboxWindow = "ToolboxWindow";
        public const string InfoWindow = "InfoWindow";
        public const string TagCommentEditorWindow = "TagCommentEditorWindow";
        public const string LadderDiagram = "Ladder Diagram";
        public const string RungComment = "Rung Comment";
        public const string Mnemonics = "Mnemonics";
        public const string MachineCode = "Machine Code";
        public const string CommentLines = "Comment Lines";
        public const string LadderSeparatorLines = "Ladder Separator Lines";
        public const string LineWidth = "Line Width";
        public const string RungSeparatorLines = "Rung Separator Lines";
        public const string CommentWidth = "Comment Width";
        public const string ShowTagName = "Show Tag Name";
        public const string ShowAllocationNumber = "Show Allocation Number";
        public const string RPRFixed = "RPR Fixed";
        public const string RPRColumn = "RPR Column";
        public const string ContinuousRung = "Continuous Rung";
        /// <summary>
        /// The colour names from BackGroundColor to SimulationHighlightColor carry no spaces and
        /// each ends in Color.
        /// </summary>
        public const string BackGroundColor = "BackGroundColor";
        public const string RungNumbersColor = "RungNumbersColor";
        public const string LineColor = "LineColor";
        public const string LineNumberColor = "LineNumberColor";
        public const string CursorBorderColor = "CursorBorderColor";
        public const string CursorBackColor = "CursorBackColor";
        public const string TestColor = "TestColor";
        public const string DeviceAddressColor = "DeviceAddressColor";
        public const string MonitoredValueColor = "MonitoredValueColor";
        public const string MonitorHighlightColor = "MonitorHighlightColor";
        public const string OnlineEditHighlightColor = "OnlineEditHighlightColor";
        public const string SimulationHighlightColor = "SimulationHighlightColor";
        /// <summary>
        /// The four rung comment dialog names differ only in their final words, Width, Height, X
        /// Position and Y Position, and together describe one size and one position.
        /// </summary>
        public const string RungCommentDialogWidth = "Rung Comment Dialog Width";
        public const string RungCommentDialogHeight = "Rung Comment Dialog Height";
        public const string RungCommentDialogXPosition = "Rung Comment Dialog X Position";
        public const string RungCommentDialogYPosition = "Rung Comment Dialog Y Position";
        /// <summary>
        /// The DockState names pair with window names: ToolboxDockState with ToolboxWindow, while
        /// CRWindowDockState and the next CRWindow are two separate strings.
        /// </summary>
        public const string ToolboxDockState = "ToolboxDockState";
        public const string ProjectWindowDockState = "ProjectWindowDockState";
        public const string TCEWindowDockState = "TCEWindowDockState";
        public const string CRWindowDockState = "CRWindowDockState";
        public const string CRWindow = "CRWindow";
        public const string Decimal = "Decimal";
        public const string ModbusHex = "ModbusHex";
        /// <summary>
        /// The DialogState names each combine a dialog label with the DialogState suffix, one value
        /// per dialog.
        /// </summary>
        public const string EmailEditorDialogState = "EmailEditorDialogState";
        public const string EmailAddressBookDialogState = "EmailAddressBookDialogState";
        public const string DuplicateEmailDialogState = "DuplicateEmailDialogState";
        public const string DataRegisterAllocationDialogState = "DataRegisterAllocationDialogState";
        public const string FactoryReset = "FactoryReset";
        public const string DataFileManagerFileUpload = "DataFileManagerFileUpload";
        public const string UploadDir = "UploadDir";
        public const string ScriptFunctionList = "ScriptFunctionList";
        public const string DataEditorDialogState = "DataEditorDialogState";
        public const string J1939Hex = "J1939Hex";
        public const string PGNEditorHex = "PGNEditorHex";
        public const string WindLDROptions = "WindLDROptions";
        public const string AutomaticSaveDuration = "AutomaticSaveDuration";
        public const string ThemeColor = "ThemeColor";
        /// <summary>
        /// ScreenTipStyle stores ScreeTipStyle, spelled differently from the identifier; the stored
        /// text, not the identifier, is what the INI data holds.
        /// </summary>
        public const string ScreenTipStyle = "ScreeTipStyle";
        public const string BackupFileLocation = "BackupFileLocation";
        public const string DefaultSaveLocation = "DefaultSaveLocation";
        public const string SelectedLanguage = "SelectedLanguage";
        public const string AutomaticSave = "AutomaticSave";
        /// <summary>
        /// TagColumnVisibility stores HideTagColumnInTCE, so the stored name speaks of hiding while
        /// the identifier speaks of visibility.
        /// </summary>
        public const string TagColumnVisibility = "HideTagColumnInTCE";
        public const string IMEDisable = "IMEDisable";
        public const string ValidateHostName = "ValidateHostName";
        public const string ValidateEmailAddress = "ValidateEmailAddress";
        /// <summary>
        /// AutoCommentImport_SDRSIR stores AutoCommentImportForSDRSIR without an underscore, while
        /// the three names after it keep the underscore in their values.
        /// </summary>
        public const string AutoCommentImport_SDRSIR = "AutoCommentImportForSDRSIR";
        public const string AutoCommentImport_NewProject = "AutoCommentImport_NewProject";
        public const string AutoCommentImport_OpenUploadProject = "AutoCommentImport_OpenUploadProject";
        public const string AutoCommentImport_PLCTypeChange = "AutoCommentImport_PLCTypeChange";

        // WindLDR & FC6A-HMI COMBINED CONSTANTS
        public const string WebEditPortNumber = "WebEditPortNumber";
        /// <summary>
        /// WebSimulationPortNumber pairs with WebEditPortNumber; the two port names are distinct
        /// strings.
        /// </summary>
        public const string WebSimulationPortNumber = "WebSimulationPortNumber";
        public const string Preferences = "Preferences";
        public const string Font = "Font";
        public const string FaceName = "FaceName";
        /// <summary>
        /// FontType stores the word Italic and sits with Bold and Underline; Underline is stored as
        /// UnderLine with a capital L.
        /// </summary>
        public const string FontType = "Italic";
        public const string Bold = "Bold";
        public const string Underline = "UnderLine";
        public const string Coil = "Coil";
        public const string Height = "Height";
        public const string Width = "Width";
        public const string DateFormat = "DateFormat";
        public const string TimeFormat = "TimeFormat";
        public const string BatchMonitor = "BatchMonitor";
        /// <summary>
        /// BatchMonitor, BatchMonitorType and BatchMonitorNum share a prefix but are three separate
        /// entries.
        /// </summary>
        public const string BatchMonitorType = "BatchMonitorType";
        public const string BatchMonitorNum = "BatchMonitorNum";
        public const string Monitor = "Monitor";
        public const string BatchComment = "BatchComment";

        // DIALOG CONSTANTS
        // Dialog: ProgramDownloadDialog
        public const string ProgramDownloadDialog = "Program Download Dialog";
        /// <summary>
        /// These dialog names use spaced title-case words such as Download To Plc and follow the
        /// Program Download Dialog name.
        /// </summary>
        public const string DownloadToPlc = "Download To Plc";
        public const string AutoStart = "Auto Start";
        public const string KeepOutput = "Keep Output";
        public const string DownloadComment = "Download Comment";
        public const string OperandClear = "Operand Clear";
        public const string OperandWrite = "Operand Write";
        public const string SuspendForce = "Suspend Force";
        public const string DownloadSystemProgram = "Download System Program";
        /// <summary>
        /// The six Selected System Program names share that ending and differ only in their prefix,
        /// so a new prefix needs its own distinct value in the same pattern.
        /// </summary>
        public const string Fc5aBrickSelectedSystem = "FC5A Brick Selected System Program";
        public const string Fc5aBookSelectedSystem = "FC5A Book Selected System Program";
        public const string Fc5aBookEthernetSelectedSystem = "FC5A Book Ethernet Selected System Program";
        public const string Ft1a12SelectedSystem = "FT1A-12 Selected System Program";
        /// <summary>
        /// The slash and hyphens in FT1A-24/40/48 are part of the value.
        /// </summary>
        public const string Ft1aOtherSelectedSystem = "FT1A-24/40/48 Selected System Program";
        public const string Fc6aBrickSelectedSystem = "FC6A Brick Selected System Program";
        public const string SystemDownloadBaudrate = "System Download Baudrate";
        public const string SelectedVersion = "Selected Version";
        public const string TargetModule = "Target Module";
        public const string TemperatureModule = "Temperature Module";
        public const string CommentDownloadTagsComments = "Comment Download TagsComments";
        /// <summary>
        /// The Comment Download names mostly share a spaced Comment Download prefix followed by one
        /// item word.
        /// </summary>
        public const string CommentDownloadRungComments = "Comment Download RungComments";
        public const string CommentDownloadRungCommentFormats = "Comment Download RungCommentFormats";
        public const string CommentDownloadCustomMonitors = "Comment Download CustomMonitors";
        public const string CommentDownloadFileName = "Comment Download FileName";
        public const string CommentDownloadBookmarks = "Comment Download Bookmarks";
        public const string CommentDownloadRemoteHostList = "Comment Download RemoteHostList";
        /// <summary>
        /// CommentDownloadRecipe stores CommentDownloadRecipe with no spaces, unlike its
        /// neighbours, and CommentDownloadTextObject on the next line stores Comment Download Text.
        /// </summary>
        public const string CommentDownloadRecipe = "CommentDownloadRecipe";
        public const string CommentDownloadTextObject = "Comment Download Text";
        /// <summary>
        /// The identifier spells E_mail with an underscore, but the stored value is Comment
        /// Download EmailAddressBook.
        /// </summary>
        public const string CommentDownloadE_mailAddressBook = "Comment Download EmailAddressBook";

        // Dialog: ProgramUploadDialog
        public const string ProgramUploadDialog = "Program Upload Dialog";
        /// <summary>
        /// Program Upload Settings, Program Transfer Mode and Operand Read After Upload follow the
        /// Program Upload Dialog name in the same spaced style.
        /// </summary>
        public const string ProgramUploadSettings = "Program Upload Settings";
        public const string ProgramTransferMode = "Program Transfer Mode";
        public const string OperandReadAfterUpload = "Operand Read After Upload";
        /// <summary>
        /// FC5ABookEthernet, FC5ABrick and FC5ABook are compact strings distinct from the spaced
        /// FC5A Selected System Program values above.
        /// </summary>
        public const string FC5ABookEthernet = "FC5ABookEthernet";
        public const string FC5ABrick = "FC5ABrick";
        public const string FC5ABook = "FC5ABook";
        /// <summary>
        /// DownloadUserWebPage stores DownloadWeb and UploadUserWebPage stores UploadWeb, both
        /// shorter than their identifiers.
        /// </summary>
        public const string DownloadUserWebPage = "DownloadWeb";
        public const string UploadUserWebPage = "UploadWeb";
        public const string SynchronizePlcClock = "Synchronize PLC Clock";
        /// <summary>
        /// This value mixes spaces and underscores, Comment Download_Exclude_SDR_SIR, and must be
        /// kept exactly so.
        /// </summary>
        public const string CommentDownloadExcludeSDR_SIR = "Comment Download_Exclude_SDR_SIR";
        public const string DownloadSystemSoftwareForcibly = "DownloadSystemSoftwareForcibly";
        /// <summary>
        /// ZoomButton stores Zoom, the same text as the identifier of the earlier status bar
        /// constant, which itself stores a different value.
        /// </summary>
        public const string ZoomButton = "Zoom";
        public const string ZoomScale = "ZoomScale";
        /// <summary>
        /// ErrorLog, LogFileName and MaxLogFileSize are separate CamelCase entries.
        /// </summary>
        public const string ErrorLog = "ErrorLog";
        public const string LogFileName = "LogFileName";
        public const string MaxLogFileSize = "MaxLogFileSize";

        //LadderList Constants
        public const string PrintSettings = "PrintSettings";
        /// <summary>
        /// The four LadderListMargin names differ only by side, so each side is stored as its own
        /// entry.
        /// </summary>
        public const string LadderListMarginLeft = "LadderListMarginLeft";
        public const string LadderListMarginRight = "LadderListMarginRight";
        public const string LadderListMarginTop = "LadderListMarginTop";
        public const string LadderListMarginBottom = "LadderListMarginBottom";
        public const string PrintRungNumbers = "PrintRungNumbers";
        /// <summary>
        /// FitToRungWidth, AdjustTo, PrintZoomFactor and ScalingOptionSelected are distinct names
        /// for the ladder print scaling options.
        /// </summary>
        public const string FitToRungWidth = "FitToRungWidth";
        public const string AdjustTo = "AdjustTo";
        public const string PrintZoomFactor = "PrintZoomFactor";
        public const string ScalingOptionSelected = "ScalingOptionSelected";

        //Function Block Diagram Constants
        public const string FBDPrintSettings = "FBDPrintSettings";
        /// <summary>
        /// DeleteBlankPages and the footer names that follow come after the FBDPrintSettings name.
        /// </summary>
        public const string DeleteBlankPages = "DeleteBlankPages";
        /// <summary>
        /// Only three footer names exist, FooterColumn1_1 to FooterColumn1_3, all for column 1.
        /// </summary>
        public const string FooterColumn1_1 = "FooterColumn1_1";
        public const string FooterColumn1_2 = "FooterColumn1_2";
        public const string FooterColumn1_3 = "FooterColumn1_3";

        // PID MONITOR CONSTANTS
        public const string PIDMonitorPVChart = "PIDMonitorPVChart";
        /// <summary>
        /// Each plotted PID quantity has a Chart name and a Color name in turn: PV, SP, MV, high
        /// alarm and low alarm.
        /// </summary>
        public const string PIDMonitorPVColor = "PIDMonitorPVColor";
        public const string PIDMonitorSPChart = "PIDMonitorSPChart";
        public const string PIDMonitorSPColor = "PIDMonitorSPColor";
        public const string PIDMonitorMVChart = "PIDMonitorMVChart";
        public const string PIDMonitorMVColor = "PIDMonitorMVColor";
        public const string PIDMonitorHighAlarmChart = "PIDMonitorHighAlarmChart";
        public const string PIDMonitorHighAlarmColor = "PIDMonitorHighAlarmColor";
        public const string PIDMonitorLowAlarmChart = "PIDMonitorLowAlarmChart";
        public const string PIDMonitorLowAlarmColor = "PIDMonitorLowAlarmColor";
        /// <summary>
        /// The auto-scaling name is followed by the maximum and minimum value names, three separate
        /// entries.
        /// </summary>
        public const string PIDMonitorAutoScalling = "PIDMonitorAutoScalling";
        public const string PIDMonitorMaximumValue = "PIDMonitorMaximumValue";
        public const string PIDMonitorMinimumValue = "PIDMonitorMinimumValue";
        /// <summary>
        /// Almost every name from here to the end of the group ends in Visible, one per displayed
        /// item.
        /// </summary>
        public const string PIDMonitorPVVisible = "PIDMonitorPVVisible";
        public const string PIDMonitorMVVisible = "PIDMonitorMVVisible";
        public const string PIDMonitorOperatingStatusVisible = "PIDMonitorOperatingStatusVisible";
        public const string PIDMonitorHighAlarmValueVisible = "PIDMonitorHighAlarmValueVisible";
        public const string PIDMonitorLowAlarmValueVisible = "PIDMonitorLowAlarmValueVisible";
        public const string PIDMonitorSamplingPeriodVisible = "PIDMonitorSamplingPeriodVisible";
        public const string PIDMonitorControlModeVisible = "PIDMonitorControlModeVisible";
        public const string PIDMonitorSPVisible = "PIDMonitorSPVisible";
        /// <summary>
        /// PIDMonitorPVisible differs from PIDMonitorPVVisible by one V, so the two are easy to mix
        /// up.
        /// </summary>
        public const string PIDMonitorPVisible = "PIDMonitorPVisible";
        public const string PIDMonitorIVisible = "PIDMonitorIVisible";
        public const string PIDMonitorDVisible = "PIDMonitorDVisible";
        public const string PIDMonitorDerivativeGainVisible = "PIDMonitorDerivativeGainVisible";
        public const string PIDMonitorARWVisible = "PIDMonitorARWVisible";
        public const string PIDMonitorATBiasVisible = "PIDMonitorATBiasVisible";
        public const string PIDMonitorMVUpperLimitVisible = "PIDMonitorMVUpperLimitVisible";
        public const string PIDMonitorMVLowerLimitVisible = "PIDMonitorMVLowerLimitVisible";
        public const string PIDMonitorMVRateOfChangeVisible = "PIDMonitorMVRateOfChangeVisible";
        public const string PIDMonitorManualMVVisible = "PIDMonitorManualMVVisible";
        /// <summary>
        /// The stored value PIDMonitorMV%Visible contains a literal percent sign that the
        /// identifier spells as Percentage.
        /// </summary>
        public const string PIDMonitorMVPercentageVisible = "PIDMonitorMV%Visible";
        public const string PIDMonitorMVAnalogVisible = "PIDMonitorMVAnalogVisible";
        public const string PIDMonitorPOffsetVisible = "PIDMonitorPOffsetVisible";
        public const string PIDMonitorControlPeriodVisible = "PIDMonitorControlPeriodVisible";
        public const string PIDMonitorControlActionVisible = "PIDMonitorControlActionVisible";
        public const string PIDMonitorAutoManualModeVisible = "PIDMonitorAutoManualModeVisible";
        public const string PIDMonitorMVLimitEnableVisible = "PIDMonitorMVLimitEnableVisible";
        public const string PIDMonitorHighAlarmOutputVisible = "PIDMonitorHighAlarmOutputVisible";
        public const string PIDMonitorLowAlarmOutputVisible = "PIDMonitorLowAlarmOutputVisible";
        public const string PIDMonitorControlOutputVisible = "PIDMonitorControlOutputVisible";
        public const string PIDMonitorATExecutionVisible = "PIDMonitorATExecutionVisible";
        public const string PIDMonitorATCompleteOutputVisible = "PIDMonitorATCompleteOutputVisible";
        /// <summary>
        /// NumberOfPlot and Interval are the two names in this stretch that do not end in Visible.
        /// </summary>
        public const string PIDMonitorNumberOfPlot = "PIDMonitorNumberOfPlot";
        public const string PIDMonitorInterval = "PIDMonitorInterval";
        /// <summary>
        /// Alarms 3 to 6 each get Type, Value, Hysteresis and DelayTime names, sixteen in all, and
        /// the four Output names come after them rather than inside each alarm's block.
        /// </summary>
        public const string PIDMonitorAlarm3TypeVisible = "PIDMonitorAlarm3TypeVisible";
        public const string PIDMonitorAlarm3ValueVisible = "PIDMonitorAlarm3ValueVisible";
        public const string PIDMonitorAlarm3HysteresisVisible = "PIDMonitorAlarm3HysteresisVisible";
        public const string PIDMonitorAlarm3DelayTimeVisible = "PIDMonitorAlarm3DelayTimeVisible";
        public const string PIDMonitorAlarm4TypeVisible = "PIDMonitorAlarm4TypeVisible";
        public const string PIDMonitorAlarm4ValueVisible = "PIDMonitorAlarm4ValueVisible";
        public const string PIDMonitorAlarm4HysteresisVisible = "PIDMonitorAlarm4HysteresisVisible";
        public const string PIDMonitorAlarm4DelayTimeVisible = "PIDMonitorAlarm4DelayTimeVisible";
        public const string PIDMonitorAlarm5TypeVisible = "PIDMonitorAlarm5TypeVisible";
        public const string PIDMonitorAlarm5ValueVisible = "PIDMonitorAlarm5ValueVisible";
        public const string PIDMonitorAlarm5HysteresisVisible = "PIDMonitorAlarm5HysteresisVisible";
        public const string PIDMonitorAlarm5DelayTimeVisible = "PIDMonitorAlarm5DelayTimeVisible";
        public const string PIDMonitorAlarm6TypeVisible = "PIDMonitorAlarm6TypeVisible";
        public const string PIDMonitorAlarm6ValueVisible = "PIDMonitorAlarm6ValueVisible";
        public const string PIDMonitorAlarm6HysteresisVisible = "PIDMonitorAlarm6HysteresisVisible";
        public const string PIDMonitorAlarm6DelayTimeVisible = "PIDMonitorAlarm6DelayTimeVisible";
        /// <summary>
        /// The Output names for alarms 3 to 6 are kept together here, separate from the other alarm
        /// names.
        /// </summary>
        public const string PIDMonitorAlarm3OutputVisible = "PIDMonitorAlarm3OutputVisible";
        public const string PIDMonitorAlarm4OutputVisible = "PIDMonitorAlarm4OutputVisible";
        public const string PIDMonitorAlarm5OutputVisible = "PIDMonitorAlarm5OutputVisible";
        public const string PIDMonitorAlarm6OutputVisible = "PIDMonitorAlarm6OutputVisible";

        //SystemVersionSelection Constants
        public const string SystemVersionSelection = "System Version Selection";
        /// <summary>
        /// CPU, Analog I/O, PID and HMI each have a module name and a matching Version name.
        /// </summary>
        public const string CPUModule = "CPU Module";
        public const string CPUModuleVersion = "CPU Module Version";
        /// <summary>
        /// The slash in Analog I/O Module is part of the value.
        /// </summary>
        public const string AnalogIOModule = "Analog I/O Module";
        public const string AnalogIOModuleVersion = "Analog I/O Module Version";
        public const string PIDModule = "PID Module";
        public const string PIDModuleVersion = "PID Module Version";
        public const string HMIModule = "HMI Module";
        public const string HMIModuleVersion = "HMI Module Version";

        //SD Card Configuration Constants
        public const string SDCardConfiguration = "SD Card Configuration";
        /// <summary>
        /// Auto start and Keep output below differ in case from the dialog names Auto Start and
        /// Keep Output, and each is a separate constant.
        /// </summary>
        public const string GenerateFolder = "Generate folder";
        public const string SDCardGenerateINIFile = "SD Card Generate INI file";
        public const string Action = "Action";
        /// <summary>
        /// Enable 1-time upload contains a digit and a hyphen, both part of the value.
        /// </summary>
        public const string Enable_1_timeupload = "Enable 1-time upload";
        public const string Autostart = "Auto start";
        public const string Keepoutput = "Keep output";
        public const string ClearDeviceValues = "Clear device values";
        public const string ClearError = "Clear Error";
        public const string PLCProgram = "PLC Program";
        public const string UseSerialNumberAsFilename = "Use serial number as filename";

        // Globals constants
        public const string COMMON_SETTING = "COMMON_SETTING";
        /// <summary>
        /// This last group uses upper-case names with underscores and lower-case snake_case names,
        /// a different style from the spaced names above.
        /// </summary>
        public const string loading_direction = "loading_direction";
        public const string PROGRAM_DOWNLOAD = "PROGRAM_DOWNLOAD";
        public const string src_file = "src_file";
        /// <summary>
        /// auto_upload stores onetime_upload, not auto_upload.
        /// </summary>
        public const string auto_upload = "onetime_upload";
        /// <summary>
        /// auto_start and keep_output give a third spelling to meanings seen earlier, and each
        /// spelling is a separate string.
        /// </summary>
        public const string auto_start = "auto_start";
        public const string keep_output = "keep_output";
        public const string clear_data = "clear_data";
        public const string clear_error = "clear_error";
        public const string PROGRAM_UPLOAD = "PROGRAM_UPLOAD";
        /// <summary>
        /// dst_file in the upload names pairs with src_file in the download names.
        /// </summary>
        public const string dst_file = "dst_file";
        public const string filename_option = "filename_option";
    }
}
