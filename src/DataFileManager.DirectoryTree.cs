/*
 * Drives the left directory tree and the right file list for a connected machine, which is either
 * a panel or a PLC. The tree has one machine node at the top, tagged with a series ID or a PLC
 * type, and storage nodes (SD card/USB1, USB flash drive/USB2) beneath it, each tagged with a
 * FileFolderInfo. A storage node whose StorageType is Root is the "not inserted" placeholder built
 * by MakeNotInsertExternalMemNode. InitDirectoryTreeView builds an inserted medium's node from its
 * top-level listing. Clicking a node either reuses the listing cached in the node's
 * FileFolderInfo.FileList or asks the device again through LoadFileFolderList. LoadDirectories and
 * RefreshFileTreeViewList then rebuild the folder children and the file list, and every tree edit
 * is bracketed by AdvTreeViewBeginUpdate/AdvTreeViewEndUpdate.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Communications;
using DataFileManager.CommonClasses.DataClasses.ErrorLogHandler;
using DataFileManager.Globals.Enums;
using DataFileManager.Globals.Functions;
using DataFileManager.Globals.Objects;
using DataFileManager.Globals.ResourceManagement;
using DevComponents.AdvTree;

namespace DataFileManager {
    public partial class DataFileManager : Form {

        #region EventHandlers

        /// <summary>
        /// Works in two stages. The first stage uses the tree's SelectedNode: if it is a
        /// not-inserted storage node, the handler checks the medium again and clears the file list
        /// when it is still absent. The second stage dispatches on the clicked node's Tag (e.Node):
        /// the machine node resets the address, while a storage or folder node loads its folders.
        /// </summary>
        void advDirTreeView_NodeClick(object sender, TreeNodeMouseEventArgs e) {
            Node selectedNode = this.advDirTreeView.SelectedNode;
            if (selectedNode != null) {
                FileFolderInfo info = selectedNode.Tag as FileFolderInfo;
                bool IsSD = false;

                // Only placeholder nodes (StorageType Root) reach this check. Storage nodes are
                // recognised by their localized display text, so these labels must match the ones
                // set in MakeNotInsertExternalMemNode and InitDirectoryTreeView.
                if ((info != null) && (info.StorageType == PDStorageType.Root)) {

                    if ((selectedNode.Text == XMLResourceManager.Default.GetMLString("SD_CARD_0", "SD Card"))
                        || (selectedNode.Text == XMLResourceManager.Default.GetMLString("USB1_HG2J_0", "USB1"))) {

                        IsSD = true;

                    } else {
                        IsSD = false;
                    }

                    if (IsSD) {
                        // The SD/USB1 slot is checked with the PLC test on a PLC and with the
                        // panel test otherwise. Any other placeholder node is checked as USB.
                        if (GlobalObjects.MachineType != MachineType.PLC) {
                            if (!IsSDCardPD()) {
                                // The medium is still missing, so any listing left over from the
                                // previously shown folder is removed, and the address goes back to
                                // the root path (only while the address box is enabled).
                                this.advFilesTreeView.Nodes.Clear();
                                if (this.cmbAddressBox.Enabled) {
                                    this.UpdateAddressCombo(CommonConstants.RootPath);
                                }
                            }
                        } else {
                            if (!IsSDCardPLC()) {
                                this.advFilesTreeView.Nodes.Clear();
                                if (this.cmbAddressBox.Enabled) {
                                    this.UpdateAddressCombo(CommonConstants.RootPath);
                                }
                            }
                        }

                    } else {
                        if (!IsUSBCardPD()) {
                            this.advFilesTreeView.Nodes.Clear();
                            if (this.cmbAddressBox.Enabled) {
                                this.UpdateAddressCombo(CommonConstants.RootPath);
                            }
                        }
                    }
                }
            }

            // In the second stage, the machine node's Tag holds a boxed series ID on a panel or a
            // PLC type on a PLC. Every other node is expected to carry a FileFolderInfo.
            if (GlobalObjects.MachineType != MachineType.PLC) {
                // The "as PDSeriesID?" conversion is non-null only when the Tag boxes a
                // PDSeriesID, which is what MakePDNode stores. Clicking the machine node switches
                // to the tab at index 1 and returns without touching folders.
                if (e.Node.Tag as PDSeriesID? != null) {
                    this.tabControlInfo.SelectedTabIndex = 1;
                    if (this.cmbAddressBox.Enabled) {
                        this.UpdateAddressCombo(CommonConstants.RootPath);
                    }
                    return;
                } else {
                    FileFolderInfo info = e.Node.Tag as FileFolderInfo;
                    if ((info.StorageType != PDStorageType.Root)
                        && (CanReadWriteSDCard())
                        && (info.StorageType != PDStorageType.Root)) {
                        // An SDCard node loads only while the SD card check passes. Every other
                        // storage type is treated as USB and checked as such. When a check fails,
                        // nothing is loaded and the method simply ends.
                        if (info.StorageType == PDStorageType.SDCard) {
                            if (IsSDCardPD()) {
                                this.tabControlInfo.SelectedTabIndex = 0;
                                // This rebuilds the node's folder children from its cache or from
                                // the device, and then makes the address box show the node's path.
                                // The early return keeps the PLC branch from running.
                                RefreshTreeViewNodeAfterDirSelection(e.Node, EnumFileOperation.LoadDirectories);
                                RefreshAddressCombo(e.Node);
                                return;
                            }
                        } else {
                            if (IsUSBCardPD()) {
                                this.tabControlInfo.SelectedTabIndex = 0;
                                RefreshTreeViewNodeAfterDirSelection(e.Node, EnumFileOperation.LoadDirectories);
                                RefreshAddressCombo(e.Node);
                                return;
                            }
                        }
                    }
                }
            } else {
                // On a PLC, a click on the machine node resets the address without checking
                // whether the address box is enabled, unlike the panel branch above.
                if (e.Node.Tag as EnumPLCTypes? != null) {
                    this.tabControlInfo.SelectedTabIndex = 1;
                    this.UpdateAddressCombo(CommonConstants.RootPath);
                    return;
                } else {
                    FileFolderInfo info = e.Node.Tag as FileFolderInfo;
                    if ((info.StorageType != PDStorageType.Root)
                        && (CanReadWriteSDCard())
                        && (info.StorageType != PDStorageType.Root)) {
                        // Unlike the panel branch, no separate SD/USB presence check is made here;
                        // CanReadWriteSDCard is the only gate.
                        this.tabControlInfo.SelectedTabIndex = 0;
                        RefreshTreeViewNodeAfterDirSelection(e.Node, EnumFileOperation.LoadDirectories);
                        RefreshAddressCombo(e.Node);
                    }
                }
            }

        }

        /// <summary>
        /// Refreshes the PLC status, then points the address box back at the root path.
        /// </summary>
        void toolStripMenuItemPLCNodeUpdate_Click(object sender, EventArgs e) {
            this.tabControlInfo.SelectedTabIndex = 1;
            this.UpdatePLCStatus();
            this.UpdateAddressCombo(CommonConstants.RootPath);
        }
        /// <summary>
        /// Refreshes only the panel status (passing false). The address box is left as it is.
        /// </summary>
        void toolStripMenuItemPDNodeUpdate_Click(object sender, EventArgs e) {
            this.tabControlInfo.SelectedTabIndex = 1;
            this.UpdatePDStatus(false);
        }
        /// <summary>
        /// The storage and folder menu handlers behave the same. Each sets the address to
        /// FolderPath + Name and re-reads that folder from the device. For a storage node,
        /// FolderPath is "" and Name is RootPath, so the address becomes RootPath.
        /// </summary>
        void toolStripMenuItemStrageNodeUpdate_Click(object sender, EventArgs e) {
            this.tabControlInfo.SelectedTabIndex = 0;
            FileFolderInfo info = this.advDirTreeView.SelectedNode.Tag as FileFolderInfo;
            if (info != null) {
                UpdateAddressCombo(info.FolderPath + info.Name);
                RefreshNode(this.advDirTreeView.SelectedNode);
            }
        }
        void toolStripMenuItemFolderNodeUpdate_Click(object sender, EventArgs e) {
            this.tabControlInfo.SelectedTabIndex = 0;
            FileFolderInfo info = this.advDirTreeView.SelectedNode.Tag as FileFolderInfo;
            if (info != null) {
                UpdateAddressCombo(info.FolderPath + info.Name);
                RefreshNode(this.advDirTreeView.SelectedNode);
            }
        }

        #endregion EventHandlers

        #region Methods

        /// <summary>
        /// Always asks the device again through LoadFileFolderList and never uses the cached
        /// FileList. It does nothing when CanReadWriteSDCard is false or the node carries no
        /// FileFolderInfo.
        /// </summary>
        void RefreshNode(Node node) {
            if (this.CanReadWriteSDCard()) {
                FileFolderInfo NodeInfo = node.Tag as FileFolderInfo;
                if (NodeInfo != null) {
                    this.LoadFileFolderList(NodeInfo.FolderPath + NodeInfo.Name, node);
                }
            }
        }

        /// <summary>
        /// Load Root directory
        /// </summary>
        public void LoadRootDirectory() {
            // When CanReadWriteSDCard is false, nothing is loaded at all. Otherwise the stored
            // folder path is read from the ini before listing the root "/". On a PLC, the null
            // parent means there is no existing node to fill.
            if (this.CanReadWriteSDCard()) {
                LoadFolderPathFromIni();
                // A panel's root is its media: LoadFileList makes one storage node per medium.
                if (GlobalObjects.MachineType == MachineType.PD) {
                    this.LoadFileList(null, "/", "/");
                } else {
                    this.LoadFileFolderList("/", null);
                }
            }
        }

        /// <summary>
        /// The click handler recognises this Tag with an "EnumPLCTypes?" conversion. The node is
        /// not editable, so its label, which is the PLC name, cannot be renamed in the tree.
        /// </summary>
        Node MakePLCNode() {
            return new Node() {
                Text = GlobalFunctions.CurrentPLC,
                Image = global::DataFileManager.Properties.Resources.PLCType16,
                ImageExpanded = null,
                Tag = GlobalFunctions.PLCType,
                ContextMenu = this.contextMenuStripPLCNode,
                Editable = false
            };
        }
        /// <summary>
        /// Stores the series ID as the Tag, which the click handler detects with "as PDSeriesID?".
        /// The label comes from GetPDName for that same series ID.
        /// </summary>
        Node MakePDNode() {
            return new Node() {
                Text = GetPDName(this.PDSystemInfo.SeriesID),
                Image = global::DataFileManager.Properties.Resources.dockContainerProjectWindow_Image,
                ImageExpanded = null,
                Tag = this.PDSystemInfo.SeriesID,
                ContextMenu = this.contextMenuStripPDNode,
                Editable = false
            };
        }

        /// <summary>
        /// Make node which represent that external memory is not inserted.
        /// </summary>
        void MakeNotInsertExternalMemNode(MachineType type, out bool alreadyNotInsert, PDStorageType storagetype = PDStorageType.None) {
            // Marks one storage slot as not inserted. If a node with the slot's label already
            // exists, that node is reset in place: its children and cached listing are dropped and
            // its icon is swapped. Otherwise a new placeholder node is appended. alreadyNotInsert
            // is set to true only when the existing node was already a placeholder before this
            // call. A PD call that omits storagetype (None) is handled as the USB slot.
            alreadyNotInsert = false;
            try {
                this.AdvTreeViewBeginUpdate(this.advDirTreeView);
                Node RootNode;
                // The machine node is created on first use, so this method can run before any
                // listing has been loaded.
                if (this.advDirTreeView.Nodes.Count == 0) {
                    if (type != MachineType.PLC) {
                        RootNode = this.MakePDNode();
                    } else {
                        RootNode = this.MakePLCNode();
                    }
                    this.advDirTreeView.Nodes.Add(RootNode);
                } else {
                    RootNode = this.advDirTreeView.Nodes[0];
                }

                // On a panel, the SD slot is marked only when the series supports both SD card and
                // USB flash drive. Returning from inside the try still runs the finally, so the
                // update bracket stays paired.
                if ((type != MachineType.PLC)
                    && (storagetype == PDStorageType.SDCard)) {

                    if (!this.IsSupportedSDCard(this.PDSystemInfo.SeriesID)) {
                        return;
                    }
                    if (!this.IsSupportedUSBFlashDrive(this.PDSystemInfo.SeriesID)) {
                        return;
                    }
                }

                // The new node is filled in at once but is added only if the loop below finds no
                // existing node for this slot.
                Node StrageNode = new Node();

                if (type != MachineType.PLC) {
                    if (storagetype == PDStorageType.SDCard) {
                        if (!Helper.IsLinuxSeries) {
                            StrageNode.Text = XMLResourceManager.Default.GetMLString("SD_CARD_0", "SD Card");
                            StrageNode.Image = global::DataFileManager.Properties.Resources.SDCard_NG_16;
                        } else {
                            StrageNode.Text = XMLResourceManager.Default.GetMLString("USB1_HG2J_0", "USB1");
                            StrageNode.Image = global::DataFileManager.Properties.Resources.USBmemory_NG_16;
                        }
                        StrageNode.ContextMenu = this.contextMenuStripStrageNode;
                        EnabletoolStripMenuItemStrageNode(false);
                    } else {
                        if (!Helper.IsLinuxSeries) {
                            StrageNode.Text = XMLResourceManager.Default.GetMLString("USB_MEMORY", "USB Flash Drive");
                        } else {
                            StrageNode.Text = XMLResourceManager.Default.GetMLString("USB2_HG2J_0", "USB2");
                        }
                        StrageNode.Image = global::DataFileManager.Properties.Resources.USBmemory_NG_16;
                        StrageNode.ContextMenu = this.contextMenuStripUSBNode;
                        EnabletoolStripMenuItemStrageNodeForUSB(false);
                    }
                } else {
                    StrageNode.Text = XMLResourceManager.Default.GetMLString("SD_CARD_0", "SD Card");
                    StrageNode.Image = global::DataFileManager.Properties.Resources.SDCard_NG_16;
                    StrageNode.ContextMenu = this.contextMenuStripStrageNode;
                    EnabletoolStripMenuItemStrageNode(false);
                }
                StrageNode.ImageExpanded = null;
                // This Tag is the not-inserted marker. StorageType Root together with a null
                // FileList is what the click handler tests when it decides to check the medium
                // again.
                FileFolderInfo notInsertedStorageInfo = new FileFolderInfo();
                notInsertedStorageInfo.FileList = null;
                notInsertedStorageInfo.FolderPath = "";
                notInsertedStorageInfo.Name = CommonConstants.RootPath;
                notInsertedStorageInfo.StorageType = PDStorageType.Root;
                StrageNode.Tag = notInsertedStorageInfo;
                StrageNode.Editable = false;

                bool IsExistingNode = false;

                // Only the children of the first top-level node are searched. Matching is by
                // localized label, and the first match ends the loop. Example: on a non-Linux
                // panel with storagetype None, the loop skips until it finds "USB Flash Drive" or
                // "USB2", resets that node and stops.
                for (int i = 0, m = this.advDirTreeView.Nodes[0].Nodes.Count; i < m; i++) {

                    Node childNode = this.advDirTreeView.Nodes[0].Nodes[i];
                    if (type != MachineType.PLC) {
                        if (storagetype == PDStorageType.SDCard) {
                            if ((childNode.Text != XMLResourceManager.Default.GetMLString("SD_CARD_0", "SD Card"))
                                   && (childNode.Text != XMLResourceManager.Default.GetMLString("USB1_HG2J_0", "USB1"))) {
                                continue;
                            }
                            // Whatever state the node was in before, it becomes a placeholder.
                            // Clearing FileList forces the next click to ask the device instead of
                            // showing stale folders.
                            FileFolderInfo Info = childNode.Tag as FileFolderInfo;
                            if (Info.StorageType == PDStorageType.Root) {
                                alreadyNotInsert = true;
                            }
                            Info.StorageType = PDStorageType.Root;
                            Info.FolderPath = "";
                            Info.FileList = null;
 
                            childNode.Nodes.Clear();
                            if (!Helper.IsLinuxSeries) {
                                childNode.Image = global::DataFileManager.Properties.Resources.SDCard_NG_16;
                            } else {
                                childNode.Image = global::DataFileManager.Properties.Resources.USBmemory_NG_16;
                            }
                            childNode.ImageExpanded = null;
                            IsExistingNode = true;
                            EnabletoolStripMenuItemStrageNode(false);
                            break;

                        } else {
                            if ((childNode.Text != XMLResourceManager.Default.GetMLString("USB_MEMORY", "USB Flash Drive"))
                               && (childNode.Text != XMLResourceManager.Default.GetMLString("USB2_HG2J_0", "USB2"))) {
                                continue;
                            }
                            FileFolderInfo Info = childNode.Tag as FileFolderInfo;
                            if (Info.StorageType == PDStorageType.Root) {
                                alreadyNotInsert = true;
                            }
                            Info.StorageType = PDStorageType.Root;
                            Info.FolderPath = "";
                            Info.FileList = null;
                            childNode.Nodes.Clear();
                            childNode.Image = global::DataFileManager.Properties.Resources.USBmemory_NG_16;
                            childNode.ImageExpanded = null;
                            IsExistingNode = true;
                            EnabletoolStripMenuItemStrageNodeForUSB(false);
                            break;
                        }

                    } else {
                        // On a PLC, only the SD card slot exists, so only that label is matched.
                        if (childNode.Text == XMLResourceManager.Default.GetMLString("SD_CARD_0", "SD Card")) {
                            FileFolderInfo Info = childNode.Tag as FileFolderInfo;
                            if (Info.StorageType == PDStorageType.Root) {
                                alreadyNotInsert = true;
                            }
                            Info.StorageType = PDStorageType.Root;
                            Info.FolderPath = "";
                            Info.FileList = null;
                            childNode.Nodes.Clear();
                            childNode.Image = global::DataFileManager.Properties.Resources.SDCard_NG_16;
                            childNode.ImageExpanded = null;
                            IsExistingNode = true;
                            EnabletoolStripMenuItemStrageNode(false);
                            break;
                        }
                    }
                }

                // Reusing a matching node keeps repeated calls from stacking duplicate
                // placeholders under the machine node.
                if (!IsExistingNode) {
                    RootNode.Nodes.Add(StrageNode);
                }

            } catch (Exception ex) {
                // Exceptions are logged and not rethrown, so the caller cannot tell that the tree
                // was left part-way updated.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            } finally {
                this.AdvTreeViewEndUpdate(this.advDirTreeView);
            }
        }

        /// <summary>
        /// Builds the node for one inserted medium from its top-level listing and shows that
        /// listing in the file list. bClear removes the existing storage nodes only when a machine
        /// node was already present. When bClear is false, any existing storage nodes are kept and
        /// the new one is added beside them.
        /// </summary>
        void InitDirectoryTreeView(FileFolderInfo[] filefolderList, MachineType type, bool bClear, PDStorageType storagetype = PDStorageType.None) {

            // Names that are too long are reported before the tree is touched. The same names are
            // skipped below when nodes are built.
            CheckMaxFileSizeAndUpdateLog(filefolderList);

            try {
                this.AdvTreeViewBeginUpdate(this.advDirTreeView);
                Node RootNode;
                if (this.advDirTreeView.Nodes.Count == 0) {
                    if (type != MachineType.PLC) {
                        RootNode = this.MakePDNode();
                    } else {
                        RootNode = this.MakePLCNode();
                    }
                    this.advDirTreeView.Nodes.Add(RootNode);
                } else {
                    RootNode = this.advDirTreeView.Nodes[0];
                    if (bClear) {
                        RootNode.Nodes.Clear();
                    }
                }

                Node StrageNode = new Node();

                if (type != MachineType.PLC) {
                    if (storagetype == PDStorageType.SDCard) {
                        if (!Helper.IsLinuxSeries) {
                            StrageNode.Text = XMLResourceManager.Default.GetMLString("SD_CARD_0", "SD Card");
                            StrageNode.Image = global::DataFileManager.Properties.Resources.SD_Card_16;
                        } else {
                            StrageNode.Text = XMLResourceManager.Default.GetMLString("USB1_HG2J_0", "USB1");
                            StrageNode.Image = global::DataFileManager.Properties.Resources.USBmemory_16;
                        }
                        StrageNode.ContextMenu = this.contextMenuStripStrageNode;
                        EnabletoolStripMenuItemStrageNode(true);
                    } else {
                        if (!Helper.IsLinuxSeries) {
                            StrageNode.Text = XMLResourceManager.Default.GetMLString("USB_MEMORY", "USB Flash Drive");
                            StrageNode.Image = global::DataFileManager.Properties.Resources.USBmemory_16;
                        } else {
                            StrageNode.Text = XMLResourceManager.Default.GetMLString("USB2_HG2J_0", "USB2");
                            StrageNode.Image = global::DataFileManager.Properties.Resources.USBmemory_16;
                        }
                        StrageNode.ContextMenu = this.contextMenuStripUSBNode;
                         EnabletoolStripMenuItemStrageNodeForUSB(true);
                    }
                } else {
                    StrageNode.Text = XMLResourceManager.Default.GetMLString("SD_CARD_0", "SD Card");
                    StrageNode.Image = global::DataFileManager.Properties.Resources.SD_Card_16;
                    StrageNode.ContextMenu = this.contextMenuStripStrageNode;
                    EnabletoolStripMenuItemStrageNode(true);
                }
                StrageNode.ImageExpanded = null;
                FileFolderInfo storageRootInfo = new FileFolderInfo();
                storageRootInfo.FileList = filefolderList;
                storageRootInfo.FolderPath = "";
                storageRootInfo.Name = CommonConstants.RootPath;
                // On a panel, any storagetype other than SDCard, including the default None, is
                // tagged USBCard. On a PLC, StorageType is left as FileFolderInfo sets it.
                if (type != MachineType.PLC) {
                    if (storagetype == PDStorageType.SDCard)
                        storageRootInfo.StorageType = PDStorageType.SDCard;
                    else
                        storageRootInfo.StorageType = PDStorageType.USBCard;
                }
                StrageNode.Tag = storageRootInfo;
                StrageNode.Editable = false;

                // Inserting the SD node at index 0 keeps it above the USB node, whichever medium
                // was loaded first.
                if (storagetype == PDStorageType.SDCard) {
                    RootNode.Nodes.Insert(0, StrageNode);
                } else {
                    RootNode.Nodes.Add(StrageNode);
                }

                //creat all folder nodes
                foreach (FileFolderInfo info in filefolderList) {
                    if (info.Type != FileFolderType.File) {
                        if (!IsFileNameSizeExceed(info.Name)) {
                            Node childNode = new Node();
                            childNode.Tag = info;
                            childNode.Text = info.Name;
                            childNode.Image = global::DataFileManager.Properties.Resources.FolderClosed;
                            childNode.ImageExpanded = global::DataFileManager.Properties.Resources.FolderOpen;
                            childNode.ContextMenu = this.contextMenuStripFolderNode;
                            StrageNode.Nodes.Add(childNode);
                        }
                    }
                }
                this.RefreshFileTreeViewList(filefolderList);
            } catch (Exception ex) {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            } finally {
                this.AdvTreeViewEndUpdate(this.advDirTreeView);
            }
            // This runs after the finally, so the address box is reset to the root path even when
            // building the tree threw.
            this.UpdateAddressCombo(CommonConstants.RootPath);
        }

        /// <summary>
        /// Replaces the parent's folder children with the folders in the listing, caches the
        /// listing on the parent's FileFolderInfo for later clicks, and refreshes the file list. A
        /// null listing returns at once and leaves the node and the cache unchanged.
        /// </summary>
        void LoadDirectories(Node parent, FileFolderInfo[] filefolderList) {
            try {
                if (filefolderList == null) return;

                CheckMaxFileSizeAndUpdateLog(filefolderList);

                this.AdvTreeViewBeginUpdate(this.advDirTreeView);
                // Because the children are cleared first, the duplicate check below only removes
                // repeated names within this listing. Example: two "DATA" folder entries yield one
                // node.
                parent.Nodes.Clear();
                //creat all folder nodes
                foreach (FileFolderInfo info in filefolderList) {
                    if (info.Type != FileFolderType.File) {
                        if (!IsNodeAllreadyExist(parent, info.Name) && !IsFileNameSizeExceed(info.Name)) {
                            Node childNode = new Node();
                            childNode.Tag = info;
                            childNode.Text = info.Name;
                            childNode.Image = global::DataFileManager.Properties.Resources.FolderClosed;
                            childNode.ImageExpanded = global::DataFileManager.Properties.Resources.FolderOpen;
                            childNode.ContextMenu = this.contextMenuStripFolderNode;
                            parent.Nodes.Add(childNode);
                        }
                    }
                }
                // Caching the listing here lets RefreshTreeViewNodeAfterDirSelection rebuild this
                // node later without going back to the device.
                FileFolderInfo Pinfo = parent.Tag as FileFolderInfo;
                if (Pinfo != null) {
                    Pinfo.FileList = filefolderList;
                }
                this.RefreshFileTreeViewList(filefolderList);
                this.AdvTreeViewEndUpdate(this.advDirTreeView); 
            } catch (Exception ex) {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            }
        }

        /// <summary>
        /// Collects every name longer than 260 characters into the localized message's {0}
        /// placeholder and writes it to the log box. Each name is preceded by a newline, and one
        /// more newline follows the last one. Example: one long name N gives "\nN\n". A null or
        /// empty listing, or one with no long names, writes nothing.
        /// </summary>
        void CheckMaxFileSizeAndUpdateLog(FileFolderInfo[] filefolderList) {
            if (filefolderList != null) {
                if (filefolderList.Length > 0) {
                    StringBuilder stb = new StringBuilder();
                    string tempString = XMLResourceManager.Default.GetMLString("THE_FOLLOWING_FILES_COULD_NOT__1", "The following files could not be uploaded.{0}");

                    foreach (FileFolderInfo info in filefolderList) {
                        if (IsFileNameSizeExceed(info.Name)) {
                            stb.Append('\n');
                            stb.Append(info.Name);
                        }
                    }

                    if (stb.Length > 0) {
                        stb.Append('\n');

                        tempString = string.Format(tempString, stb.ToString());
                        UpdateLogtextBoxText(tempString);
                    }
                }
            }
        }

        /// <summary>
        /// The limit is strictly more than 260 characters, so a name of exactly 260 characters is
        /// kept.
        /// </summary>
        bool IsFileNameSizeExceed(string fileName) {
            if (fileName.Length > 260) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Checks only direct children, comparing with string ==, which is ordinal and
        /// case-sensitive. "Data" and "DATA" therefore count as different nodes.
        /// </summary>
        bool IsNodeAllreadyExist(Node parentNode, string txt) {
            foreach (Node node in parentNode.Nodes) {
                if (node.Text == txt) {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Fills the file list in two passes so that all folders come before all files, each group
        /// in listing order. The columns are date, size and type. A null listing throws inside the
        /// try and is only logged, leaving the file list empty.
        /// </summary>
        void RefreshFileTreeViewList(FileFolderInfo[] filefolderList) {
            try {
                this.AdvTreeViewBeginUpdate(this.advFilesTreeView);
                this.advFilesTreeView.Nodes.Clear();
                //Add folders to the tree view
                foreach (FileFolderInfo info in filefolderList) {
                    if (info.Type != FileFolderType.File) {
                        if (!IsFileNameSizeExceed(info.Name)) {
                            Node childNode = new Node();
                            childNode.Tag = info;
                            childNode.Text = info.Name;
                            childNode.Image = global::DataFileManager.Properties.Resources.FolderClosed;
                            childNode.ImageExpanded = global::DataFileManager.Properties.Resources.FolderOpen;

                            // DateTime.MaxValue is treated as "no date" and shown as an empty cell
                            // rather than as the maximum date.
                            if (info.ModificationDate != DateTime.MaxValue) {
                                childNode.Cells.Add(new Cell(info.ModificationDate.ToString()));
                            } else {
                                childNode.Cells.Add(new Cell(""));
                            }
                            // Folders get an empty size cell, so the size, date and type columns
                            // stay aligned with the file rows.
                            childNode.Cells.Add(new Cell());//filesize
                            childNode.Cells.Add(new Cell(info.Type.ToString()));

                            this.advFilesTreeView.Nodes.Add(childNode);
                        }
                    }
                }
                // Add files to the tree view
                foreach (FileFolderInfo info in filefolderList) {
                    if (info.Type != FileFolderType.Folder) {
                        if (!IsFileNameSizeExceed(info.Name)) {
                            Node childNode = new Node();
                            childNode.Tag = info;
                            childNode.Text = info.Name;
                            childNode.Image = global::DataFileManager.Properties.Resources.Document;

                            if (info.ModificationDate != DateTime.MaxValue) {
                                childNode.Cells.Add(new Cell(info.ModificationDate.ToString()));
                            } else {
                                childNode.Cells.Add(new Cell(""));
                            }
                            // "N0" groups digits by the current culture with no decimals. Example:
                            // 1234567 becomes "1,234,567" under an English culture.
                            childNode.Cells.Add(new Cell(info.FileSize.ToString("N0")));

                            string fileExt = string.Empty;
                            // The type column shows the extension including its dot. Example:
                            // "log.csv" gives ".csv", and a name with no dot gives "".
                            fileExt = System.IO.Path.GetExtension(info.Name);

                            childNode.Cells.Add(new Cell(fileExt));
                            this.advFilesTreeView.Nodes.Add(childNode);
                        }
                    }
                }
            } catch (Exception ex) {
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
            } finally {
                this.AdvTreeViewEndUpdate(this.advFilesTreeView);
            }
        }

        /// <summary>
        /// A node that already has children and a cached listing is expanded and rebuilt from it. A
        /// node without children uses its cached listing if that listing is non-empty. Otherwise
        /// (also a folder made along a typed address) it asks the device for the folder contents,
        /// which is a slower round trip.
        /// </summary>
        void RefreshTreeViewNodeAfterDirSelection(Node parent, EnumFileOperation fileOperation) {
            // The null-conditional makes nodes without a FileFolderInfo Tag fall into the else
            // branch. When the node already has children and a cache, the node is expanded first
            // and then rebuilt from the cache, which also refreshes the file list.
            if (parent.Nodes.Count > 0 && (parent.Tag as FileFolderInfo)?.FileList != null) {
                this.ExpandNode(parent);
                FileFolderInfo parentInfo = parent.Tag as FileFolderInfo;
                if (parentInfo != null) {
                    LoadDirectories(parent, parentInfo.FileList);
                }
            } else {
                FileFolderInfo parentInfo = parent.Tag as FileFolderInfo;
                if (parentInfo != null) {
                    // An empty cached array (Length 0) is treated like no cache, so a folder last
                    // seen empty is asked for again rather than shown as empty.
                    if ((parentInfo.FileList != null) && (parentInfo.FileList.Length > 0)) {
                        LoadDirectories(parent, parentInfo.FileList);
                    } else {
                        this.LoadFileFolderList(parentInfo.FolderPath + parentInfo.Name, parent);
                    }
                    // Auto shows the expand arrow only when the node ends up with children.
                    parent.ExpandVisibility = eNodeExpandVisibility.Auto;
                    this.ExpandNode(parent);
                }
            }
        }

        /// <summary>
        /// Expands the node only when it has children, then sets the address to FolderPath + Name.
        /// A node without a FileFolderInfo Tag leaves the address unchanged.
        /// </summary>
        void RefreshAddressCombo(Node parent) {
            if (parent.Nodes.Count > 0) {
                parent.Expand();
            }
            FileFolderInfo parentInfo = parent.Tag as FileFolderInfo;
            if (parentInfo != null) {
                UpdateAddressCombo(parentInfo.FolderPath + parentInfo.Name);
            }
        }

        #endregion Methods
    }
}
