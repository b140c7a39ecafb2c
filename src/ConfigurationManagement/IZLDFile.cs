using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using DataFileManager.Globals.Enums;

namespace DataFileManager.ConfigurationManagement {


    /// <summary>
    /// Failure is 0, so a zero-initialized result reads as Failure rather than Success.
    /// </summary>
    public enum ZLDResultCode
    {
        Failure = 0,
        Success = 1,
        ArgumentError = 2,  // Parameter No, Datatype, NULL etc
        FileError = 3,  // File No, File I/O Error
    }

    /// <summary>
    /// Type of Files to Download to the Laddder
    /// </summary>
    public enum fileType
    {
        /// <summary>
        /// The values are explicit, from 0 to 3.
        /// </summary>
        programData = 0,// ladder download
        commentData = 1,//comment download
        systemData = 2,// software download
        subsystemData = 3// subroutine software download
    }

    public interface IZld
    {

        /// <summary>
        /// Gives an implementation chosen either by a ZLD file path or by controller type.
        /// </summary>
        IZld GetInterface(String zldfilepath);
        IZld GetInterface(EnumPLCTypes enumPLCTypes);
        ushort GetPlcType(EnumPLCTypes enumPLCTypes);

        /// <summary>
        /// Calculates CRC Data for the Given Datastream
        /// </summary>
        /// <param name="byteArray">Data Stream</param>
        /// <returns>CRC Code</returns>
        ushort CalculateCRCccitt(byte[] byteArray);

        /// <summary>
        /// Builds from separate program, comment and system arrays, with cmtFileInclude as an int
        /// flag. Because datalist is passed by ref, an implementation may replace the caller's
        /// list.
        /// </summary>
        void makeZldFileData(byte[] binaryData, byte[] cmtFileData, byte[] systemSoftwareData, ushort systemVersion,
                             string selectedSystem, int cmtFileInclude, ref ArrayList datalist);
        void makeZldFileData(List<ZLDFileInfo> fileList, ushort systemVersion, ref ArrayList datalist);
		/// <summary>
		/// Reports success as a bool and fills both data and reffileversion through ref.
		/// </summary>
		bool GetFileData(ref byte[] data, fileType filetype, string fileName, string selectedSystem, ref string reffileversion);
        /// <summary>
        /// This function Checks for the System Data in the Given ZLD file
        /// </summary>
        /// <param name="zldfilepath">File to Checkfor System Data</param>
        /// <returns>True if the File as system Datafalse otherwise</returns>
        bool IsIncludeSystemData(string zldfilepath, ref bool bReqSysCheck);

        /// <summary>
        /// The result code tells argument errors apart from file errors. fileList is passed by ref,
        /// so it may be replaced.
        /// </summary>
        ZLDResultCode DivideZLDFile(string zldPath, ref List<ZLDFileInfo> fileList);

    }
}
