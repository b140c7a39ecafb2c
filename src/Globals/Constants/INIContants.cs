/*
 * Holds the fixed names under which settings are stored and looked up, grouped loosely by topic:
 * serial and network communication, IP address entries, status-bar and window state, ladder
 * display colors, download and upload options, printing, PID monitor charts, module versions and
 * HMI download options. Every member is a public const string, so the compiler copies each value
 * into every place that uses it, and code in another assembly keeps the old text until it is
 * rebuilt. What reaches storage is the value, not the member name: several members share one
 * value, and many values differ from their names.
 */
namespace DataFileManager.Globals.Constants
{
    /// <summary>
    /// Only constants live here, all read through the type name, as in INIContants.BaudRate, so
    /// nothing needs an instance.
    /// </summary>
    public class INIContants
    {
        /// <summary>
        /// Renaming a member leaves saved data readable, but editing a value's text means entries
        /// stored earlier under the old text are no longer found through that member; here the text
        /// 'PLC Serial' already differs from the member name.
        /// </summary>
        public const string Serial = "PLC Serial";

        public const string DeviceNumber = "Device Number";

        /// <summary>
        /// From BaudRate to Retry each value is spelled exactly like its member, unlike the two
        /// entries above, so the name is a reliable guide to the text only within that run.
        /// </summary>
        public const string BaudRate = "BaudRate";

        public const string DataLength = "DataLength";

        public const string Parity = "Parity";

        public const string StopBits = "StopBits";

        public const string TimeOut = "TimeOut";

        public const string Retry = "Retry";

        public const string Network = "Network";

        /// <summary>
        /// The value is all upper case, as are those of Notify, WindowId and File0, while most
        /// others are mixed case; keep the case exactly as written, since nothing in this class
        /// decides whether lookups ignore case.
        /// </summary>
        public const string Settings = "SETTINGS";

        public const string Notify = "NOTIFY";

        /// <summary>
        /// 'COM Port', the next value, is a prefix of this one, so a match by prefix or StartsWith
        /// on 'COM Port' would also hit 'COM Port V52'; only exact comparison keeps them apart.
        /// </summary>
        public const string COMPortV52 = "COM Port V52";

        public const string COMPort = "COM Port";

        public const string PassThrough = "PassThrough";//INI settings, applicable to FC4A only

        /// <summary>
        /// INI Settings
        /// </summary>
        public const string TimeDelayBetweenPackets = "TimeDelayBetweenPackets";//INI settings, applicable to only online Passthrough and Passthru through relay

        /// <summary>
        /// Its text 'PacketDelay' is identical to PacketDelay's, so both members reach one entry
        /// whenever they are used in the same section; changing either value splits them.
        /// </summary>
        public const string TimeDelayBetweenPackets_Normal = "PacketDelay";//INI settings for normal communication
        /// <summary>
        /// The text 'PacketSize' is also PacketSize's value, so the pair behaves like the delay
        /// pair above.
        /// </summary>
        public const string PacketSize_Normal = "PacketSize";//INI settings for normal communication

        public const string TimeDelayBetweenCommunication = "TimeDelayBetweenCommunication";//INI settings, Common for all application online communication including passthrough and passthrough via relay.

        public const string MaintenanceCommunicationOverModbusTCP = "MaintenanceCommunicationOverModbusTCP";//INI settings, applicable to online passthrough and passthrough via relay only.

        public const string BluetoothCommunication = "BluetoothCommunication";//INI settings,applicable to both online and Offline, refer file user document How to use Bluetooth Cartridge_v*.*.doc

        /// <summary>
        /// IP Address Settings ini
        /// </summary>
        public const string IPAddressSettings = "IP Address Settings ";//INI settings, applicable for Communication between PC & PLC & HMI

        /// <summary>
        /// 'IP Address' is a prefix of the IPAddressSettings value, and that value also ends in a
        /// space that is part of its text; trimming it or matching by prefix gives a different
        /// result from an exact match.
        /// </summary>
        public const string IPAddress = "IP Address";

