namespace DataFileManager
{
	using System;
	using System.Collections.Generic;
	using System.Diagnostics;
	using System.IO;
	using System.Linq;
	using System.Management;
	using System.Net;
	using System.Runtime.InteropServices;
	using System.Text.RegularExpressions;
	using System.Threading;
	using System.Threading.Tasks;
	using System.Windows.Forms;
	using CommonClasses;
	using CommonClasses.DataClasses.ErrorLogHandler;
	using Communications;
	using global::DataFileManager.Globals.Communication;
	using global::DataFileManager.Globals.Functions;
	using global::DataFileManager.Globals.Objects;
	using global::DataFileManager.Globals.ResourceManagement;
	using DevComponents.AdvTree;
	using Enums = global::DataFileManager.Globals.Enums;
	using Globals;
	using Globals.Enums;
	using GUI;
	using Point = System.Drawing.Point;
	using Size = System.Drawing.Size;

	/// <summary>
	/// Main Form
	/// </summary>
	public partial class DataFileManager : Form
	{
		/// <summary>
		/// Update a folder and file TreeView information
		/// </summary>
		/// <param name="fullPath">A full path of updated folder</param>
		private void UpdateFolderFileTreeViewAsPerAddress(string fullPath)
		{
			const string pattern = "\\b\\d{1,3}\\.\\d{1,3}\\.\\d{1,3}\\.\\d{1,3}";
			// The port part is up to five digits after a colon; Convert.ToInt32 accepts any of
			// them, so "99999" is stored as the port without a range check.
			const string colonPort = ":\\d{1,5}";
			string boundary = "\\b";
			// Backslashes are turned into '/' first, so the regexes and the '/' splits below see
			// one separator style.
			fullPath = fullPath.Replace(Path.DirectorySeparatorChar, '/');

			// Ethernet
			if (GlobalObjects.MachineType == Enums.MachineType.PLC &&
				GlobalObjects.PLCCommSettings.SelectedConnectionType ==
				CommunicationSettings.ConnectionType.Ethernet)
			{
				var newConnect = false;
				if (Regex.IsMatch(fullPath, pattern + colonPort + boundary))
				{
					// Get IP address and port number
					Match valueOfIPAdd = Regex.Match(fullPath, pattern + boundary);
					// This takes the first ":digits" anywhere in the path. It is the port only
					// because the combined pattern above already matched an address followed
					// directly by a port.
					Match valueOfPort = Regex.Match(fullPath, colonPort);

					// Is a no match Connection?
					if (GlobalObjects.PLCCommSettings.EthernetComm.SelectedIPAddress != valueOfIPAdd.Value ||
						GlobalObjects.PLCCommSettings.EthernetComm.Port != Convert.ToInt32(valueOfPort.Value.Substring(1)))
					{	
						// Update a EthernetComm Settings
						GlobalObjects.PLCCommSettings.EthernetComm.SelectedIPAddress = valueOfIPAdd.Value;
						// Substring(1) drops the leading ':' so that ":9200" becomes 9200.
						GlobalObjects.PLCCommSettings.EthernetComm.Port = Convert.ToInt32(valueOfPort.Value.Substring(1));
						// The connection is rebuilt only when the address or port differs from the
						// current settings. Typing the current address again just navigates inside
						// it.
						newConnect = true;
					}

					// fullPath = '192.168.3.18:9200/backup' -> fullPath = '/backup'
					fullPath = Regex.Replace(fullPath, pattern + colonPort + boundary, string.Empty);
				}
				else if (Regex.IsMatch(fullPath, pattern + boundary))
				{
					// Use a Default port (9200) but this PLC is not supported SD card.

					if (!IPAddress.TryParse(fullPath, out var parsedAddress))
					{
						// IPAddress.TryParse is given the whole typed path. Any text after the
						// address, such as "/backup", makes it fail, so in this branch only a bare
						// address is accepted and anything else shows the "does not exist"
						// message.
						var s = XMLResourceManager.Default.GetMLString("{0}_DOES_NOT_EXIST._0", "{0} does not exist.");
						s = string.Format(s, fullPath);
						ShowMessageBox(s, this.messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}

					// This match is not used below. The stored address comes from parsedAddress.
					var valueOfIPAdd = Regex.Match(fullPath, pattern + boundary);

					// Is a no match Connection?
					if (GlobalObjects.PLCCommSettings.EthernetComm.SelectedIPAddress != parsedAddress.ToString())
					{
						// Update a EthernetComm Settings
						GlobalObjects.PLCCommSettings.EthernetComm.SelectedIPAddress = parsedAddress.ToString();
						// The port is left unchanged in this branch, so the connection keeps
						// whatever port was set before.
						newConnect = true;
					}
					
					// fullPath = '192.168.3.18/backup' -> fullPath = '/backup'
					fullPath = Regex.Replace(fullPath, pattern + boundary, string.Empty);
				}

				// A new connection resets the whole tree. It is rebuilt from the new device's root
				// node before any path inside it is resolved.
				if (newConnect)
				{
					// Replace a IP address
					if (!this.InitializeConnection())
					{
						// If the connection fails, the method stops here. The IP and port already
						// written to the settings stay in place.
						return;
					}

					advDirTreeView.Nodes.Clear();
					// Nodes.Clear() must come before this Add, because the code below treats
					// Nodes[0] as the single device root.
					advDirTreeView.Nodes.Add(this.MakePLCNode());
					this.UpdatePLCStatus();
					this.ChangeUsedControl(GlobalFunctions.PLCType);

					// A PLC without SD support cannot list storage folders, so the address is
					// reset to "/" and any sub-path the user typed is dropped.
					if (!this.IsSupportedSDCard(GlobalFunctions.PLCType))
					{
						this.tabControlInfo.SelectedTabIndex = 1;
						UpdateAddressCombo("/");	// Move to '/'
						return;
					}
					
					// The load is started and not awaited. The code below keeps running on
					// fullPath while the root load is still in progress.
					this.LoadRootDirectory();	// Load '/'
				}
			}
			else if (GlobalObjects.MachineType == Enums.MachineType.PD &&
				GlobalObjects.PDCommSettings.SelectedConnectionType ==
				CommunicationSettings.ConnectionType.Ethernet)
			{
				// This mirrors the PLC branch for the PD connection, but without the TryParse
				// check, so a path may follow the bare address here.
				var newConnect = false;
				if (Regex.IsMatch(fullPath, pattern + colonPort + boundary))
				{
					// Get IP address and port number
					Match valueOfIPAdd = Regex.Match(fullPath, pattern + boundary);
					Match valueOfPort = Regex.Match(fullPath, colonPort);

					// Is a no match Connection?
					if (GlobalObjects.PDCommSettings.EthernetComm.SelectedIPAddress != valueOfIPAdd.Value ||
						GlobalObjects.PDCommSettings.EthernetComm.Port != Convert.ToInt32(valueOfPort.Value.Substring(1)))
					{
						// Update a EthernetComm Settings
						GlobalObjects.PDCommSettings.EthernetComm.SelectedIPAddress = valueOfIPAdd.Value;
						GlobalObjects.PDCommSettings.EthernetComm.Port = Convert.ToInt32(valueOfPort.Value.Substring(1));
						newConnect = true;
					}

					// fullPath = '192.168.3.18:9200/backup' -> fullPath = '/backup'
					fullPath = Regex.Replace(fullPath, pattern + colonPort + boundary, string.Empty);
				}
				else if (Regex.IsMatch(fullPath, pattern + boundary))
				{
					// Use a Default port (8192)

					Match valueOfIPAdd = Regex.Match(fullPath, pattern + boundary);

					// Is a no match Connection?
					if (GlobalObjects.PDCommSettings.EthernetComm.SelectedIPAddress != valueOfIPAdd.Value)
					{
						// Update a EthernetComm Settings
						GlobalObjects.PDCommSettings.EthernetComm.SelectedIPAddress = valueOfIPAdd.Value;
						// As in the PLC branch, the port stays as it was when the address has no
						// ":port".
						newConnect = true;
					}

					// fullPath = '192.168.3.18/backup' -> fullPath = '/backup'
					fullPath = Regex.Replace(fullPath, pattern + boundary, string.Empty);
				}

				// After reconnecting, the PD series ID, not the PLC type, decides which controls
				// are enabled.
				if (newConnect)
				{
					// Replace a IP address
					if (!this.InitializeConnection())
					{
						return;
					}

					advDirTreeView.Nodes.Clear();
					advDirTreeView.Nodes.Add(this.MakePDNode());
					this.UpdatePDStatus(false);
					this.ChangeUsedControl(this.PDSystemInfo.SeriesID);
					this.LoadRootDirectory();	// Load '/'
				}
			}

			// Root folder
			if (fullPath == "/")
			{
				// Tab 1 is the one used to show the device root. No storage lookup is needed when
				// the path is only "/".
				this.tabControlInfo.SelectedTabIndex = 1;
				return;
			}

			// Any path below the root needs storage access. A communication failure ends the call
			// here.
			if (!this.CanReadWriteSDCard())
			{
				// Communication error
				return;
			}

			string storagePath = this.storagePathName;
			// Linux series PLC USB
			if (Helper.IsLinuxSeries)
			{
				// On Linux series, USB1 is the default storage prefix rather than the SD card
				// prefix.
				storagePath = this.storagePathNameForLinuxUSB1;
			}

			// A leading "/" makes split[0] empty, so split[1] is the first folder name. For
			// example, "/usb/a" gives ["", "usb", "a"].
			var split = fullPath.Split('/');

			// In Linux series PLC, Default storage is USB.
			// Select target for '/storage_card' add '/storage_card/sub_folder'
			var useSD = true;
			// split always has at least one element; with more than one, there is a first folder
			// to compare against the USB prefixes.
			if (split.Count() > 1)
			{
				string firstFolderName = split[1];
				// The storage prefixes are compared with a leading "/" added to the folder name,
				// so they are expected to start with "/" themselves.
				if ("/" + firstFolderName == this.storagePathNameUSB ||
					(Helper.IsLinuxSeries && "/" + firstFolderName == this.storagePathNameForLinuxUSB2))
				{
					// It is USB
					useSD = false;
				}

				// PLC
				if (this.advDirTreeView.Nodes.Count > 0)
				{
					// The storage nodes sit under the single root node. In this code, index 0 is
					// SD and index 1 is USB.
					int collectionCount = this.advDirTreeView.Nodes[0].Nodes.Count;
					// Seach for USB only (Find storage, change selected node)
					if (collectionCount > 0)
					{
						if ((this.advDirTreeView.SelectedNode is Node selectedTreeNode))
						{
							if (selectedTreeNode.Tag is FileFolderInfo selectedNodeInfo)
							{
								// The selection is only switched when exactly two storage nodes
								// exist. With one node, nothing here changes the selection.
								if (collectionCount == 2)
								{
									// G10,G11 PLC==Linux series PLC 
									// Linux series PLC always have both SD and USB storage
									if (Helper.IsLinuxSeries &&
										selectedNodeInfo.StorageType == PDStorageType.StorageCard &&
										useSD != false) // SD
									{
										// The Linux-series SD case and the USB-to-SD case below
										// both select Nodes[0], the SD node.
										this.advDirTreeView.SelectedNode = this.advDirTreeView.Nodes[0].Nodes[0];
									}
									else if (selectedNodeInfo.StorageType == PDStorageType.USB &&
										useSD != false) // SD
									{
										this.advDirTreeView.SelectedNode = this.advDirTreeView.Nodes[0].Nodes[0];
									}
									else if (useSD == false) // USB
									{
										// Nodes[1] is the USB node. Selecting it makes the
										// StorageType check below choose the USB prefix.
										this.advDirTreeView.SelectedNode = this.advDirTreeView.Nodes[0].Nodes[1];
									}

								}
							}
						}
					}
				}

			}

			// PD
			if (GlobalObjects.MachineType == Enums.MachineType.PD)
			{
				// A PD must confirm the chosen storage is present before loading. The method
				// returns without a message if it is not.
				if (useSD == false)
				{
					if (!this.IsUSBCardPD())
					{
						return;
					}
				}
				else
				{
					if (!this.IsSDCardPD())
					{
						return;
					}
				}
			}
			
			// Folder selected by a user in Linux-processed series that have SD and USB storage.
			if (this.advDirTreeView.SelectedNode != null)
			{
				// When a node is selected, its storage type decides the prefix, not the name typed
				// in the path.
				if (this.advDirTreeView.SelectedNode.Tag is FileFolderInfo fileFolderInfo &&
					fileFolderInfo.StorageType == PDStorageType.USB)
				{
					if (Helper.IsLinuxSeries)
					{
						storagePath = this.storagePathNameForLinuxUSB2;
					}
					// For older series PLC
					else
					{
						storagePath = this.storagePathNameUSB;
					}
				}
			}
			else
			{
				// A node that selected by a user when he/she changed his/her address manually.
				if (useSD == false) // USB
				{
					// With no selection, the USB node is found by its localized display text.
					// Renaming these resource strings would break this lookup.
					for (int i = 0, count = this.advDirTreeView.Nodes[0].Nodes.Count; i < count; i++)
					{
						Node node = this.advDirTreeView.Nodes[0].Nodes[i];

						// Both the "USB Flash Drive" and "USB2" labels count as USB.
						if (node.Text ==
							XMLResourceManager.Default.GetMLString("USB_MEMORY", "USB Flash Drive") ||
							node.Text ==
							XMLResourceManager.Default.GetMLString("USB2_HG2J_0", "USB2"))
						{
							if (Helper.IsLinuxSeries)
							{
								storagePath = this.storagePathNameForLinuxUSB2;
								break;
							}
							storagePath = this.storagePathNameUSB;
							break;
						}
					}
				}
			}

			// A bare storage path such as "/sd_card" gets a "/" added, so the StartsWith check
			// below treats it as that storage's root.
			if (fullPath == storagePath)
			{
				fullPath = fullPath + "/";
			}
			
			// 'fullPath' is '/sd_card/sub_folder'.
			if (fullPath.StartsWith(storagePath + "/"))
			{
				// Remove a storagePath : fullPath == '/sd_card' or '/sd_card/sub_folder' --> '/' or '/sub_folder'
				fullPath = fullPath.Substring(storagePath.Length);
				// After the prefix is stripped, fullPath is relative to the storage and starts
				// with "/". useSD tells the load which storage it targets.
				_ = this.LoadFileFolderListAll(fullPath, useSD);
			}
			else
			{
				// Use of SD or USB card that is disavailable in the PLC.
				this.ShowMessageBox(string.Format(XMLResourceManager.Default.GetMLString("{0}_DOES_NOT_EXIST._0", "''{0}' does not exist."), fullPath), this.messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

		}

		/// <summary>
		/// Clear a folder and file TreeView
		/// </summary>
		private void ClearDirandFileTreeView()
		{
			// BeginUpdate and EndUpdate go through Invoke, so this method can be called from a
			// background task.
			try
			{
				this.AdvTreeViewBeginUpdate(this.advDirTreeView);
				this.AdvTreeViewBeginUpdate(this.advFilesTreeView);

				if (this.advDirTreeView.Nodes.Count > 0)
				{
					// Only the storage nodes under the root are emptied. The root and storage
					// nodes stay, so the tree can be filled again without rebuilding it.
					for (int i = 0, count = this.advDirTreeView.Nodes[0].Nodes.Count; i < count; i++)
					{
						if (this.advDirTreeView.Nodes[0].Nodes[i].Tag is FileFolderInfo FNode)
						{
							// Setting FileList to null marks the folder as not loaded for
							// IsFolderAllreadyLoaded.
							FNode.FileList = null;
						}
						
						// Clear child nodes to avoid a memory leak when the PLC target changes
						this.advDirTreeView.Nodes[0].Nodes[i].Nodes.Clear();
					}
				}

				// The file list is cleared too, so it cannot show files from a folder whose tree
				// node is gone.
				this.advFilesTreeView.Nodes.Clear();
			}

			catch (Exception except)
			{
				ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(except.Message, except.StackTrace, ErrorType.Exception));
			}

			finally
			{
				// EndUpdate runs in finally, so the trees are never left frozen after an
				// exception.
				this.AdvTreeViewEndUpdate(this.advDirTreeView);
				this.AdvTreeViewEndUpdate(this.advFilesTreeView);
			}

		}

		/// <summary>
		/// Check whether folder was allready loaded in the folder TreeView
		/// </summary>
		/// <param name="path">A full path that checked ready</param>
		/// <returns>Whether folder was allready loaded in the folder TreeView</returns>
		private bool IsFolderAllreadyLoaded(string path)
		{
			foreach (Node node in this.advDirTreeView.Nodes)
			{
				if (node.Tag is FileFolderInfo nodeInfo)
				{
					// The comparison ignores case. At the top level a non-null but empty FileList
					// counts as loaded, unlike in the child overload, which also requires Length >
					// 0.
					if ((nodeInfo.FolderPath + nodeInfo.Name).ToUpper() == path.ToUpper() && nodeInfo.FileList != null)
					{
						return true;
					}

					// The result of the recursive search is discarded, so a match found only in a
					// child node still gives false here.
					this.IsFolderAllreadyLoaded(node, path);
				}
			}

			return false;
		}

		/// <summary>
		/// Check whether folder was allready loaded in the folder TreeView
		/// </summary>
		/// <param name="rootNode">A rootNode for search of children</param>
		/// <param name="path">A full path that checked ready</param>
		/// <returns>Whether folder was allready loaded in the folder TreeView</returns>
		private bool IsFolderAllreadyLoaded(Node rootNode, string path)
		{
			if (rootNode.Tag is FileFolderInfo nodeInfo)
			{
				// A node whose Tag is not a FileFolderInfo ends the search for its whole subtree.
				if ((nodeInfo.FolderPath + nodeInfo.Name).ToUpper() == path.ToUpper() && nodeInfo.FileList != null && nodeInfo.FileList.Length > 0)
				{
					return true;
				}
			}
			else
			{
				return false;
			}

			foreach (Node node in rootNode.Nodes)
			{
				if (node.Tag is FileFolderInfo info)
				{
					if ((info.FolderPath + info.Name).ToUpper() == path.ToUpper() && info.FileList != null &&
						info.FileList.Length > 0)
					{
						return true;
					}

					// As in the top-level overload, a nested match is not passed back to the
					// caller.
					this.IsFolderAllreadyLoaded(node, path);
				}
			}

			return false;
		}

		/// <summary>
		/// GetFolderList
		/// </summary>
		/// <param name="folderPath"> folderPath </param>
		/// <returns>List</returns>
		private List<string> GetFolderList(string folderPath)
		{
			// The list always begins with "/" for the root, followed by the non-empty path
			// segments. For example, "/a//b" gives ["/", "a", "b"].
			var list = new List<string>();
			list.Add("/");
			string[] Folders = folderPath.Split('/');
			foreach (string folder in Folders)
			{
				if (folder != string.Empty)
				{
					list.Add(folder);
				}
			}

			// list already holds "/", so list.Count is never 0. Only an empty folderPath reaches
			// this block, which clears the storage nodes and adds a second "/".
			if (folderPath == string.Empty || (Folders.Length > 0 && list.Count == 0))
			{
				try
				{
					this.AdvTreeViewBeginUpdate(this.advDirTreeView);
					// Nodes[0] is read without checking, so this block expects the root node to
					// exist.
					this.advDirTreeView.Nodes[0].Nodes.Clear();
					list.Add("/");
				}
				catch (Exception err)
				{
					ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(err.Message, err.StackTrace, ErrorType.Exception));
				}
				finally
				{
					this.AdvTreeViewEndUpdate(this.advDirTreeView);
				}
			}

			return list;
		}

		/// <summary>
		/// Load FileFolder list from PLC
		/// </summary>
		/// <param name="loadPath">A full path that loaded</param>
		/// <param name="parentNode">A node that contain loaded FileFolder</param>
		/// <returns>A task for loading FileFolder</returns>
		private Task LoadFileFolderList(string loadPath, Node parentNode = null)
		{
			// The path is copied before the task starts. This copy is the path selected and shown
			// in the address box when loading finishes.
			string tmpLoadPath = loadPath;

			return Task.Factory.StartNew(() =>
			{
				try
				{
					var list = this.GetFolderList(loadPath);

					if (GlobalObjects.MachineType == Enums.MachineType.PLC)
					{
						// semOperation serialises device operations, and it also covers the
						// progress dialog.
						this.semOperation.Wait();
						try
						{
							ShowProgressBarDialog(DataFileManagerOperation.GetFolderFileList);
							var result = ResultCode.NG;
							FileFolderInfo[] filefolders = null;
							//Device File
							if (list.Contains("Device") && list.Contains("0:"))
							{
								// If the path goes past the "0:" level, everything from "Device"
								// onward is removed. The device call below takes no path either
								// way.
								if (list[list.Count - 1] != "0:")
								{
									int index = list.IndexOf("Device");
									list.RemoveRange(index, list.Count - index);
								}

								result = this.PLCCommunication.GetDeviceFileFolder(out filefolders);
							}
							else if (list.Contains("Device") && list.Contains("Controller"))
							{
								if (list[list.Count - 1] != "Controller")
								{
									int index = list.IndexOf("Device");
									list.RemoveRange(index, list.Count - index);
								}

								// Only a path that ends at "Controller" triggers a listing.
								// Otherwise result stays NG and filefolders stays null.
								if (list[list.Count - 1] == "Controller")
								{
									result = this.PLCCommunication.GetFileFolder(FileFolderSize.SmallSize, list, out filefolders);
								}
							}
							else if (list.Contains("Subdevice") &&
								(list.Contains("0:") ||
								list.Contains("1:") ||
								list.Contains("2:") ||
								list.Contains("3:")))
							{
								// A path deeper than a numbered subdevice entry is cut back at
								// "Subdevice".
								if (list[list.Count - 1] != "0:" &&
									list[list.Count - 1] != "1:" &&
									list[list.Count - 1] != "2:" &&
									list[list.Count - 1] != "3:")
								{
									int index = list.IndexOf("Subdevice");
									list.RemoveRange(index, list.Count - index);
								}

								result = this.PLCCommunication.GetSubDeviceFileFolder(out filefolders);
							}
							//General Device
							else if (list.Contains("General Device (Memory)") &&
								(list.Contains("1:M03") ||
								list.Contains("1:M05") ||
								list.Contains("1:M06") ||
								list.Contains("1:M07")))
							{
								// A path deeper than one of the memory entries is cut back at
								// "General Device (Memory)".
								if (list[list.Count - 1] != "1:M03" &&
									list[list.Count - 1] != "1:M05" &&
									list[list.Count - 1] != "1:M06" &&
									list[list.Count - 1] != "1:M07")
								{
									int index = list.IndexOf("General Device (Memory)");
									list.RemoveRange(index, list.Count - index);
								}

								result = this.PLCCommunication.GetGeneralDeviceFileFolder(out filefolders);
							}
							else if (list.Contains("General Device (Memory)"))
							{
								if (list[list.Count - 1] != "General Device (Memory)")
								{
									int index = list.IndexOf("General Device (Memory)");
									list.RemoveRange(index, list.Count - index);
								}

								result = this.PLCCommunication.GetFileFolder(FileFolderSize.SmallSize, list, out filefolders);
							}
							else if (list.Contains("General Device (Backup)"))
							{
								if (list[list.Count - 1] != "General Device (Backup)")
								{
									int index = list.IndexOf("General Device (Backup)");
									list.RemoveRange(index, list.Count - index);
								}

								// SD File

								list[0] = "SD";
								result = this.PLCCommunication.GetGeneralDeviceFileFolder(out filefolders);
								string root = string.Empty;

								// Other exception handling Message
								string tmpMessage = "SD memory card is not mounted.";

								if (filefolders != null)
								{
									foreach (FileFolderInfo info in filefolders)
									{
										if (info.Name.Contains("1:"))
										{
											// The first two characters of the entry that contains
											// "1:" are taken as the root, for example "1:" from
											// "1:M03".
											root = info.Name.Substring(0, 2);
											break;
										}
									}

									if (root != string.Empty)
									{
										list[0] = root;
										result = this.PLCCommunication.GetFileFolder(FileFolderSize.SmallSize, list, out filefolders);
									}
									else
									{
										result = ResultCode.Error;
										// The result code is put in front of the localized text
										// without a separator.
										tmpMessage = result + XMLResourceManager.Default.GetMLString("SD_MEMORY_0", "SD Memory Card ") + XMLResourceManager.Default.GetMLString("IS_NOT_MOUNTED._0", "is not mounted.");
										this.ShowMessageBox(tmpMessage, this.messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Error);
									}
								}
								else
								{
									result = ResultCode.Error;
									tmpMessage = result + ":" + tmpMessage;
									this.ShowMessageBox(tmpMessage, this.messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Error);
								}
							}
							// Linux series PLC storage card(E.g. SD card and USB flash drive)
							else if (list.Contains(this.storagePathNameForLinuxUSB1) ||
								list.Contains(this.storagePathNameForLinuxUSB2))
							{
								result = this.PLCCommunication.GetFileFolder(FileFolderSize.SmallSize, list, out filefolders);
							}
							else
							{
								// SD File: "/" and the folders of the SD card
								result = this.PLCCommunication.GetFileFolder(FileFolderSize.SmallSize, list, out filefolders);
							}

							this.CloseProgressBarDialog();

							// A null listing is reported with its result code, and FillNode is
							// still called with null.
							if (filefolders == null)
							{
								this.ShowMessageBox("result:" + result, this.messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Error);
							}

							// FillNode returns the new node. selectedNode is the node that matches
							// tmpLoadPath, and both must be set before anything is selected.
							var newNode = this.FillNode(filefolders, parentNode, null, tmpLoadPath, out var selectedNode);

							if (newNode != null && selectedNode != null)
							{
								if (parentNode != null)
								{
									this.ExpandNode(parentNode);
								}

								this.SelectFolder(selectedNode, tmpLoadPath);
								this.UpdateAddressCombo(tmpLoadPath);

							}
						}
						finally
						{
							this.semOperation.Release();
						}
					}
					else
					{
						// PasswordWrapper passes any credentials the user typed. Empty input keeps
						// the credentials stored earlier.
						string user = null, password = null;
						this.PasswordWrapper((u, pw) =>
						{
							// if user input something, than it will be passed by u and pw, which are reference.
							if (!string.IsNullOrEmpty(u))
							{
								this.PDDataBrowseUser = u;
								this.PDDataBrowsePassword = pw;
							}

							user = this.PDDataBrowseUser;
							password = this.PDDataBrowsePassword;

							this.semOperation.Wait();
							try
							{
								this.ShowProgressBarDialog(DataFileManagerOperation.GetFolderFileList);
								ResultCode result;
								FileFolderInfo[] filefolders;

								// list[0] must be one of the PD's storage type names. Its index is
								// the storage type passed to the device.
								if (this.PDSystemInfo.StorageTypes.Contains(list[0]))
								{
									var storageType = this.PDSystemInfo.StorageTypes.IndexOf(list[0]);
									result = this.PDCommunication.GetFileFolder(storageType, FileFolderSize.SmallSize, string.Join("/", list), out filefolders, user, password);
								}
								else
								{
									// The dialog is closed before this early exit because no
									// finally block covers it.
									this.CloseProgressBarDialog();
									return ResultCode.NG;
								}

								if (filefolders == null)
								{
									this.ShowMessageBox("result:" + result, this.messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Error);
									this.CloseProgressBarDialog();
									return result;
								}

								var newNode = this.FillNode(filefolders, parentNode, string.Join("/", list), tmpLoadPath, out var selectedNode);

								if (newNode != null && selectedNode != null)
								{
									if (parentNode != null)
									{
										this.ExpandNode(parentNode);
									}

									this.SelectFolder(selectedNode, tmpLoadPath);
									this.UpdateAddressCombo(tmpLoadPath);
								}

								this.CloseProgressBarDialog();
								return result;
							}
							finally
							{
								this.semOperation.Release();
							}
						}, DataFileManagerOperation.GetFolderFileList);
					}
				}
				catch (Exception except)
				{
					ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(except.Message, except.StackTrace, ErrorType.Exception));
				}
			});
		}

