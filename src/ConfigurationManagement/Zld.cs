using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using DataFileManager.Globals.Enums;
using DataFileManager.Globals.Functions;

namespace DataFileManager.ConfigurationManagement
{
    /// <summary>
    /// One file held in a ZLD package.
    /// </summary>
    public class ZLDFileInfo
    {
        public ZLDFileTypeID FiletypeID { get; set; }

        public string FileVersion { get; set; }

        public string FilePath { get; set; }

        public byte[] FileBinaryData { get; set; }
    }

    /// <summary>
    /// Header of a format-2 ZLD file (the bytes after the 2-byte marker, in file order).
    /// </summary>
    public class HEADERV2
    {
        public UInt16 Reserved1;
        public UInt16 FileVersion;
        public UInt16 CRC;
        public UInt16 Reserved2;
        public UInt16 PLCType;
        public UInt16 RequiredSystemVersion;
        public UInt32 Reserved3;
        public UInt32 BinaryDataSize;
    }

    /// <summary>
    /// One 24-byte entry of a format-2 ZLD file (code, comment or system image).
    /// </summary>
    public class FILEDATAINFOV2
    {
        public UInt32 includedornot;
        public UInt32 Jumpsize;
        public UInt32 Size;
        public UInt16 CRC;
        public byte[] Reserved;
    }

    /// <summary>
    /// Base of the ZLD readers and writers. GetInterface picks the one for a file (by the format
    /// number at byte 2) or for a PLC model (FC6A/FC6B use format 3); the base methods hand their
    /// work to that one.
    /// </summary>
    public class Zld : IZld
    {
        public Zld()
        {
        }

        /// <summary>
        /// The reader for the file's format, or null when the file is missing or of another format.
        /// </summary>
        public IZld GetInterface(string zldfilepath)
        {
            if (!File.Exists(zldfilepath))
            {
                return null;
            }
            ushort version;
            using (FileStream stream = new FileStream(zldfilepath, FileMode.Open, FileAccess.Read))
            using (BinaryReader reader = new BinaryReader(stream))
            {
                if (stream.Length < 4)
                {
                    return null;
                }
                stream.Seek(2, SeekOrigin.Begin);
                version = reader.ReadUInt16();
            }
            if (version == ZLDFileVar.ZLD_File_V2)
            {
                return new ZldV2();
            }
            if (version == ZLDFileVar.ZLD_File_V3)
            {
                return new ZldV3();
            }
            return null;
        }

        public IZld GetInterface(EnumPLCTypes enumPLCTypes)
        {
            if (GlobalFunctions.IsFC6A(enumPLCTypes))
            {
                return new ZldV3();
            }
            return new ZldV2();
        }

        /// <summary>
        /// The model code written in the header (GlobalFunctions.GetPLCExtensionTypeCode).
        /// </summary>
        public ushort GetPlcType(EnumPLCTypes enumPLCTypes)
        {
            return GlobalFunctions.GetPLCExtensionTypeCode(enumPLCTypes);
        }

        /// <summary>
        /// The CRC of CMTFile.CalculateCRCccitt: a reflected CRC-16/CCITT, polynomial 0x8408, start
        /// value 0, low bit first. The CRC of no bytes is 0, as the literal 0 of a missing file.
        /// </summary>
        public ushort CalculateCRCccitt(byte[] byteArray)
        {
            ushort crc = 0;
            foreach (byte b in byteArray)
            {
                crc ^= b;
                for (int bit = 0; bit < 8; bit++)
                {
                    crc = (crc & 1) != 0 ? (ushort)((crc >> 1) ^ 0x8408) : (ushort)(crc >> 1);
                }
            }
            return crc;
        }

        /// <summary>
        /// Appends the file bytes in the order in which the package records are written: cod files,
        /// then cmt files, then the rest, each group in list order.
        /// </summary>
        protected static void AddFileBytesInRecordOrder(List<byte> data, List<ZLDFileInfo> fileList)
        {
            foreach (ZLDFileInfo item in fileList)
                if (item.FiletypeID == ZLDFileTypeID.codfile)
                    data.AddRange(item.FileBinaryData);
            foreach (ZLDFileInfo item in fileList)
                if (item.FiletypeID == ZLDFileTypeID.cmtfile)
                    data.AddRange(item.FileBinaryData);
            foreach (ZLDFileInfo item in fileList)
                if (item.FiletypeID != ZLDFileTypeID.codfile && item.FiletypeID != ZLDFileTypeID.cmtfile)
                    data.AddRange(item.FileBinaryData);
        }

        public virtual void makeZldFileData(byte[] binaryData, byte[] cmtFileData, byte[] systemSoftwareData, ushort systemVersion,
                                            string selectedSystem, int cmtFileInclude, ref ArrayList datalist)
        {
            new ZldV2().makeZldFileData(binaryData, cmtFileData, systemSoftwareData, systemVersion, selectedSystem, cmtFileInclude, ref datalist);
        }

        public virtual void makeZldFileData(List<ZLDFileInfo> fileList, ushort systemVersion, ref ArrayList datalist)
        {
            this.GetInterface(GlobalFunctions.PLCType).makeZldFileData(fileList, systemVersion, ref datalist);
        }

        /// <summary>
        /// The data and version of one file of the package: the code, the comment, or (system)
        /// the first other file. False when the package holds no such file.
        /// </summary>
        public virtual bool GetFileData(ref byte[] data, fileType filetype, string fileName, string selectedSystem, ref string reffileversion)
        {
            List<ZLDFileInfo> fileList = new List<ZLDFileInfo>();
            if (this.DivideZLDFile(fileName, ref fileList) != ZLDResultCode.Success)
            {
                return false;
            }
            foreach (ZLDFileInfo file in fileList)
            {
                bool match;
                switch (filetype)
                {
                    case fileType.programData:
                        match = file.FiletypeID == ZLDFileTypeID.codfile;
                        break;
                    case fileType.commentData:
                        match = file.FiletypeID == ZLDFileTypeID.cmtfile;
                        break;
                    default:
                        match = file.FiletypeID != ZLDFileTypeID.codfile && file.FiletypeID != ZLDFileTypeID.cmtfile;
                        break;
                }
                if (match)
                {
                    data = file.FileBinaryData;
                    reffileversion = file.FileVersion;
                    return true;
                }
            }
            return false;
        }

        public virtual bool IsIncludeSystemData(string zldfilepath, ref bool bReqSysCheck)
        {
            IZld zld = this.GetInterface(zldfilepath);
            return zld != null && zld.IsIncludeSystemData(zldfilepath, ref bReqSysCheck);
        }

        public virtual ZLDResultCode DivideZLDFile(string zldPath, ref List<ZLDFileInfo> fileList)
        {
            IZld zld = this.GetInterface(zldPath);
            if (zld == null)
            {
                return ZLDResultCode.FileError;
            }
            return zld.DivideZLDFile(zldPath, ref fileList);
        }
    }
}