        /// <summary>
        /// Three members carry port-number text in different spellings: this one 'Port Number',
        /// PortNo 'PortNo' and SetPortNo 'Set Port No'; they are separate entries and cannot stand
        /// in for one another.
        /// </summary>
        public const string PortNumber = "Port Number";

        public const string MACAddress = "MAC Address";

        public const string Comment = "Comment";//Applicable to WLR

        public const string OtherSettings = "Other Settings";


        /// <summary>
        /// Used to save the entry number in IP address settings grid.which is used by download system when Always use the same IP is used 
        /// </summary>
        public const string EntryNumber = "Entry Number";

        public const string AlwaysUseTheSameIP = "Always use the same IP";

        public const string CurrentRow = "Current Row";


        /// <summary>
        /// The four Set values put a space between every word, as in 'Set Subnet Mask', while the
        /// Change values below join the later words, as in 'Change SubnetMask', so swapping the
        /// verb in one text does not produce the other.
        /// </summary>
        public const string SetIPAddress = "Set IP Address";

        public const string SetSubnetMask = "Set Subnet Mask";

        public const string SetDefaultGateway = "Set Default Gateway";

        public const string SetPortNo = "Set Port No";

        /// <summary>
        /// Here the verb is followed by one joined word, 'IPAddress', whereas SetIPAddress spells
        /// the same part 'IP Address' with a space.
        /// </summary>
        public const string ChangeIPAddress = "Change IPAddress";

        public const string ChangeSubnetMask = "Change SubnetMask";

        public const string ChangeDefaultGateway = "Change DefaultGateway";

        public const string ChangePortNo = "Change PortNo";




        /// <summary>
        /// Its value 'PLC Ethernet' is identical to PLCEthernet's, so either member reaches the
        /// same entry, and editing one without the other would split them.
        /// </summary>
        public const string Ethernet = "PLC Ethernet";

        public const string EtherType = "EtherType";//Whether to use TCP or UDP
        public const string Packetization = "Packetization";//It is FT1A specific. Whether to disable or enable the Packetization feature on PLC
        public const string PacketSize = "PacketSize";//It is FT1A specific. PacketSize to be used for Packetization feature
        /// <summary>
        /// The value keeps an underscore that the member name drops: 'PacketSize_PassThru'.
        /// </summary>
        public const string PacketSizePassThru = "PacketSize_PassThru";
        public const string PacketDelay = "PacketDelay";//It is FT1A specific. PacketDelayTime to be used for Packetization feature
        /// <summary>
        /// The value spells 'PassThru' with a capital T while the member ends in 'Passthru'; the
        /// value is what gets matched.
        /// </summary>
        public const string PacketDelayPassthru = "PacketDelay_PassThru";


        /// <summary>
        /// Uses the 'PLC ' prefix like Serial and Ethernet, while the HMI counterparts use 'HMI ',
        /// as in HMIUSB's 'HMI USB'.
        /// </summary>
        public const string USB = "PLC USB";
        public const string IsUsbCdcUsed = "IsUsbCdcUsed";//Check if a PLC with a legacy type USB cartridge  or CDC type USB cartridge  is used. Useful when user does passthru.

        /// <summary>
        /// Same text as Ethernet above.
        /// </summary>
        public const string PLCEthernet = "PLC Ethernet";
        public const string HMIEthernet = "HMI Ethernet";
        public const string NetworkAdapter = "Network Adapter";
        public const string HMIUSB = "HMI USB";

        public const string Simulation = "Simulation";

        public const string PortNo = "PortNo";//Used in WindLDR, HostComm, and OSD

        public const string Communication = "Communication";

        public const string WatchDogTimer = "WatchDogTimer";

        public const string CommunicationPriority = "CommunicationPriority";

        public const string OnlineEdit = "OnlineEdit";