		/// <summary>
		/// Load FileFolder list from all child folder of opened folder
		/// </summary>
		/// <param name="loadPath">A full path that loaded</param>
		/// <param name="bIsSD">SD memory card when true / USB memory when false </param>
		/// <param name="parentNode">A node that contain loaded FileFolder</param>
		/// <returns>A task for loading FileFolder</returns>
		private Task LoadFileFolderListAll(string loadPath, bool bIsSD, Node parentNode = null)
		{
			// Loads the folder and all of its children in one request. Folders are only opened
			// automatically when the PD storage root is loaded.
			return Task.Factory.StartNew(() =>
			{
				try
				{
					if (GlobalObjects.MachineType == Enums.MachineType.PLC)
					{
						this.semOperation.Wait();
						try
						{
							this.ShowProgressBarDialog(DataFileManagerOperation.GetFolderFileList);

							FileFolderInfo[] AllFiles;
							FileFolderInfo[] AllDirs;
							ResultCode result;

							// result is not checked on the PLC path, so FillNode runs even after a
							// failed request.
							result = this.PLCCommunication.GetAllChildPI(loadPath, out AllDirs, out AllFiles);

							this.CloseProgressBarDialog();

							this.FillNode(bIsSD, loadPath, ref AllFiles, ref AllDirs, isOpenAllowed: true);
							this.SelectFolder(loadPath);

							// UseSDCard is set only after the tree is filled, so during the fill
							// it still shows the previous storage.
							this.UseSDCard = bIsSD;
						}
						finally
						{
							this.semOperation.Release();
						}
					}
					else
					{
						string user = null, password = null;
						this.PasswordWrapper((u, pw) =>
						{
							// if user input something, than it will be passed by u and pw, which are reference.
							if (!string.IsNullOrEmpty(u))
							{
								this.PDDataBrowseUser = u;
								this.PDDataBrowsePassword = pw;
							}

							user = this.PDDataBrowseUser;
							password = this.PDDataBrowsePassword;

							this.semOperation.Wait();
							try
							{
								this.ShowProgressBarDialog(DataFileManagerOperation.GetFolderFileList);
								ResultCode result;


								result = this.PDCommunication.GetAllChildPI(loadPath, out var allDirs, out var allFiles, user, password, isOpenAllowed: true);
								if (result == ResultCode.OK)
								{
									this.CloseProgressBarDialog();

									// Folders are opened only when the root is loaded
									var isOpenAllowed = true;
									// An empty loadPath is the storage root. Any other path fills
									// the nodes without opening folders.
									if(loadPath != string.Empty)
									{
										isOpenAllowed = false;
									}

									this.UseSDCard = bIsSD;
									this.FillNode(user, password, loadPath, ref allFiles, ref allDirs, isOpenAllowed);
									this.SelectFolder(loadPath);
								}
								else
								{
									// Even no password, communication must success.
									if (user == DataFileManager.UserType.Administrator.ToString())
									{
										this.ShowMessageBox("result:" + result, this.messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Error);
									}
								}

								// CloseProgressBarDialog runs again after the OK branch, so it is
								// called twice on success.
								this.CloseProgressBarDialog();
								return result;
							}
							finally
							{
								this.semOperation.Release();
							}

						}, DataFileManagerOperation.GetFolderFileList);
					}
				}
				catch (Exception except)
				{
					ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(except.Message, except.StackTrace, ErrorType.Exception));
				}
			});
		}

