/*
 * Declares the state of the main form's partial class: a private window message number with a flag
 * and a PostMessage import, boolean flags, the controls for the two tree views, the log box, the
 * tab pages and the status grid, context menus and toolbar buttons in PD and PLC sets, and dialog
 * and progress fields that start null. The declarations only set starting values. Instance fields
 * default to false, zero or null, and are changed elsewhere in the partial class. The two static
 * fields are shared by every instance of this form.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;


using DataFileManager.GUI;
using DevComponents.AdvTree;
using DevComponents.DotNetBar;


namespace DataFileManager
{
	public partial class DataFileManager : Form
	{
        /// <summary>
        /// WM_USER (0x400) is the start of the Win32 range that a window class may use for its own
        /// messages, so WM_SHOW_CONNECTDLG works out to 0x401 and cannot clash with system message
        /// numbers.
        /// </summary>
        const int WM_USER = 0x400;
        const int WM_SHOW_CONNECTDLG = (WM_USER + 1);
        /// <summary>
        /// Starts false, so no connection dialog is pending when the form is created.
        /// </summary>
        private bool m_bShowConnectDlg = false;

        /// <summary>
        /// PostMessage puts the message in the target window's queue and returns without waiting
        /// for it to be handled. SetLastError = true lets Marshal.GetLastWin32Error report why a
        /// false return happened.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        static extern bool PostMessage(IntPtr hWnd, UInt32 Msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// These flags have no initializer, so they start false until code in the partial class
        /// sets them.
        /// </summary>
        bool hasUserInfo;
        bool hasUserNameInfo;
        bool hasPasswordInfo;

        int LKRcap;

        /// <summary>
        /// The control fields below start null, so any code that runs before they are assigned and
        /// touches one gets a NullReferenceException.
        /// </summary>
        private PanelEx panelEx1;

        private ComboBoxItem comboBoxItem1;
        private NodeConnector nodeConnector1;

        private SplitContainer splitContainer1;
        private SplitContainer splitContainer2;
        private AdvTree advDirTreeView;
        private ElementStyle elementStyle1;
        private RichTextBox logTextBox;
        private NodeConnector nodeConnector2;
        private LabelItem labelItem1;
        private ComboBox cmbAddressBox;
        private Label label1;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem deleteToolStripMenuItem;
        private ToolStripMenuItem uploadToolStripMenuItem;
        /// <summary>
        /// The name is fully qualified because both System.Windows.Forms and
        /// DevComponents.DotNetBar are imported and both define TabControl, so the short name would
        /// not compile.
        /// </summary>
        private DevComponents.DotNetBar.TabControl tabControlInfo;
        private TabControlPanel tabControlPanel2;
        private TabItem tabPLCStatus;
        private TabControlPanel tabControlPanel1;
        private AdvTree advFilesTreeView;

        /// <summary>
        /// Qualified for the same reason: System.Windows.Forms and DevComponents.AdvTree both
        /// define ColumnHeader.
        /// </summary>
        private DevComponents.AdvTree.ColumnHeader colName;
        private DevComponents.AdvTree.ColumnHeader colModifiedDate;
        private DevComponents.AdvTree.ColumnHeader colSize;
        private DevComponents.AdvTree.ColumnHeader colType;

        private ElementStyle elementStyle2;

        private TabItem tabStorageFiles;
        private ItemPanel itemPanel1;
        private ContextMenuStrip contextMenuStripPLCNode;
        private ToolStripMenuItem toolStripMenuItemPLCNodeUpdate;
        private ToolStripMenuItem toolStripMenuItemPLCNodeDLUserProgram;
        private ToolStripMenuItem toolStripMenuItemPLCNodeULUserProgram;
        private ContextMenuStrip contextMenuStripPDNode;
        private ToolStripMenuItem toolStripMenuItemPDNodeUpdate;

        /// <summary>
        /// Separate menu strips and items are kept for the node kinds in their names. Several items
        /// have a ForUSB twin, so a change to one item may also be needed in its twin.
        /// </summary>
        private ContextMenuStrip contextMenuStripStrageNode;
        private ContextMenuStrip contextMenuStripUSBNode;
        private ToolStripMenuItem toolStripMenuItemStrageNodeUpdate;
        private ToolStripMenuItem toolStripMenuItemStrageNodeUpdateForUSB;
        private ToolStripMenuItem toolStripMenuItemStrageNodeMakeFolder;
        private ToolStripMenuItem toolStripMenuItemStrageNodeMakeFolderForUSB;
        private ToolStripMenuItem toolStripMenuItemStrageNodeFormat;
        private ToolStripMenuItem toolStripMenuItemStrageNodeFolderUL;
        private ToolStripMenuItem toolStripMenuItemStrageNodeFolderULForUSB;
        private ToolStripMenuItem toolStripMenuItemStrageNodeFolderDL;
        private ToolStripMenuItem toolStripMenuItemStrageNodeFolderDLForUSB;
        private ContextMenuStrip contextMenuStripFolderNode;
        private ToolStripMenuItem toolStripMenuItemFolderNodeUpdate;
        private ToolStripMenuItem toolStripMenuItemFolderNodeMakeFolder;
        private ToolStripMenuItem toolStripMenuItemFolderNodeDelete;
        private ToolStripMenuItem toolStripMenuItemFolderNodeFolderUL;
        private ToolStripMenuItem toolStripMenuItemFolderNodeFolderDL;
        private ToolStripMenuItem updateToolStripMenuItem;
        private ToolStripMenuItem makeFolderToolStripMenuItem;
        private ToolStripMenuItem renameToolStripMenuItem;
        /// <summary>
        /// Static, so a single value is held for the whole process and is shared by every open
        /// instance of this form, not kept per window.
        /// </summary>
        private static object dragItem;
        private const string DRAGDROP_PREFIX = "DataFileManager_DragDrop";
        /// <summary>
        /// Also static, so one watcher is shared by all instances. Replacing it from one form
        /// affects the others.
        /// </summary>
        private static FileSystemWatcher tempDirectoryWatcher;
        private DevComponents.DotNetBar.Controls.DataGridViewX dataGridViewXPLCStatus;
        private ToolStripMenuItem toolStripMenuItemFolderNodeRename;
        private ToolStripMenuItem toolStripMenuItemStrageNodeFileDL;
        private DataGridViewTextBoxColumn colContents;
        private DataGridViewTextBoxColumn colStatus;
        private ToolStripMenuItem toolStripMenuItemStrageNodeFileDLForUSB;
        private ToolStripMenuItem toolStripMenuItemFolderNodeFileDL;
        private ButtonX btnPDOption;
        private ButtonItem btnPDHelp;
        private ButtonX btnPLCOption;
        private ButtonItem btnPLCHelp;
        private ButtonItem btnPDRevisionHistory;
        private ButtonItem btnPLCRevisonHistory;
        private ButtonItem btnPDAbout;
        private ButtonItem btnPLCAbout;
        private Panel pnlPDButtons;
        private ButtonX btnPDFormat;
        private ButtonX btnPDConnection;
        private ButtonX btnPDClear;
        private ButtonItem btnPDClearAll;
        private ButtonItem btnPDClearAlarm;
        private ButtonItem btnPDClearData;
        private ButtonItem btnPDClearOperation;
        private ButtonItem btnPDClearExternal;
        private ButtonX btnPDReadDeviceData;
        private ButtonX btnPDWriteDeviceData;
        private ButtonX btnPDProjectDataDownload;
        private ButtonItem btnPDProjectdownload;
        private ButtonItem btnPDDownloadExternal;
        private ButtonItem btnPDDownloadExternalRunmode;
        private ButtonX btnPDProjectDataUpload;
        private ButtonItem btnPDProjectupload;
        private ButtonItem btnPDExternalupload;
        private ButtonX btnPDRefresh;
        private Panel pnlPLCButtons;
        private ButtonX btnPLCFormatSDCard;
        private ButtonX btnPLCStart;
        private ButtonX btnPLCStop;
        private ButtonX btnPLCConnection;
        private ButtonX btnPLCUserProgramDownload;
        private ButtonItem btnPLCProgramdownload;
        private ButtonItem btnPLCFirmwareDownload;
        private ButtonItem btnPLCFileDownload;
        private ButtonItem btnPLCFolderDownload;
        private ButtonX btnPLCRefresh;
        private ButtonX btnPLCUserProgramUpload;
        private ButtonItem btnPLCProgramupload;
        private ButtonItem btnPLCFileupload;
        private ButtonItem btnPDClearAllDevice;
        private ButtonItem btnPDUploadAllLog;
        private ButtonItem btnPDUploadAlarmLog;
        private ButtonItem btnPDUploadDataLog;
        private ButtonItem btnPDUploadOperationLog;
        private StyleManager styleManager1;
        /// <summary>
        /// A const is fixed at compile time. Changing it requires a rebuild, not a setting change.
        /// </summary>
        private const int fileUploadHistoryMaxLimit = 20;
        private bool IsAutoConnect;
        private bool IsAutoDownload;
        private ButtonX btnPDDFMOption;
        private ButtonX btnPLCDFMOption;
        private ButtonX btnPLCReadDeviceData;
        private ButtonX btnPLCWriteDeviceData;
        private ButtonX btnPLCClear;
        private ButtonItem btnPLCClearData;
        private ButtonItem btnPLCClearError;
        /// <summary>
        /// Because this const is public, assemblies that reference it copy its value, 2000, when
        /// they are built. They keep the old number until they are rebuilt too.
        /// </summary>
        public const long MaxStopTimeOut = 2000;
        /// <summary>
        /// With no access modifier these fields are private. They start null, so code that uses
        /// them must handle the case where no dialog has been created yet.
        /// </summary>
        UploadProjectDialog uploadProjectDlg = null;
        private DownloadProjectOptionDialog downloadProjectDlg = null;
        CFUploadDialog cfud = null;
        EnterPasswordDialog passwordDlg = null;
        /// <summary>
        /// Held as a const, so this title text is the same for every instance of the form.
        /// </summary>
        const string DATA_FILE_MANAGER_TITLE = "Data File Manager";
        private ToolStripMenuItem toolStripMenuItemPDNodeDLUserProgram;
        private ToolStripMenuItem toolStripMenuItemPDNodeULUserProgram;
        private ToolStripMenuItem toolStripMenuItemStrageNodeFormatForUSB;
        /// <summary>
        /// Both progress fields start null, like the dialog fields above.
        /// </summary>
        DataFileProgressBox progressBar = null;
        DataFileProgressList progressList = null;
        private ButtonX btnPDStart;
        private ButtonX btnPDStop;
        private ButtonItem btnPDControlDevice;
        private ButtonItem btnPDControlFunction;

        /// <summary>
        /// Starts false. Code that reads it before anything sets it treats the device as not in
        /// that mode.
        /// </summary>
        bool HMIBootMode = false;
    }
}