        public const string Enable = "Enable";//Used in WindLDR, HostComm, and OSD

        public const string Caution001 = "Caution001";//used to show caution001 dialog

        public const string OnlineEditCaution = "OnlineEditCaution";//Migrated from registry

        /// <summary>
        /// 'Enabled' differs from Enable's 'Enable' by one letter, so they are two distinct
        /// entries.
        /// </summary>
        public const string Enabled = "Enabled";//OnlineEditCaution

        public const string WCF = "WCF";

        public const string WindowId = "WINDOWID";

        public const string Mode = "Mode";
        public const string DebugMode = "DebugMode";

        /// <summary>
        /// Member and value differ: the stored text is 'IntermediateCode', with neither 'Save' nor
        /// 'Script' in it. SaveCommunicationLog likewise stores plain 'CommunicationLog'.
        /// </summary>
        public const string SaveScriptIntermediate = "IntermediateCode";

        public const string SaveCommunicationLog = "CommunicationLog";

        public const string RungLineJumpSettings = "RungLineJumpSettings";

        public const string JumpMode = "JumpMode";//Rung jump mode or line jump mode
        /// <summary>
        /// 'File' and File0's 'FILE0' differ in case as well as by the digit, so appending a number
        /// to 'File' does not reproduce File0's text.
        /// </summary>
        public const string File = "File";

        public const string File0 = "FILE0";

        public const string QATLayout = "QATLayout";//QAT button state TRUE=ON FALSE=OFF

        public const string StatusBarState = "StatusBarState";//StatusBar Show and Hide state

        public const string RibbonState = "RibbonState";

        public const string DefaultPLC = "Default PLC";

        /// <summary>
        /// 'RecentlyUsedInstruction', the next value, is this text without the final s, and
        /// RecentlyUsedInstructions_PLC extends this text, so prefix matching would mix all three.
        /// </summary>
        public const string RecentlyUsedInstructions = "RecentlyUsedInstructions";

        public const string RecentlyUsedInstruction = "RecentlyUsedInstruction";
        public const string RecentlyUsedInstructions_PLC = "RecentlyUsedInstructions_PLC";

        /// <summary>
        /// Each section used to save the controls state
        /// </summary>
        public const string PLCSelectionMain = "btnStbrPLCSelection";

        /// <summary>
        /// These status-bar values are control-style names rather than the member names, for
        /// example ApplicationMode holds 'lblStbrMode'; search for the value, not the member, when
        /// tracing stored text.
        /// </summary>
        public const string CommunicationSettings = "btnStbrCommunicationSettings";

        public const string NetworkSettings = "btnStbrNetworkSettings";

        public const string ApplicationMode = "lblStbrMode";

        public const string MonitorNotation = "btnStbrMonitorNotation";
        
        public const string RunStopStatus = "btnStbrRunStopStatus";

        public const string TimerCounterChangeStatus = "btnStbrTimerCounterChangeStatus";

        public const string PLCGeneralError = "btnStbrPLCGeneralAndError";

        /// <summary>
        /// From here to CursorColumnPosition, like ApplicationMode, the values begin with 'lblStbr'
        /// rather than 'btnStbr'.
        /// </summary>
        public const string PowerLED = "lblStbrPowerLED";

        public const string PLCRunLED = "lblStbrRunLED";

        public const string PLCErrLED = "lblStbrErrLED";

        public const string PLCStatLED = "lblStbrStatLED";

        public const string CursorRungPosition = "lblStbrRungPosition";

        public const string CursorLinePosition = "lblStbrLinePosition";

        public const string CursorColumnPosition = "lblStbrColumnPosition";

        /// <summary>
        /// Member Zoom holds 'btnStbrStatusbarZoom', while ZoomButton further down holds plain
        /// 'Zoom'; names and values cross over, so choose by value.
        /// </summary>
        public const string Zoom = "btnStbrStatusbarZoom";

        public const string ZoomSlider = "btnStbrZoomSlider";