		#region AdvTreeViewClient
		/// <summary>
		/// Change the selected node for expansion
		/// </summary>
		/// <param name="node">A node selected for expansion</param>
		private void ExpandNode(Node node)
		{
			// Node changes must run on the UI thread, so this is marshalled there. It blocks until
			// done, which matters when called while a lock is held.
			this.Invoke((MethodInvoker)(() =>
			{
				node.Expand();
			}));
		}

		/// <summary>
		/// Delay Refresh AdvTreeView 
		/// </summary>
		/// <param name="treeView">advdirTreeView or advFileTreeView</param>
		private void AdvTreeViewBeginUpdate(AdvTree treeView)
		{
			this.Invoke((MethodInvoker)(() =>
			{
				treeView.BeginUpdate();
			}));
		}

		/// <summary>
		/// End Delay Refresh AdvTreeView Refresh Priority was used in BackgroundProcess
		/// </summary>
		/// <param name="treeView">advdirTreeView or advFileTreeView</param>
		private void AdvTreeViewEndUpdate(AdvTree treeView)
		{
			this.Invoke((MethodInvoker)(() =>
			{
				// Refresh follows EndUpdate so the tree is repainted even if nothing triggers a
				// layout.
				treeView.EndUpdate();
				treeView.Refresh();
			}));
		}

