/*
 * Fills the form's directory tree with folder listings read from the device: from its SD card and
 * USB storage through PDCommunication, or from the PLC through PLCCommunication on SERIS machines.
 * LoadFileList lists one folder, or the drive roots when no node is given, and either builds the
 * tree with InitDirectoryTreeView or adds children with LoadDirectories. LoadFileList_For_USB_Only
 * walks a path one folder level at a time, fetches each level that is not yet in the tree, and
 * selects the deepest folder. Both methods hold semOperation and show a progress dialog for their
 * whole run, and release both in finally, so early returns and exceptions still free them.
 * Failures appear as message boxes and exceptions go to ErrorLogHandler, while the enums and
 * DeviceInfo structs below only hold values.
 */
using Communications;
using DataFileManager.CommonClasses.DataClasses.ErrorLogHandler;
using DataFileManager.Globals;
using DataFileManager.Globals.Enums;
using DataFileManager.Globals.Functions;
using DataFileManager.Globals.Objects;
using DataFileManager.Properties;
using DevComponents.AdvTree;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Globals = DataFileManager.Globals;

namespace DataFileManager
{
  public partial class DataFileManager : Form
  {
    /// <summary>
    /// 주어진 경로의 파일 목록을 불러와 디렉터리 트리에 반영한다.
    /// </summary>
    private void LoadFileList(Node parentNode, string loadPath, string tmpLoadPath)
    {
      // The semaphore wait sits inside try, so finally releases it on every exit path, including
      // the early returns for a disconnected root or an untagged node.
      try
      {
        // Set before any GetMLString lookup below, so localized messages use the culture
        // ConvertCurrentCulture returns for this thread.
        System.Threading.Thread.CurrentThread.CurrentCulture = Globals.Functions.GlobalFunctions.ConvertCurrentCulture(System.Threading.Thread.CurrentThread);
        // Serializes this listing with every other operation sharing semOperation; a second caller
        // blocks here until finally releases it.
        semOperation.Wait();

        FileFolderInfo[] sdData = null;
        FileFolderInfo[] usbData = null;
        FileFolderInfo[] plcData = null;

        ResultCode result = ResultCode.Success;

        // Non-SERIS machines have two storages (SD card and USB) queried through PDCommunication;
        // SERIS machines have a single PLC file system handled in the else branch.
        if (Globals.Objects.GlobalObjects.MachineType != MachineType.SERIS)
        {
          // Both storages are queried by default and the checks below narrow this. A plain
          // subfolder node, neither a drive node nor "/", leaves both flags true, so the same
          // loadPath is requested from SD and from USB when both are present.
          bool bIsSDCard = true;
          bool bIsUSBCard = true;

          if (parentNode != null)
          {
            FileFolderInfo selectedFolderInfo = parentNode.Tag as FileFolderInfo;

            if (selectedFolderInfo != null && selectedFolderInfo.Type == FileFolderType.DriveInfo)
            {
              // A drive node picks exactly one storage: SDCARD means SD only, and any other
              // storage type means USB only.
              if (selectedFolderInfo.StorageType == PDStorageType.SDCARD)
              {
                bIsSDCard = true;
                bIsUSBCard = false;
              }
              else
              {
                bIsSDCard = false;
                bIsUSBCard = true;
              }
            }
            else if (selectedFolderInfo != null && selectedFolderInfo.Name == "/")
            {
              // A disconnected root has nothing to list, so the method leaves early.
              if (selectedFolderInfo.StorageType == PDStorageType.NOT_CONNECTED)
              {
                return;
              }

              if (selectedFolderInfo.StorageType == PDStorageType.SDCARD)
              {
                bIsSDCard = true;
                bIsUSBCard = false;
              }
              else
              {
                bIsSDCard = false;
                bIsUSBCard = true;
              }
            }
            else if (selectedFolderInfo == null)
            {
              // A node with no FileFolderInfo tag cannot be mapped to a storage, so nothing is
              // fetched.
              return;
            }
          }
          else
          {
            // With no parent node this is the initial root load. Each drive node under the top
            // node is matched by its localized caption, and a storage marked NOT_CONNECTED is
            // dropped. A caption matching neither string leaves both flags unchanged.
            int nodeCount = advDirTreeView.Nodes[0].Nodes.Count;
            for (int index = 0; index < nodeCount; index++)
            {
              Node node = advDirTreeView.Nodes[0].Nodes[index];
              if (node.Text == Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("SD_CARD_0", "SD Card"))
              {
                FileFolderInfo folderInfo = node.Tag as FileFolderInfo;
                if (folderInfo.StorageType == PDStorageType.NOT_CONNECTED)
                  bIsSDCard = false;
              }
              else if (node.Text == Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("USB_MEMORY", "USB Flash Drive"))
              {
                FileFolderInfo folderInfo = node.Tag as FileFolderInfo;
                if (folderInfo.StorageType == PDStorageType.NOT_CONNECTED)
                  bIsUSBCard = false;
              }
            }
          }

          // SD Data
          if (bIsSDCard)
          {
            // IsSDCardPD is a second gate, so the SD request runs only when it and bIsSDCard are
            // both true.
            if (IsSDCardPD() == true)
            {
              if (!Helper.IsLinuxSeries)
              {
                ShowProgressBarDialog(DataFileManagerOperation.GetFolderFileList, storagePathName + loadPath);
              }
              else
              {
                // On Linux-series devices the dialog shows a mounted path: the root gives
                // "/exmem/A/", and loadPath "/DATA" gives "/exmem/A/DATA".
                if (tmpLoadPath == "/")
                  pathForLinux = "/exmem/A/";
                else
                  pathForLinux = "/exmem/A" + loadPath;

                ShowProgressBarDialog(DataFileManagerOperation.GetFolderFileList, ConvertPathForLinux(pathForLinux));
              }

              // The request itself uses the plain loadPath; the converted path above only feeds
              // the dialog text.
              result = PDCommunication.GetFileList(PDStorageType.SDCARD, loadPath, false, ref sdData);

              // PLC_Response_1404 is reported as the folder not existing, and any other
              // non-success result as a communication error. In both cases the tree is left
              // untouched.
              if (ResultCode.PLC_Response_1404 == result)
              {
                ShowMessageBox(string.Format(Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("{0}_DOES_NOT_EXIST._0", "''{0}' does not exist."), loadPath),
                               this.messageBoxTitile,
                               MessageBoxButtons.OK,
                               MessageBoxIcon.Error);
              }
              else if (ResultCode.Success != result)
              {
                ShowMessageBox(Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("COMMUNICATION_ERROR_OCCURS._0", "Communication error occurs."),
                               this.messageBoxTitile,
                               MessageBoxButtons.OK,
                               MessageBoxIcon.Error);
              }
              else
              {
                // A null parent means the tree is built from scratch for this storage; otherwise
                // the listing becomes the children of parentNode.
                if (parentNode == null)
                  InitDirectoryTreeView(sdData, Globals.Objects.GlobalObjects.MachineType, false, PDStorageType.SDCARD);
                else
                {
                  LoadDirectories(parentNode, sdData);
                  FileFolderInfo currFolderInfo = parentNode.Tag as FileFolderInfo;

                  // For a drive node the listing is also cached on the node's tag as FileList, and
                  // its StorageType is set to SDCARD.
                  if (currFolderInfo != null && currFolderInfo.Type == FileFolderType.DriveInfo)
                  {
                    currFolderInfo.StorageType = PDStorageType.SDCARD;
                    currFolderInfo.FileList = sdData;
                  }
                }
              }
            }
          }

          // USB Data
          if (bIsUSBCard == true)
          {
            if (IsUSBCardPD() == true)
            {
              // Closes any dialog the SD step left open before the USB dialog is shown.
              CloseProgressBarDialog();

              if (!Helper.IsLinuxSeries)
              {
                ShowProgressBarDialog(DataFileManagerOperation.GetFolderFileList, storagePathNameUSB + loadPath);
              }
              else
              {
                // Same mapping as for SD, but under "/exmem/B".
                if (tmpLoadPath == "/")
                  pathForLinux = "/exmem/B/";
                else
                  pathForLinux = "/exmem/B" + loadPath;

                ShowProgressBarDialog(DataFileManagerOperation.GetFolderFileList, ConvertPathForLinux(pathForLinux));
              }

              // result is overwritten here, so after this point it reflects only the USB request.
              result = PDCommunication.GetFileList(PDStorageType.USB, loadPath, false, ref usbData);

              if (ResultCode.PLC_Response_1404 == result)
              {
                ShowMessageBox(string.Format(Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("{0}_DOES_NOT_EXIST._0", "''{0}' does not exist."), loadPath),
                               this.messageBoxTitile,
                               MessageBoxButtons.OK,
                               MessageBoxIcon.Error);
              }
              else if (ResultCode.Success != result)
              {
                ShowMessageBox(Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("COMMUNICATION_ERROR_OCCURS._0", "Communication error occurs."),
                               this.messageBoxTitile,
                               MessageBoxButtons.OK,
                               MessageBoxIcon.Error);
              }
              else
              {
                if (parentNode == null)
                  InitDirectoryTreeView(usbData, Globals.Objects.GlobalObjects.MachineType, false, PDStorageType.USB);
                else
                {
                  LoadDirectories(parentNode, usbData);
                  FileFolderInfo currFolderInfo = parentNode.Tag as FileFolderInfo;

                  if (currFolderInfo != null && currFolderInfo.Type == FileFolderType.DriveInfo)
                  {
                    // As on the SD side, a drive node records USB and caches usbData.
                    currFolderInfo.StorageType = PDStorageType.USB;
                    currFolderInfo.FileList = usbData;
                  }
                }
              }
            }
          }
        }
        else
        {
          /// PLC Data
          ShowProgressBarDialog(DataFileManagerOperation.GetFolderFileList, storagePathName + loadPath);
          // SERIS makes a single PLC request, and the listing comes back through out.
          result = PLCCommunication.GetFileList(loadPath, false, out plcData);

          if (ResultCode.PLC_Response_1404 == result)
          {
            ShowMessageBox(string.Format(Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("{0}_DOES_NOT_EXIST._0", "''{0}' does not exist."), loadPath),
                           this.messageBoxTitile,
                           MessageBoxButtons.OK,
                           MessageBoxIcon.Error);
          }
          else if (ResultCode.Success != result)
          {
            ShowMessageBox(Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("COMMUNICATION_ERROR_OCCURS._0", "Communication error occurs."),
                           this.messageBoxTitile,
                           MessageBoxButtons.OK,
                           MessageBoxIcon.Error);
          }
          else
          {
            // InitDirectoryTreeView is flagged as loading PLC data and gets the default
            // PDStorageType, because the PLC has no SD/USB split.
            if (parentNode == null)
              InitDirectoryTreeView(plcData, Globals.Objects.GlobalObjects.MachineType, true, default(PDStorageType));
            else
            {
              LoadDirectories(parentNode, plcData);
              FileFolderInfo currFolderInfo = parentNode.Tag as FileFolderInfo;

              // Unlike the PD branches, StorageType on the drive node is not changed; only its
              // cached FileList is replaced.
              if (currFolderInfo != null && currFolderInfo.Type == FileFolderType.DriveInfo)
              {
                currFolderInfo.FileList = plcData;
              }
            }
          }
        }
      }
      catch (Exception ex)
      {
        // Exceptions are logged and swallowed, so the caller gets no sign of failure except the
        // log entry.
        ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
      }
      finally
      {
        // Runs after early returns and exceptions too, so the dialog is closed and semOperation is
        // released.
        CloseProgressBarDialog();
        semOperation.Release();
      }
    }