        public const string ForceIO = "btnStbForceIO";

        /// <summary>
        /// This value and the next start with 'btnMenu' instead of the status-bar prefixes used
        /// above.
        /// </summary>
        public const string SnapToGrid = "btnMenuSnapToGrid";

        public const string GridSettings = "btnMenuGridSettings";

        public const string RecentlyUsedFunctionBlocks = "RecentlyUsedFunctionBlocks";

        public const string Display = "Display";

        public const string ProjectExplorer = "ProjectExplorer";

        public const string ToolboxWindow = "ToolboxWindow";

        public const string InfoWindow = "InfoWindow";

        public const string TagCommentEditorWindow = "TagCommentEditorWindow";

        /// <summary>
        /// The multi-word display options from here to ContinuousRung separate words with spaces,
        /// as in 'Ladder Diagram', whereas the color entries after them run words together.
        /// </summary>
        public const string LadderDiagram = "Ladder Diagram";

        public const string RungComment = "Rung Comment";

        public const string Mnemonics = "Mnemonics";

        public const string MachineCode = "Machine Code";

        public const string CommentLines = "Comment Lines";

        public const string LadderSeparatorLines = "Ladder Separator Lines";

        /// <summary>
        /// 'Line Width' and CommentWidth's 'Comment Width' are separate entries from the bare
        /// 'Width' used among the font settings.
        /// </summary>
        public const string LineWidth = "Line Width";

        public const string RungSeparatorLines = "Rung Separator Lines";

        public const string CommentWidth = "Comment Width";

        public const string ShowTagName = "Show Tag Name";

        public const string ShowAllocationNumber = "Show Allocation Number";

        public const string RPRFixed = "RPR Fixed";

        public const string RPRColumn = "RPR Column";

        public const string ContinuousRung = "Continuous Rung";

        /// <summary>
        /// Every color value joins its words without spaces and ends in 'Color', so none of them
        /// collides with the spaced display option texts above.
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
        /// All four dialog geometry values begin with 'Rung Comment Dialog ', and RungComment's
        /// 'Rung Comment' is a prefix of each, so only exact matching tells them apart.
        /// </summary>
        public const string RungCommentDialogWidth = "Rung Comment Dialog Width";

        public const string RungCommentDialogHeight = "Rung Comment Dialog Height";

        public const string RungCommentDialogXPosition = "Rung Comment Dialog X Position";

        public const string RungCommentDialogYPosition = "Rung Comment Dialog Y Position";

        /// <summary>
        /// Each dock-state value is a window short name plus 'DockState', for example
        /// 'TCEWindowDockState'. CRWindowDockState and CRWindow below share the 'CRWindow' prefix.
        /// </summary>
        public const string ToolboxDockState = "ToolboxDockState";

        public const string ProjectWindowDockState = "ProjectWindowDockState";

        public const string TCEWindowDockState = "TCEWindowDockState";

        public const string CRWindowDockState = "CRWindowDockState";

        public const string CRWindow = "CRWindow";

        public const string Decimal = "Decimal";

        public const string ModbusHex = "ModbusHex";

        public const string EmailEditorDialogState = "EmailEditorDialogState";

        public const string EmailAddressBookDialogState = "EmailAddressBookDialogState";

        public const string DuplicateEmailDialogState = "DuplicateEmailDialogState";

        public const string DataRegisterAllocationDialogState = "DataRegisterAllocationDialogState";

        public const string FactoryReset = "FactoryReset";

        public const string DataFileManagerFileUpload = "DataFileManagerFileUpload";

        /// <summary>
        /// 'UploadDir' and UploadFolder's 'UploadFolder' are different texts and reach different
        /// entries.
        /// </summary>
        public const string UploadDir = "UploadDir";

        public const string ScriptFunctionList = "ScriptFunctionList";

        public const string WindLDROptions = "WindLDROptions";

        public const string AutomaticSaveDuration = "AutomaticSaveDuration";