		/// <summary>
		/// Storage of the last folder loaded through the address box: true for the SD card, false
		/// for the USB memory.
		/// </summary>
		private bool UseSDCard = true;

		/// <summary>
		/// Fill the children of a loaded folder
		/// </summary>
		/// <param name="filefolders">The listing read from the device</param>
		/// <param name="parentNode">The node of the loaded folder; null finds it by loadPath</param>
		/// <param name="devicePath">The path the listing was read from on the device (PD only)</param>
		/// <param name="loadPath">A full path that loaded</param>
		/// <param name="selectedNode">The node of loadPath, or null when it is not in the tree</param>
		/// <returns>The filled node, or null when there was nothing to fill</returns>
		private Node FillNode(FileFolderInfo[] filefolders, Node parentNode, string devicePath, string loadPath, out Node selectedNode)
		{
			selectedNode = null;
			if (filefolders == null || this.advDirTreeView.Nodes.Count == 0)
			{
				return null;
			}

			if (parentNode == null && NormalizeNodePath(loadPath) == CommonConstants.RootPath)
			{
				// A root load builds the storage node afresh, as LoadFileList does.
				this.Invoke((MethodInvoker)(() =>
				{
					this.InitDirectoryTreeView(filefolders, GlobalObjects.MachineType, true);
				}));
				parentNode = this.GetStorageNode(true);
				selectedNode = parentNode;
				return parentNode;
			}

			if (parentNode == null)
			{
				parentNode = this.FindNodeByPath(this.GetStorageNode(this.UseSDCard), loadPath);
				if (parentNode == null)
				{
					return null;
				}
			}

			Node node = parentNode;
			this.Invoke((MethodInvoker)(() =>
			{
				this.LoadDirectories(node, filefolders);
			}));
			selectedNode = node;
			return node;
		}