    /// <summary>
    /// 주어진 경로까지의 폴더를 차례로 불러와 선택한다.
    /// </summary>
    private void LoadFileList_For_USB_Only(Node parentNode, string loadPath, bool bIsSD = true)
    {
      try
      {
        System.Threading.Thread.CurrentThread.CurrentCulture = Globals.Functions.GlobalFunctions.ConvertCurrentCulture(System.Threading.Thread.CurrentThread);
        semOperation.Wait();

        // A fresh FileFolderInfo that only carries the chosen StorageType, SD or USB, into the
        // requests and the drive-node choice below.
        FileFolderInfo selectedFolderInfo = new FileFolderInfo();
        ResultCode result = ResultCode.Success;
        // Accumulates the path prefix for each folder level walked.
        string loadPath_1 = string.Empty;

        // bIsSD picks the base path shown in the dialog and the storage queried below; it defaults
        // to SD.
        if (bIsSD)
        {
          if (!Helper.IsLinuxSeries)
          {
            ShowProgressBarDialog(DataFileManagerOperation.GetFolderFileList, storagePathName + loadPath);
          }
          else
          {
            ShowProgressBarDialog(DataFileManagerOperation.GetFolderFileList, storagePathNameForLinuxUSB1 + loadPath);
          }
        }
        else
        {
          if (!Helper.IsLinuxSeries)
          {
            ShowProgressBarDialog(DataFileManagerOperation.GetFolderFileList, storagePathNameUSB + loadPath);
          }
          else
          {
            ShowProgressBarDialog(DataFileManagerOperation.GetFolderFileList, storagePathNameForLinuxUSB2 + loadPath);
          }
        }

        // 폴더명.
        List<string> folderNames = GetFolderList(loadPath);
        int nodeIndex = 0;
        int nodeCount = advDirTreeView.Nodes[0].Nodes.Count;

        foreach (string strName in folderNames)
        {
          // With folder names "/", "DATA", "LOG" the prefixes become "/", "/DATA", "/DATA/LOG";
          // with "DATA", "LOG" they become "DATA", "DATA/LOG".
          if (loadPath_1 == @"" || loadPath_1 == @"/")
            loadPath_1 += strName;
          else
            loadPath_1 += @"/" + strName;

          // Levels already in the tree are skipped, so only missing levels cost a device request.
          if (!IsFolderAllreadyLoaded(loadPath_1))
          {
            FileFolderInfo[] fileFolderInfo = null;

            if (bIsSD)
              selectedFolderInfo.StorageType = PDStorageType.SDCARD;
            else
              selectedFolderInfo.StorageType = PDStorageType.USB;

            // On SERIS the PLC is queried and the SD/USB choice is ignored.
            if (Globals.Objects.GlobalObjects.MachineType != MachineType.SERIS)
            {
              if (selectedFolderInfo != null)
                result = PDCommunication.GetFileList(selectedFolderInfo.StorageType, loadPath_1, false, ref fileFolderInfo);
            }
            else
            {
              result = PLCCommunication.GetFileList(loadPath_1, false, out fileFolderInfo);
            }

            // Any failure, including a communication error, is reported as the whole loadPath not
            // existing, and the walk stops; levels loaded so far stay in the tree.
            if (ResultCode.Success != result)
            {
              if (advDirTreeView.SelectedNode != null && selectedFolderInfo != null)
                UpdateAddressCombo(selectedFolderInfo.FolderPath + selectedFolderInfo.Name);

              ShowMessageBox(string.Format(Globals.ResourceManagement.XMLResourceManager.Default.GetMLString("{0}_DOES_NOT_EXIST._0", "''{0}' does not exist."), loadPath),
                             this.messageBoxTitile,
                             MessageBoxButtons.OK,
                             MessageBoxIcon.Error);
              return;
            }

            nodeIndex = 0;
            // Picks the drive node under the top node, index 0 by default. For USB with two or
            // more drive nodes, index 1 is used when the first node is not USB; for example, SD
            // first and USB second gives 1. SD always uses index 0.
            if (selectedFolderInfo != null && nodeCount > 1 && selectedFolderInfo.StorageType == PDStorageType.USB)
            {
              FileFolderInfo firstFolderInfo = advDirTreeView.Nodes[0].Nodes[0].Tag as FileFolderInfo;
              if (firstFolderInfo != null)
              {
                if (firstFolderInfo.StorageType == PDStorageType.USB)
                  nodeIndex = 0;
                else
                  nodeIndex = 1;
              }
            }

            // Children are attached only if SelectFolder found the prefix's node, because
            // LoadDirectories writes into SelectedNode.
            if (SelectFolder(advDirTreeView.Nodes[0].Nodes[nodeIndex], loadPath_1))
              LoadDirectories(advDirTreeView.SelectedNode, fileFolderInfo);
          }
        }

        // Recomputed after the loop because the loop body may not have run, for example when every
        // level was already loaded.
        nodeIndex = 0;
        if (selectedFolderInfo != null && nodeCount > 1 && selectedFolderInfo.StorageType == PDStorageType.USB)
        {
          FileFolderInfo firstFolderInfo = advDirTreeView.Nodes[0].Nodes[0].Tag as FileFolderInfo;
          if (firstFolderInfo != null)
          {
            if (firstFolderInfo.StorageType == PDStorageType.USB)
              nodeIndex = 0;
            else
              nodeIndex = 1;
          }
        }

        // Selects the deepest prefix reached, which after a full walk is the whole path.
        SelectFolder(advDirTreeView.Nodes[0].Nodes[nodeIndex], loadPath_1);

        // The address box shows the rebuilt prefix, not the raw loadPath argument.
        UpdateAddressCombo(loadPath_1);
        // Invoke runs the switch back to the first tab on the thread that owns tabControlInfo.
        tabControlInfo.Invoke(new MethodInvoker(() =>
        {
          tabControlInfo.SelectedTabIndex = 0;
        }));
      }
      catch (Exception ex)
      {
        // Exceptions, such as indexing Nodes[0] on an empty tree, are logged and not rethrown.
        ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception));
      }
      finally
      {
        CloseProgressBarDialog();
        semOperation.Release();
      }
    }

    /// <summary>
    /// Values are explicit from None = 0, so a default-initialized variable reads as None.
    /// </summary>
    public enum EnumFileOperation
    {
      None = 0,
      InitRootDir = 1,
      LoadDirectories = 2
    }

    /// <summary>
    /// With no access modifier this nested enum is private to the form; GUI = 0 is its default
    /// value.
    /// </summary>
    enum ActiveMode
    {
      GUI = 0,
      Normal = 1,
      Silent = 2
    }

    /// <summary>
    /// Kinds of panel user; the administrator is the one whose failed listing is reported.
    /// </summary>
    enum UserType
    {
      /// <summary>
      /// The only member, so it is value 0 and also the type's default.
      /// </summary>
      Administrator
    }
  }

  /// <summary>
  /// A plain Start/End pair; the constructor stores both as given, without checking their order.
  /// </summary>
  public struct DeviceInfoRange
  {
    public int Start;
    public int End;

    public DeviceInfoRange(int start, int end)
    {
      this.Start = start;
      this.End = end;
    }
  }

  /// <summary>
  /// Describes one device entry: a name and optional abbreviation, Start/End bounds, a numeric
  /// Type, a data type, an access mode and optional sub-ranges.
  /// </summary>
  public struct DeviceInfo
  {
    /// <summary>
    /// Read is 0 and the rest follow implicitly: Write is 1 and ReadWrite is 2.
    /// </summary>
    public enum ReadWrite
    {
      Read = 0,
      Write,
      ReadWrite
    }

    public string Name;
    public string Abbreviation;
    public int Start;
    public int End;
    public int Type;
    public DeviceDataType DataType;
    public ReadWrite RWMode;
    /// <summary>
    /// Can be null because rangedata defaults to null and is stored as is, so readers must check
    /// before iterating.
    /// </summary>
    public List<DeviceInfoRange> RangeDataList;
    /// <summary>
    /// Abbreviation defaults to an empty string when omitted.
    /// </summary>
    public DeviceInfo(string name, int start, int end, int type, DeviceDataType dataType, ReadWrite readWrite, string abbreviation = "", List<DeviceInfoRange> rangedata = null)
    {
      Name = name;
      Abbreviation = abbreviation;
      Start = start;
      End = end;
      Type = type;
      DataType = dataType;
      RWMode = readWrite;
      RangeDataList = rangedata;
    }
  }
}