        public const string ThemeColor = "ThemeColor";

        public const string ScreenTipStyle = "ScreeTipStyle";

        public const string BackupFileLocation = "BackupFileLocation";

        public const string DefaultSaveLocation = "DefaultSaveLocation";

        /// <summary>
        /// The value is just 'Language', without the 'Selected' of the member name.
        /// </summary>
        public const string SelectedLanguage = "Language";

        public const string AutomaticSave = "AutomaticSave";

        public const string TagColumnVisibility = "HideTagColumnInTCE";//Apply for WindLDR, HostComm and OSD[This is migrated from registry]

        public const string IMEDisable = "IMEDisable";

        public const string ValidateHostName = "ValidateHostName";

        public const string ValidateEmailAddress = "ValidateEmailAddress";

        /// <summary>
        /// The value is 'AutoCommentImportForSDRSIR', with 'For' and no underscore, while the three
        /// values below keep the underscore of their member names, so these texts cannot be built
        /// from one shared stem.
        /// </summary>
        public const string AutoCommentImport_SDRSIR = "AutoCommentImportForSDRSIR";

        public const string AutoCommentImport_NewProject = "AutoCommentImport_NewProject";

        public const string AutoCommentImport_OpenUploadProject = "AutoCommentImport_OpenUploadProject";

        public const string AutoCommentImport_PLCTypeChange = "AutoCommentImport_PLCTypeChange";

        /// <summary>
        /// The value 'PLC Preferences' adds a 'PLC ' prefix that the member name lacks.
        /// </summary>
        public const string Preferences = "PLC Preferences";

        public const string Font = "Font";

        public const string FaceName = "FaceName";

        /// <summary>
        /// The value is 'Italic', not 'FontType', so the italic setting is read and written under
        /// that text.
        /// </summary>
        public const string FontType = "Italic";

        public const string Bold = "Bold";

        /// <summary>
        /// The value is 'UnderLine' with a capital L, not the member's 'Underline'.
        /// </summary>
        public const string Underline = "UnderLine";

        public const string Coil = "Coil";

        /// <summary>
        /// 'Height' and 'Width' are bare words with no prefix, so the same text would match any
        /// other 'Height' or 'Width' written in the same section.
        /// </summary>
        public const string Height = "Height";

        public const string Width = "Width";

        //Used for all Windows Data Format
        public const string DateFormat = "DateFormat";

        public const string TimeFormat = "TimeFormat";



        /// <summary>
        /// 'BatchMonitor' is a prefix of the Type and Num values that follow, and the 'Monitor'
        /// value further down is a suffix of it.
        /// </summary>
        public const string BatchMonitor = "BatchMonitor";

        public const string BatchMonitorType = "BatchMonitorType";

        public const string BatchMonitorNum = "BatchMonitorNum";

        public const string Monitor = "Monitor";

        public const string BatchComment = "BatchComment";



        /// <summary>
        /// The value starts with 'PLC ' while ProgramUploadDialog's 'Program Upload Dialog' does
        /// not, so the download and upload texts are not mirror images of each other.
        /// </summary>
        public const string ProgramDownloadDialog = "PLC Program Download Dialog";

        public const string DownloadToPlc = "Download To Plc";

        public const string AutoStart = "Auto Start";

        public const string KeepOutput = "Keep Output";

        public const string DownloadComment = "Download Comment";

        public const string OperandClear = "Operand Clear";

        public const string OperandWrite = "Operand Write";

        public const string SuspendForce = "Suspend Force";

        public const string DownloadSystemProgram = "Download System Program";

        /// <summary>
        /// The seven selected-system values up to Fc6aBookSelectedSystem all end in ' Selected
        /// System Program' and differ only in the model text before it. Two of them contain '-',
        /// and one also contains '/'.
        /// </summary>
        public const string Fc5aBrickSelectedSystem = "FC5A Brick Selected System Program";

        public const string Fc5aBookSelectedSystem = "FC5A Book Selected System Program";