		/// <summary>
		/// Fill the folders of a storage from a listing of all child folders of loadPath, and show
		/// the files of loadPath
		/// </summary>
		/// <param name="isSD">SD memory card when true / USB memory when false</param>
		/// <param name="loadPath">A full path that loaded, relative to the storage</param>
		/// <param name="files">Files of the loaded folders</param>
		/// <param name="dirs">All child folders of loadPath</param>
		/// <param name="isOpenAllowed">Expand the folders while they are filled</param>
		private void FillNode(bool isSD, string loadPath, ref FileFolderInfo[] files, ref FileFolderInfo[] dirs, bool isOpenAllowed = false)
		{
			Node storageNode = this.GetStorageNode(isSD);
			// A path the device does not have lists nothing and changes nothing.
			if (storageNode == null || dirs == null)
			{
				return;
			}

			var entries = new List<FileFolderInfo>();
			entries.AddRange(dirs);
			entries.AddRange(files ?? new FileFolderInfo[0]);

			this.Invoke((MethodInvoker)(() =>
			{
				// The folders along loadPath that the tree lacks are made under their parents.
				Node loaded = storageNode;
				string folderPath = "/";
				foreach (string name in loadPath.Split(new[] { '/', '\\' }, StringSplitOptions.RemoveEmptyEntries))
				{
					Node next = loaded.Nodes.Cast<Node>().FirstOrDefault(n => string.Compare(n.Text, name, true) == 0);
					if (next == null)
					{
						next = new Node()
						{
							Tag = new FileFolderInfo(FileFolderType.Folder, folderPath, name) { StorageType = ((FileFolderInfo)storageNode.Tag).StorageType },
							Text = name,
							Image = global::DataFileManager.Properties.Resources.FolderClosed,
							ImageExpanded = global::DataFileManager.Properties.Resources.FolderOpen,
							ContextMenu = this.contextMenuStripFolderNode
						};
						loaded.Nodes.Add(next);
					}
					loaded = next;
					folderPath += name + "/";
				}

				this.CacheFileList(loaded, entries, isOpenAllowed);
				this.RefreshFileTreeViewList(((FileFolderInfo)loaded.Tag).FileList);
				this.tabControlInfo.SelectedTabIndex = (int)TabPageLayout.ExternalMemory;
				this.advDirTreeView.SelectedNode = loaded;
				this.UpdateAddressCombo(loadPath);
			}));
		}

		/// <summary>
		/// Fill the folders of the panel's storage (the one of UseSDCard) from a listing of all
		/// child folders of loadPath. The listing was read with the user and password given.
		/// </summary>
		private void FillNode(string user, string password, string loadPath, ref FileFolderInfo[] files, ref FileFolderInfo[] dirs, bool isOpenAllowed)
		{
			this.FillNode(this.UseSDCard, loadPath, ref files, ref dirs, isOpenAllowed);
		}

		/// <summary>
		/// The storage node under the device node, found by the storage type its FileFolderInfo
		/// holds: SDCard (a PLC's card keeps the default type until the card is checked) or
		/// USBCard. A node without its medium (Root) is not found.
		/// </summary>
		private Node GetStorageNode(bool isSD)
		{
			var types = isSD ? new[] { PDStorageType.None, PDStorageType.SDCard } : new[] { PDStorageType.USBCard };
			return this.advDirTreeView.Nodes.Count == 0 ? null : this.advDirTreeView.Nodes[0].Nodes.Cast<Node>().FirstOrDefault(n => n.Tag is FileFolderInfo info && types.Contains(info.StorageType));
		}

		/// <summary>
		/// Find the node whose FolderPath + Name is path, at or below rootNode
		/// </summary>
		private Node FindNodeByPath(Node rootNode, string path)
		{
			if (rootNode == null)
			{
				return null;
			}
			if (rootNode.Tag is FileFolderInfo info &&
				string.Compare(NormalizeNodePath(info.FolderPath + info.Name), NormalizeNodePath(path), true) == 0)
			{
				return rootNode;
			}
			foreach (Node node in rootNode.Nodes)
			{
				Node found = this.FindNodeByPath(node, path);
				if (found != null)
				{
					return found;
				}
			}
			return null;
		}

		/// <summary>
		/// Fill node and every folder below it, as LoadDirectories does, with the entries whose
		/// folder it is: folder nodes that the entries no longer have go.
		/// </summary>
		private void CacheFileList(Node node, List<FileFolderInfo> entries, bool isOpenAllowed)
		{
			if (node.Tag is FileFolderInfo info)
			{
				string path = NormalizeNodePath(info.FolderPath + info.Name);
				this.LoadDirectories(node, entries.Where(i => string.Compare(NormalizeNodePath(i.FolderPath), path, true) == 0).ToArray());
			}
			if (isOpenAllowed && node.Nodes.Count > 0)
			{
				node.Expand();
			}
			foreach (Node child in node.Nodes)
			{
				this.CacheFileList(child, entries, isOpenAllowed);
			}
		}

		/// <summary>
		/// "/a/b/", "\a\b" and "/a/b" name the same folder; "" and "/" name the storage root.
		/// </summary>
		private static string NormalizeNodePath(string path)
		{
			path = (path ?? string.Empty).Replace('\\', '/').TrimEnd('/');
			return path.StartsWith("/") ? path : "/" + path;
		}
		#endregion

		#region MakeFolders
		/// <summary>
		/// Handling the event of the click of the mouse on the menu [Create New Folder]
		/// </summary>
		/// <param name="sender">The object that generated this event</param>
		/// <param name="e">EventArgs</param>
		private void makeFolderToolStripMenuItem_Click(object sender, EventArgs e)
		{
			string folder = string.Empty;

			// SelectedNode is read without a null check, so the menu is expected to appear only
			// while a node is selected.
			FileFolderInfo fileFolderNode = this.advDirTreeView.SelectedNode.Tag as FileFolderInfo;
			if (!Helper.IsLinuxSeries)
			{
				// On older series, the new folder's parent comes from the address box. On Linux
				// series, it comes from the selected node.
				folder = this.GetAddressComboText();
			}
			else
			{
				folder = fileFolderNode.FolderPath + fileFolderNode.Name;
			}


			this.CreateFolder(this.advDirTreeView.SelectedNode, folder);
		}

		/// <summary>
		/// Handling the event of the click of the mouse on the menu [Create New Folder]
		/// </summary>
		/// <param name="sender">The object that generated this event</param>
		/// <param name="e">EventArgs</param>
		private void toolStripMenuItemStrageNodeMakeFolder_Click(object sender, EventArgs e)
		{
			FileFolderInfo fileFolderNode = this.advDirTreeView.SelectedNode.Tag as FileFolderInfo;
			if (fileFolderNode != null)
			{
				if (this.CreateFolder(this.advDirTreeView.SelectedNode, fileFolderNode.FolderPath + fileFolderNode.Name))
				{
					this.tabControlInfo.SelectedTabIndex = 0;
					this.UpdateAddressCombo(fileFolderNode.FolderPath + fileFolderNode.Name);
				}
			}
		}

		/// <summary>
		/// Handling the event of the click of the mouse on the menu [Create New Folder]
		/// </summary>
		/// <param name="sender">The object that generated this event</param>
		/// <param name="e">EventArgs</param>
		private void toolStripMenuItemFolderNodeMakeFolder_Click(object sender, EventArgs e)
		{
			FileFolderInfo fileFolderNode = this.advDirTreeView.SelectedNode.Tag as FileFolderInfo;
			if (fileFolderNode != null)
			{
				if (this.CreateFolder(this.advDirTreeView.SelectedNode, fileFolderNode.FolderPath + fileFolderNode.Name))
				{
					this.tabControlInfo.SelectedTabIndex = 0;
					this.UpdateAddressCombo(fileFolderNode.FolderPath + fileFolderNode.Name);
				}
			}
		}