        public const string Fc5aBookEthernetSelectedSystem = "FC5A Book Ethernet Selected System Program";

        public const string Ft1a12SelectedSystem = "FT1A-12 Selected System Program";

        public const string Ft1aOtherSelectedSystem = "FT1A-24/40/48 Selected System Program";

        public const string Fc6aBrickSelectedSystem = "FC6A Brick Selected System Program";

        public const string Fc6aBookSelectedSystem = "FC6A Book Selected System Program";

        public const string SystemDownloadBaudrate = "System Download Baudrate";

        public const string SelectedVersion = "Selected Version";

        public const string TargetModule = "Target Module";

        public const string TemperatureModule = "Temperature Module";

        /// <summary>
        /// Each comment download value is 'Comment Download ' followed by one joined word.
        /// CommentDownloadTextObject's value stops at 'Text', and
        /// CommentDownloadE_mailAddressBook's drops the underscore.
        /// </summary>
        public const string CommentDownloadTagsComments = "Comment Download TagsComments";

        public const string CommentDownloadRungComments = "Comment Download RungComments";

        public const string CommentDownloadRungCommentFormats = "Comment Download RungCommentFormats";

        public const string CommentDownloadCustomMonitors = "Comment Download CustomMonitors";

        public const string CommentDownloadFileName = "Comment Download FileName";

        public const string CommentDownloadBookmarks = "Comment Download Bookmarks";

        public const string CommentDownloadRemoteHostList = "Comment Download RemoteHostList";

        public const string CommentDownloadTextObject = "Comment Download Text";

        public const string CommentDownloadE_mailAddressBook = "Comment Download EmailAddressBook";



        public const string ProgramUploadDialog = "Program Upload Dialog";

        public const string ProgramUploadSettings = "Program Upload Settings";

        public const string ProgramTransferMode = "Program Transfer Mode";

        public const string OperandReadAfterUpload = "Operand Read After Upload";

        public const string FC5ABookEthernet = "FC5ABookEthernet";

        public const string FC5ABrick = "FC5ABrick";

        public const string FC5ABook = "FC5ABook";

        /// <summary>
        /// WEB Page
        /// </summary>
        public const string DownloadUserWebPage = "DownloadWeb";

        /// <summary>
        /// 'UploadWeb' and DownloadUserWebPage's 'DownloadWeb' are short forms that differ from
        /// their member names.
        /// </summary>
        public const string UploadUserWebPage = "UploadWeb";

        public const string SynchronizePlcClock = "Synchronize PLC Clock";

        /// <summary>
        /// Unlike the other comment download values, this one has an underscore right after
        /// 'Download' instead of a space, so it does not start with 'Comment Download '.
        /// </summary>
        public const string CommentDownloadExcludeSDR_SIR = "Comment Download_Exclude_SDR_SIR";

        /// <summary>
        /// This entry is separate from DownloadSystemSoftwareAndOSForcibly further down, whose
        /// value is a spaced phrase.
        /// </summary>
        public const string DownloadSystemSoftwareForcibly = "DownloadSystemSoftwareForcibly";




        /// <summary>
        /// The text 'Zoom' here matches the member name of the status-bar Zoom constant, not its
        /// value.
        /// </summary>
        public const string ZoomButton = "Zoom";

        public const string ZoomScale = "ZoomScale";

        public const string ErrorLog = "ErrorLog";

        public const string LogFileName = "LogFileName";

        public const string MaxLogFileSize = "MaxLogFileSize";

        /// <summary>
        /// Print Settings Constants
        /// </summary>
        public const string PrintSettings = "PrintSettings";

        /// <summary>
        /// Print Option-Ladder List
        /// </summary>
        public const string LadderListMarginLeft = "LadderListMarginLeft";

        /// <summary>
        /// The four margin values are 'LadderListMargin' followed by Left, Right, Top or Bottom.
        /// </summary>
        public const string LadderListMarginRight = "LadderListMarginRight";

        public const string LadderListMarginTop = "LadderListMarginTop";

        public const string LadderListMarginBottom = "LadderListMarginBottom";

        public const string PrintRungNumbers = "PrintRungNumbers";

        /// <summary>
        /// Print Option- Sheet
        /// </summary>
        public const string FitToRungWidth = "FitToRungWidth";

        public const string AdjustTo = "AdjustTo";

        public const string PrintZoomFactor = "PrintZoomFactor";

        public const string ScalingOptionSelected = "ScalingOptionSelected";

        /// <summary>
        /// FBD print Constants
        /// </summary>
        public const string FBDPrintSettings = "FBDPrintSettings";

        public const string DeleteBlankPages = "DeleteBlankPages";


        /// <summary>
        /// Footer values are 'FooterColumn1_' followed by 1, 2 or 3.
        /// </summary>
        public const string FooterColumn1_1 = "FooterColumn1_1";

        public const string FooterColumn1_2 = "FooterColumn1_2";

        public const string FooterColumn1_3 = "FooterColumn1_3";

        #region PID Monitor

        /// <summary>
        /// PV, SP, MV, high alarm and low alarm each get a Chart value and a Color value, built as
        /// 'PIDMonitor' + trace + 'Chart' or 'Color'; for example, the SP pair is
        /// 'PIDMonitorSPChart' and 'PIDMonitorSPColor'.
        /// </summary>
        public const string PIDMonitorPVChart = "PIDMonitorPVChart";

        public const string PIDMonitorPVColor = "PIDMonitorPVColor";

        public const string PIDMonitorSPChart = "PIDMonitorSPChart";

        public const string PIDMonitorSPColor = "PIDMonitorSPColor";

        public const string PIDMonitorMVChart = "PIDMonitorMVChart";

        public const string PIDMonitorMVColor = "PIDMonitorMVColor";

        public const string PIDMonitorHighAlarmChart = "PIDMonitorHighAlarmChart";

        public const string PIDMonitorHighAlarmColor = "PIDMonitorHighAlarmColor";

        public const string PIDMonitorLowAlarmChart = "PIDMonitorLowAlarmChart";

        public const string PIDMonitorLowAlarmColor = "PIDMonitorLowAlarmColor";

        public const string PIDMonitorAutoScalling = "PIDMonitorAutoScalling";

        public const string PIDMonitorMaximumValue = "PIDMonitorMaximumValue";

        public const string PIDMonitorMinimumValue = "PIDMonitorMinimumValue";

        /// <summary>
        /// From here on, the visibility values are 'PIDMonitor' + item + 'Visible'.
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
        /// 'PIDMonitorPVisible' differs from PIDMonitorPVVisible's 'PIDMonitorPVVisible' by one V.
        /// They are separate entries, so one letter dropped or added addresses the other flag.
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
        /// The value uses '%' where the member name says 'Percentage': 'PIDMonitorMV%Visible'.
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

        public const string PIDMonitorNumberOfPlot = "PIDMonitorNumberOfPlot";

        public const string PIDMonitorInterval = "PIDMonitorInterval";

        /// <summary>
        /// Alarms 3 to 6 each have four flags, Type, Value, Hysteresis and DelayTime, sixteen
        /// constants in all, spelled 'PIDMonitorAlarm' + number + item + 'Visible'. Alarm 5
        /// hysteresis, for instance, gives 'PIDMonitorAlarm5HysteresisVisible'.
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
        /// A fifth flag for each of alarms 3 to 6 follows the same pattern with 'Output' as the
        /// item.
        /// </summary>
        public const string PIDMonitorAlarm3OutputVisible = "PIDMonitorAlarm3OutputVisible";

        public const string PIDMonitorAlarm4OutputVisible = "PIDMonitorAlarm4OutputVisible";

        public const string PIDMonitorAlarm5OutputVisible = "PIDMonitorAlarm5OutputVisible";