		/// <summary>
		/// Create folder
		/// </summary>
		/// <param name="createNode">The node of target folder</param>
		/// <param name="createFolder">The target folder</param>
		/// <returns>It return the result of success</returns>
		private bool CreateFolder(Node createNode, string createFolder)
		{
			// The device must be readable and writable before the name dialog opens, so nothing is
			// asked if the device is unreachable.
			if (this.CanReadWriteSDCard())
			{
				var tmpNode = createNode;
				if (tmpNode.Tag is FileFolderInfo info)
				{
					var inform = new InputFolderName();

					inform.FolderPath = info.FolderPath + info.Name;

					inform.StartPosition = FormStartPosition.Manual;
					// The dialog is centred over the main form by hand, because the start position
					// is set to Manual.
					inform.Left = this.Left + ((this.Width - inform.Width) / 2);
					inform.Top = this.Top + ((this.Height - inform.Height) / 2);

					if (DialogResult.OK == inform.ShowDialog())
					{
						if (ResultCode.OK == this.MakeFolder(inform.FolderName, createFolder))
						{
							// The parent folder is reloaded without waiting, so true is returned
							// before the tree shows the new folder.
							_ = this.LoadFileFolderList(info.FolderPath + info.Name, tmpNode);
							return true;
						}
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Make a folder in the PLC
		/// </summary>
		/// <param name="makeFolderName">Made Folder name</param>
		/// <param name="makePath">A folder path to be made</param>
		/// <returns>It return the result of success</returns>
		private ResultCode MakeFolder(string makeFolderName, string makePath)
		{
			try
			{
				// Wait is called before try so the finally block always releases exactly once. A
				// throw from Wait would skip the try and never reach the Release.
				this.semOperation.Wait();
				this.ShowProgressBarDialog(DataFileManagerOperation.MakeFolder);

				ResultCode result = default(ResultCode);

				if (GlobalObjects.MachineType != Enums.MachineType.PLC)
				{
					var it = this.advDirTreeView.SelectedNode;
					var filefolder = it.Tag as FileFolderInfo;

					if (filefolder != null)
					{
						// For PD, the path is converted to the device path for the selected node's
						// storage type. If the selected node has no FileFolderInfo, result stays
						// at its default value.
						makePath = this.GetDownloadUploadPath(makePath, filefolder.StorageType);

						Func<string, string, ResultCode> cmd = (user, password) =>
						{
							if (!string.IsNullOrEmpty(user))
							{
								this.PDDataBrowseUser = user;
								this.PDDataBrowsePassword = password;
							}

							user = this.PDDataBrowseUser;
							password = this.PDDataBrowsePassword;

							// At the root the name is appended directly, to avoid "//". For
							// example, "/" + "a" gives "/a", and "/x" gives "/x/a".
							return this.PDCommunication.MakeFolder(filefolder.StorageType, makePath == "/" ? makePath + makeFolderName : makePath + "/" + makeFolderName, user, password);
						};

						result = this.PasswordWrapper(cmd, DataFileManagerOperation.PDMakeFolder);
					}
				}
				else
				{
					result = this.PLCCommunication.MakeFolder(makePath == "/" ? makePath + makeFolderName : makePath + "/" + makeFolderName);
				}

				if (result == ResultCode.AlreadyExist)
				{
					this.ShowMessageBox(XMLResourceManager.Default.GetMLString("DFM_ERROR_MESSAGE14_0", "There is already file or folder with the same name in this location."), this.messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				else if (result == ResultCode.NoWritePermission)
				{
					this.ShowMessageBox(XMLResourceManager.Default.GetMLString("THE_SD_MEMORY_CARD_IS_WRITE_PR_0", "The External Memory Device is write protected."), this.messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				else if (result == ResultCode.UnSupportedCPU)
				{
					// Communication was excuted before frame version comparision by FW Version of PD
				}
				else if (result == ResultCode.VersionNotSupport)
				{
					this.ShowMessageBox(XMLResourceManager.Default.GetMLString("FW_NOT_SUPPORTED_HG", "Cannot access to the Operator interface.&#xA;Downloading the system software of version 4.55 or higher is required for access."), this.messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				else if (result != ResultCode.OK)
				{
					this.ShowMessageBox(XMLResourceManager.Default.GetMLString("COMMUNICATION_ERROR_OCCURS._0", "Communication error occurs."), this.messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}

				return result;
			}
			finally
			{
				this.CloseProgressBarDialog();
				this.semOperation.Release();
			}
		}

		/// <summary>
		/// Handling an event when a destination file cell is clicked in a destination file list view
		/// </summary>
		/// <param name="sender">The object that trigger this event</param>
		/// <param name="e">An TreeNodeMouseEventArgs object that holds the data related to event</param>
		private void advFilesTreeView_NodeClick(object sender, TreeNodeMouseEventArgs e)
		{
			if (e.Node.Cells.Count > 0)
			{
				e.Node.SelectedCell = e.Node.Cells[0];
			}
		}
		#endregion

		#region Rename folders or files

		/// <summary>
		/// Handling when clicking on the [Rename] menu item
		/// </summary>
		/// <param name="sender">The object that generated this event</param>
		/// <param name="e">EventArgs</param>
		private void toolStripMenuItemFolderNodeRename_Click(object sender, EventArgs e)
		{
			// Rename is started by sending F2, which the focused tree uses to begin cell editing.
			// SendWait returns after the key is handled, so the flag covers only this edit.
			this.isFolderRenameFromMenu = true;
			SendKeys.SendWait("{F2}");
			this.isFolderRenameFromMenu = false;
		}

		/// <summary>
		/// True while the [Rename] menu item sends its F2 to the folder tree
		/// </summary>
		private bool isFolderRenameFromMenu;

		/// <summary>
		/// Handling when clicking on the [Rename] menu item
		/// </summary>
		/// <param name="sender">The object that generated this event</param>
		/// <param name="e">EventArgs</param>
		private void renameToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (this.advFilesTreeView.SelectedNode != null)
			{
				// Rename is only offered when exactly one file is selected.
				if (this.advFilesTreeView.SelectedNodes.Count == 1)
				{
					SendKeys.SendWait("{F2}");
				}
			}
		}

		/// <summary>
		/// In case set Edit mode of advDirTreeView, Handling Rename event
		/// </summary>
		/// <param name="sender">The object that trigger this event</param>
		/// <param name="e">An CellEditEventArgs object that holds the data related to event</param>
		private void advDirTreeView_BeforeCellEdit(object sender, CellEditEventArgs e)
		{
			// Keyboard-started edits are cancelled here, except the F2 that the menu sends, so
			// folders are renamed only through the menu and not by pressing F2 directly on the tree.
			if (e.Action == eTreeAction.Keyboard && !this.isFolderRenameFromMenu)
			{
				// This edit action is not allowed
				e.Cancel = true;
			}
		}

		/// <summary>
		/// In case set right  button edit mode of advDirTreeView, Handling Rename event
		/// </summary>
		/// <param name="sender">The object that trigger this event</param>
		/// <param name="e">An CellEditEventArgs object that holds the data related to event</param>
		private void advDirTreeView_AfterCellEditComplete(object sender, CellEditEventArgs e)
		{
			if (!e.Cancel)
			{
				var edit = e.Cell.Parent;
				// The edited cell's node and that node's parent are needed. The parent is reloaded
				// so the new name appears under it.
				var parent = e.Cell.Parent.Parent;

				var editFolder = edit.Tag as FileFolderInfo;
				var parentFolder = parent.Tag as FileFolderInfo;

				if (parentFolder != null && editFolder != null)
				{
					_ = Task.Factory.StartNew(() =>
					{
						if (!Helper.IsLinuxSeries)
						{
							// Set the culture for safety
							Thread.CurrentThread.CurrentCulture = GlobalFunctions.ConvertCurrentCulture(Thread.CurrentThread);

							// Reload the parent folder
							this.LoadFileFolderList(parentFolder.FolderPath + parentFolder.Name, parent).Wait();

							// Reload the renamed folder
							this.LoadFileFolderList(editFolder.FolderPath + e.NewText, edit).Wait();

							this.SelectFolder(parent, editFolder.FolderPath + e.NewText);
							this.UpdateAddressCombo(editFolder.FolderPath + e.NewText);
						}
						else
						{
							this.Invoke((MethodInvoker)(() =>
							{
								this.UpdateFolderFileTreeViewAsPerAddressForLinux(editFolder, e.NewText);
							}));
						}
					});
				}
			}
		}

		/// <summary>
		/// In case set Edit mode of advDirTreeView, Handling Rename event
		/// </summary>
		/// <param name="sender">The object that trigger this event</param>
		/// <param name="e">An CellEditEventArgs object that holds the data related to event</param>
		private void advFilesTreeView_AfterCellEditComplete(object sender, CellEditEventArgs e)
		{
			if (!e.Cancel)
			{
				if (this.advDirTreeView.SelectedNode != null)
				{
					var parent = this.advDirTreeView.SelectedNode;
					var folder = parent.Tag as FileFolderInfo;
					if (folder != null)
					{
						_ = Task.Factory.StartNew(() =>
						{
							// Set the culture for safety
							Thread.CurrentThread.CurrentCulture = GlobalFunctions.ConvertCurrentCulture(Thread.CurrentThread);
							// Refresh after edit completion or Enter key
							var task = this.LoadFileFolderList(folder.FolderPath + folder.Name, parent);
							task.Wait();

							// Select Editing Folder Level in advDirTreeView
							this.SelectFolder(parent, folder.FolderPath + folder.Name);
						});
					}
				}
			}
		}


		/// <summary>
		/// Function when rename single file
		/// </summary>
		/// <param name="sender">The object that trigger this event</param>
		/// <param name="e">An CellEditEventArgs object that holds the data related to event</param>
		private void advFilesTreeView_AfterCellEdit(object sender, CellEditEventArgs e)
		{
			// An unchanged name is cancelled without contacting the device.
			if (e.NewText != e.Cell.Text && this.CanReadWriteSDCard())
			{
				var thisFolder = e.Cell.Tag as FileFolderInfo;

				if (Helper.IsLinuxSeries)
				{
					// Only Linux series check the name on the client side. Other series rely on
					// the device's result code.
					if (!Helper.IsVaildFileOrFolderName(e.NewText))
					{
						this.ShowMessageBox(XMLResourceManager.Default.GetMLString("WNV_FILE_FOLDER_NAME_IS_INVAILD_50", "Only alphanumeric characters and symbols can be used in the file name and folder name. However, the following characters cannot be used:&#xA;- Symbols \\\" # $ &amp; \\' ( ) * / : ; &lt; > ? \\ ` | ~&#xA;- Two consecutive periods (..)"), this.messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Error);
						e.Cancel = true;
						return;
					}
				}

				// A failed rename cancels the edit, so the cell goes back to its old text.
				if (thisFolder == null || ResultCode.OK != this.RenameFileFolder(thisFolder.FolderPath + thisFolder.Name, e.NewText))
				{
					e.Cancel = true;
					return;
				}
			}
			else
			{
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Function when rename single folder
		/// </summary>
		/// <param name="sender">The object that trigger this event</param>
		/// <param name="e">An CellEditEventArgs object that holds the data related to event</param>
		private void advDirTreeView_AfterCellEdit(object sender, CellEditEventArgs e)
		{
			if (e.NewText != e.Cell.Text && this.CanReadWriteSDCard())
			{
				var thisFolder = e.Cell.Tag as FileFolderInfo;

				if (Helper.IsLinuxSeries)
				{
					if (!Helper.IsVaildFileOrFolderName(e.NewText))
					{
						this.ShowMessageBox(XMLResourceManager.Default.GetMLString("WNV_FILE_FOLDER_NAME_IS_INVAILD_50", "Only alphanumeric characters and symbols can be used in the file name and folder name. However, the following characters cannot be used:&#xA;- Symbols \\\" # $ &amp; \\' ( ) * / : ; &lt; > ? \\ ` | ~&#xA;- Two consecutive periods (..)"), this.messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Error);
						e.Cancel = true;
						return;
					}
				}

				if (thisFolder == null || ResultCode.OK != this.RenameFileFolder(thisFolder.FolderPath + thisFolder.Name, e.NewText))
				{
					e.Cancel = true;
					return;
				}
			}
			else
			{
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Handling when clicking on the [Rename] menu item
		/// </summary>
		/// <param name="beforePath"> File or folder's name before change</param>
		/// <param name="afterName"> File or folder's name after change</param>
		/// <returns>It return the result of success</returns>
		private ResultCode RenameFileFolder(string beforePath, string afterName)
		{
			try
			{
				// Same ordering as in MakeFolder: Wait comes before try so Release is only reached
				// after a successful Wait.
				this.semOperation.Wait();
				this.ShowProgressBarDialog(DataFileManagerOperation.RenameFolder);

				ResultCode result = default(ResultCode);
				if (GlobalObjects.MachineType == Enums.MachineType.PD)
				{
					var it = this.advDirTreeView.SelectedNode;
					var filefolder = it.Tag as FileFolderInfo;

					if (filefolder != null)
					{
						beforePath = this.GetDownloadUploadPath(beforePath, filefolder.StorageType);

						Func<string, string, ResultCode> cmd = (user, password) =>
						{
							if (!string.IsNullOrEmpty(user))
							{
								this.PDDataBrowseUser = user;
								this.PDDataBrowsePassword = password;
							}

							user = this.PDDataBrowseUser;
							password = this.PDDataBrowsePassword;

							return this.PDCommunication.RenameFile(filefolder.StorageType, beforePath, afterName, user, password);
						};

						result = this.PasswordWrapper(cmd, DataFileManagerOperation.PDRenameFileFolder);
					}
				}
				else
				{
					// The PLC call passes only the new name, not a new full path.
					result = this.PLCCommunication.RenameFile(beforePath, afterName);
				}

				if (result == ResultCode.AlreadyExist)
				{
					this.ShowMessageBox(XMLResourceManager.Default.GetMLString("DFM_ERROR_MESSAGE14_0", "There is already file or folder with the same name in this location."), this.messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				else if (result == ResultCode.NoWritePermission)
				{
					this.ShowMessageBox(XMLResourceManager.Default.GetMLString("THE_SD_MEMORY_CARD_IS_WRITE_PR_0", "The External Memory Device is write protected."), this.messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				else if (result == ResultCode.UnSupportedCPU)
				{
					// Communication was excuted before frame version comparision by FW Version of PD
				}
				else if (result == ResultCode.VersionNotSupport)
				{
					this.ShowMessageBox(XMLResourceManager.Default.GetMLString("FW_NOT_SUPPORTED_HG", "Cannot access to the Operator interface.&#xA;Downloading the system software of version 4.55 or higher is required for access."), this.messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				else if (result != ResultCode.OK)
				{
					this.ShowMessageBox(XMLResourceManager.Default.GetMLString("COMMUNICATION_ERROR_OCCURS._0", "Communication error occurs."), this.messageBoxTitile, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}

				return result;
			}
			finally
			{
				this.CloseProgressBarDialog();
				this.semOperation.Release();
			}
		}
		#endregion
	}
}