        public const string PIDMonitorAlarm6OutputVisible = "PIDMonitorAlarm6OutputVisible";
        #endregion


        public const string SystemVersionSelection = "System Version Selection";

        /// <summary>
        /// Nine modules each have a name value and a version value, the second being the first plus
        /// ' Version', as in 'CPU Module' and 'CPU Module Version'. The digital and analog I/O
        /// texts contain '/'.
        /// </summary>
        public const string CPUModule = "CPU Module";

        public const string CPUModuleVersion = "CPU Module Version";

        public const string DigitalIOModule = "Digital I/O Module";

        public const string DigitalIOModuleVersion = "Digital I/O Module Version";

        public const string AnalogIOModule = "Analog I/O Module";

        public const string AnalogIOModuleVersion = "Analog I/O Module Version";

        public const string PIDModule = "PID Module";

        public const string PIDModuleVersion = "PID Module Version";

        public const string HMIModule = "HMI Module";

        public const string HMIModuleVersion = "HMI Module Version";

        public const string CommunicationModule = "Communication Module";

        public const string CommunicationModuleVersion = "Communication Module Version";

        public const string ExpansionInterfaceModuleMaster = "Expansion Interface Module Master";

        public const string ExpansionInterfaceModuleMasterVersion = "Expansion Interface Module Master Version";

        public const string ExpansionInterfaceModuleSlave = "Expansion Interface Module Slave";

        public const string ExpansionInterfaceModuleSlaveVersion = "Expansion Interface Module Slave Version";

        public const string BluetoothCartridge = "Bluetooth Cartridge";

        public const string BluetoothCartridgeVersion = "Bluetooth Cartridge Version";

        public const string HMIPath = "HMI Path";

        public const string UploadFolder = "UploadFolder";

        /// <summary>
        /// 'VERSION_NUMBER' and VERSION's 'Version' are unrelated texts, not case variants of one
        /// name.
        /// </summary>
        public const string VERSION_NUMBER = "VERSION_NUMBER";

        public const string VERSION = "Version";

        public const string PLC_ZLD = "PLC ZLD";

        public const string HMI_ZNV = "HMI ZNV";

        public const string HMI_ZNX = "HMI ZNX";




        /// <summary>
        /// The value is lower case 'doubleclick', unlike the upper-case member name.
        /// </summary>
        public const string DOUBLECLICK = "doubleclick";

        public const string CommunicationOptions = "CommunicationOptions";

        public const string MachineType = "MachineType";

        public const string Common = "Common";//From v5.5.1.0, this entry is used to save common options
        /// <summary>
        /// Both command-line log values begin with 'CommandLineLog ' and end in a spaced word,
        /// 'Enable' or 'SavedFolderPath'.
        /// </summary>
        public const string CommandLineLog = "CommandLineLog Enable";

        public const string CommandLineLogFolder = "CommandLineLog SavedFolderPath";

        /// <summary>
        /// The value is 'HMI Download', which differs from the member name. The options after it
        /// are full phrases with spaces.
        /// </summary>
        public const string DownloadOptions = "HMI Download";

        public const string DownloadRuntimeSystem = "Download Runtime System";

        public const string DownloadSystemSoftwareAndOSForcibly = "Download System Software and OS forcibly";

        public const string DownloadFonts = "Download Fonts";

        /// <summary>
        /// The value contains '&amp;' and reads differently from the member name, so it must be
        /// matched character for character.
        /// </summary>
        public const string ClearKeepDevices = "Initialize LK & LKR Address Data";

        public const string ClearAlarmLogData = "Clear Alarm Log Data";

        public const string ClearDataLogData = "Clear Data Log Data";

        public const string ClearOperationLogData = "Clear Operation Log Data";

        /// <summary>
        /// The value is a whole sentence, while the member name is used as it stands.
        /// </summary>
        public const string ExecutreLadder = "Execute the ladder programs automatically";
    }
}
