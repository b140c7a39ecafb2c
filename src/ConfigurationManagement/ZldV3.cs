/*
 * Packs a list of file blobs into a version-3 container and unpacks such a container back into
 * temporary files. makeZldFileData writes an 8-byte prefix (0xFFFF marker, version 3, a CRC, an
 * update status), then a 12-byte header, one 24-byte record per file, a 4-byte zero terminator and
 * finally the file bytes. DivideZLDFile reads the same layout, checks the header CRC and each
 * file's CRC, and returns the files in a fixed order. IsIncludeSystemData walks only the records
 * to find whether any entry besides cod and cmt exists. Record offsets are absolute from the start
 * of the whole output, so writer and reader must agree on the prefix and header sizes.
 */
using System;
using System.IO;
using System.Collections.Generic;

namespace DataFileManager.ConfigurationManagement
{
    class ZldV3 : Zld
    {
        public ZldV3()
        {
        }

        /// <summary>
        /// Appends the finished container to datalist without removing anything already in it. A
        /// cod record and a cmt record are always written. When the list lacks one of them, a
        /// placeholder record with size, CRC and version 0 fills its slot.
        /// </summary>
        public override void makeZldFileData(List<ZLDFileInfo> fileList, ushort systemVersion, ref System.Collections.ArrayList datalist)
        {
            const ushort zldVersion = 3;
            const ushort headerSize = 12;
            const ushort recordSize = 24;
            const ushort updatestatus = 0;

            // Total length of all file data. It feeds the binary-size field and the buffer
            // capacities, and a null FileBinaryData would throw here.
            int databinarysize = 0;
            for (int i = 0; i < fileList.Count; i++)
            {
                ZLDFileInfo target = fileList[i];
                databinarysize += target.FileBinaryData.Length;
            }

            List<byte> binaryData = new List<byte>(databinarysize);
            bool hasCodFile = false;
            bool hasCmtFile = false;

            // Only presence is recorded here; the flags decide how many placeholder records are
            // added below.
            for (int i = 0; i < fileList.Count; i++)
            {
                ZLDFileInfo target = fileList[i];
                if (target.FiletypeID == ZLDFileTypeID.codfile)
                    hasCodFile = true;
                else if (target.FiletypeID == ZLDFileTypeID.cmtfile)
                    hasCmtFile = true;
            }

            // File bytes are appended in the same order as the header writes records: cod first,
            // then cmt, then the rest.
            AddFileBytesInRecordOrder(binaryData, fileList);

            byte[] alreadybytes = binaryData.ToArray();
            // Record count is one per file plus one placeholder for each missing cod or cmt.
            // Example: a list of two other files gives 2 + 1 + 1 = 4 records, which take 96 bytes.
            ushort addheadbytesnumber = (ushort)fileList.Count;

            if (!hasCodFile)
                addheadbytesnumber += 1;
            if (!hasCmtFile)
                addheadbytesnumber += 1;

            List<byte> binaryHeader = new List<byte>(headerSize + addheadbytesnumber * recordSize + 4);

            binaryHeader.AddRange(BitConverter.GetBytes(GetPlcType(global::DataFileManager.Globals.Functions.GlobalFunctions.PLCType)));
            binaryHeader.AddRange(BitConverter.GetBytes(systemVersion));
            binaryHeader.AddRange(BitConverter.GetBytes((ushort)0));
            binaryHeader.AddRange(BitConverter.GetBytes(addheadbytesnumber));
            // The binary-size field counts the records, the 4-byte terminator and all file data,
            // but neither the 12-byte header nor the 8-byte prefix.
            binaryHeader.AddRange(BitConverter.GetBytes(addheadbytesnumber * recordSize + databinarysize + 4));

            // Absolute offset of the first file's bytes in the final output: 8-byte prefix +
            // 12-byte header + records + 4-byte terminator. With 4 records this is 8 + 12 + 96 + 4
            // = 120. Each real record then advances it by its file's length, so the next file
            // starts right after.
            int sum = 8 + headerSize + addheadbytesnumber * recordSize + 4;

            hasCodFile = false;
            // Each 24-byte record is type (4), offset (4), size (4), CRC (2), version (2) and 8
            // zero bytes written as two int zeros; cod and cmt always carry version 0.
            for (int index = 0; index < fileList.Count; index++)
            {
                ZLDFileInfo target = fileList[index];

                if (target.FiletypeID == ZLDFileTypeID.codfile)
                {
                    hasCodFile = true;
                    binaryHeader.AddRange(BitConverter.GetBytes((uint)target.FiletypeID));
                    binaryHeader.AddRange(BitConverter.GetBytes((uint)sum));
                    binaryHeader.AddRange(BitConverter.GetBytes((uint)target.FileBinaryData.Length));
                    binaryHeader.AddRange(BitConverter.GetBytes(CalculateCRCccitt(target.FileBinaryData)));
                    binaryHeader.AddRange(BitConverter.GetBytes((ushort)0));
                    binaryHeader.AddRange(BitConverter.GetBytes(0));
                    binaryHeader.AddRange(BitConverter.GetBytes(0));
                    sum = sum + target.FileBinaryData.Length;
                }
            }

            // The placeholder takes the current offset with size 0, so it does not shift any later
            // offsets.
            if (!hasCodFile)
            {
                binaryHeader.AddRange(BitConverter.GetBytes((uint)ZLDFileTypeID.codfile));
                binaryHeader.AddRange(BitConverter.GetBytes((uint)sum));
                binaryHeader.AddRange(BitConverter.GetBytes((uint)0));
                binaryHeader.AddRange(BitConverter.GetBytes((ushort)0));
                binaryHeader.AddRange(BitConverter.GetBytes((ushort)0));
                binaryHeader.AddRange(BitConverter.GetBytes(0));
                binaryHeader.AddRange(BitConverter.GetBytes(0));
            }

            hasCmtFile = false;
            for (int index = 0; index < fileList.Count; index++)
            {
                ZLDFileInfo target = fileList[index];

                if (target.FiletypeID == ZLDFileTypeID.cmtfile)
                {
                    hasCmtFile = true;
                    binaryHeader.AddRange(BitConverter.GetBytes((uint)target.FiletypeID));
                    binaryHeader.AddRange(BitConverter.GetBytes((uint)sum));
                    binaryHeader.AddRange(BitConverter.GetBytes((uint)target.FileBinaryData.Length));
                    binaryHeader.AddRange(BitConverter.GetBytes(CalculateCRCccitt(target.FileBinaryData)));
                    binaryHeader.AddRange(BitConverter.GetBytes((ushort)0));
                    binaryHeader.AddRange(BitConverter.GetBytes(0));
                    binaryHeader.AddRange(BitConverter.GetBytes(0));
                    sum = sum + target.FileBinaryData.Length;
                }
            }

            if (!hasCmtFile)
            {
                binaryHeader.AddRange(BitConverter.GetBytes((uint)ZLDFileTypeID.cmtfile));
                binaryHeader.AddRange(BitConverter.GetBytes((uint)sum));
                binaryHeader.AddRange(BitConverter.GetBytes((uint)0));
                binaryHeader.AddRange(BitConverter.GetBytes((ushort)0));
                binaryHeader.AddRange(BitConverter.GetBytes((ushort)0));
                binaryHeader.AddRange(BitConverter.GetBytes(0));
                binaryHeader.AddRange(BitConverter.GetBytes(0));
            }

            // All other files follow in list order, matching the order their bytes were appended.
            for (int index = 0; index < fileList.Count; index++)
            {
                ZLDFileInfo target = fileList[index];

                if (target.FiletypeID != ZLDFileTypeID.codfile && target.FiletypeID != ZLDFileTypeID.cmtfile)
                {
                    binaryHeader.AddRange(BitConverter.GetBytes((uint)target.FiletypeID));
                    binaryHeader.AddRange(BitConverter.GetBytes((uint)sum));
                    binaryHeader.AddRange(BitConverter.GetBytes((uint)target.FileBinaryData.Length));
                    binaryHeader.AddRange(BitConverter.GetBytes(CalculateCRCccitt(target.FileBinaryData)));
                    // The version string is cut to at most major.minor, stripped of non-digits and
                    // limited to four digits before being stored as a ushort. Example: "1.23.4"
                    // becomes "1.23", then "123", stored as 123; "12.345.6" becomes "12345" and
                    // then "1234". A version with no digits makes Convert.ToUInt16 throw, and a
                    // null version throws on IndexOf.
                    System.Text.RegularExpressions.Regex notNumber = new System.Text.RegularExpressions.Regex("[^0-9]");
                    string fileVersion = target.FileVersion;
                    int firstDotSite = fileVersion.IndexOf(".");
                    if (firstDotSite != -1)
                    {
                        int secondDotSite = fileVersion.IndexOf(".", firstDotSite + 1);
                        if (secondDotSite != -1)
                        {
                            fileVersion = fileVersion.Substring(0, secondDotSite);
                        }
                    }
                    string fileverStr = notNumber.Replace(fileVersion, "");
                    if (fileverStr.Length > 4)
                    {
                        fileverStr = fileverStr.Remove(4);
                    }
                    binaryHeader.AddRange(BitConverter.GetBytes(Convert.ToUInt16(fileverStr)));
                    binaryHeader.AddRange(BitConverter.GetBytes(0));
                    binaryHeader.AddRange(BitConverter.GetBytes(0));
                    sum = sum + target.FileBinaryData.Length;
                }
            }

            // The 4-byte zero terminator counted by the +4 in the sizes above; file data starts
            // right after it.
            binaryHeader.AddRange(BitConverter.GetBytes((uint)0));

            byte[] zldheadbyte = binaryHeader.ToArray();

            List<byte> alldatalist = new List<byte>(headerSize + addheadbytesnumber * recordSize + databinarysize + 4);
            alldatalist.AddRange(zldheadbyte);
            alldatalist.AddRange(alreadybytes);

            // The CRC covers only the header and the records, not the terminator or the file data;
            // each file's data has its own CRC in its record.
            byte[] tmpverifydata = new byte[headerSize + addheadbytesnumber * recordSize];

            Array.Copy(alldatalist.ToArray(), 0, tmpverifydata, 0, headerSize + addheadbytesnumber * recordSize);

            ushort verifyDataCrc = CalculateCRCccitt(tmpverifydata);

            // The 8-byte prefix holds the marker, container version 3, the header CRC and update
            // status 0. DivideZLDFile reads the version at offset 2 and the CRC right after it,
            // and takes the CRC input from offset 8.
            datalist.AddRange(BitConverter.GetBytes((ushort)0xFFFF));
            datalist.AddRange(BitConverter.GetBytes(zldVersion));
            datalist.AddRange(BitConverter.GetBytes(verifyDataCrc));
            datalist.AddRange(BitConverter.GetBytes(updatestatus));

            datalist.AddRange(alldatalist.ToArray());
        }

        /// <summary>
        /// Returns ArgumentError when the path does not exist, and FileError on a wrong version, a
        /// CRC mismatch or any exception. On success it appends to fileList without clearing it.
        /// Each extracted file is also written to the temp folder, and files written before a
        /// failure stay there.
        /// </summary>
        public override ZLDResultCode DivideZLDFile(string zldPath, ref List<ZLDFileInfo> fileList)
        {
            try
            {
                FileInfo file = new FileInfo(zldPath);

                if (!file.Exists)
                    return ZLDResultCode.ArgumentError;

                // The file is read twice into whole-file buffers: alldatabyte feeds the header CRC
                // check and filedata feeds the per-file copies. A third stream then walks the
                // header fields.
                byte[] alldatabyte = new byte[file.Length];

                using (FileStream fileStream = new FileStream(zldPath, FileMode.Open, FileAccess.Read))
                {
                    using (BinaryReader reader = new BinaryReader(fileStream))
                        reader.Read(alldatabyte, 0, alldatabyte.Length);
                }

                long filelong = 0;
                byte[] filedata = null;

                using (FileStream fileStream = new FileStream(zldPath, FileMode.Open, FileAccess.Read))
                {
                    using (BinaryReader reader = new BinaryReader(fileStream))
                    {
                        filelong = fileStream.Length;

                        filedata = reader.ReadBytes((int)filelong);

                        reader.Close();
                    }
                }

                using (FileStream fileStream = new FileStream(zldPath, System.IO.FileMode.Open, FileAccess.Read))
                {
                    using (BinaryReader reader = new BinaryReader(fileStream))
                    {
                        // Skips the 0xFFFF marker; the reads that follow match the prefix and
                        // header layout that makeZldFileData writes.
                        fileStream.Seek(2, SeekOrigin.Begin);
                        ushort version = reader.ReadUInt16();

                        string tmppath = System.IO.Path.GetTempPath();
                        string filename = System.IO.Path.GetFileName(zldPath);
                        // Extracted files share the container's name in the temp folder and differ
                        // only by extension, so two entries of the same type overwrite each
                        // other's file.
                        string oldpath = tmppath + filename;

                        if (version != 3)
                            return ZLDResultCode.FileError;

                        HEADERV3 zldhead = new HEADERV3();

                        zldhead.Reserved1 = 0;
                        zldhead.FileVersion = version;
                        zldhead.CRC = reader.ReadUInt16();
                        // This position holds the update status that makeZldFileData writes.
                        zldhead.Reserved2 = reader.ReadUInt16();
                        zldhead.PLCType = reader.ReadUInt16();
                        zldhead.RequiredSystemVersion = reader.ReadUInt16();
                        zldhead.Reserved3 = reader.ReadUInt16();
                        zldhead.FilesCount = reader.ReadUInt16();
                        zldhead.BinaryDataSize = reader.ReadUInt32();

                        // Number of bytes covered by the header CRC, starting at offset 8 after
                        // the prefix. Example: 4 records give 12 + 4 * 24 = 108 bytes.
                        int verifydatabytenumber = 12 + zldhead.FilesCount * 24;

                        byte[] todealbyte = new byte[verifydatabytenumber];
                        Array.Copy(alldatabyte, 8, todealbyte, 0, verifydatabytenumber);

                        if (zldhead.CRC != CalculateCRCccitt(todealbyte))
                            return ZLDResultCode.FileError;

                        List<ZLDFileInfo> nowFileList = new List<ZLDFileInfo>();
                        for (int i = 0; i < zldhead.FilesCount; i++)
                        {
                            FILEDATAINFOV3 datainfo = new FILEDATAINFOV3();
                            datainfo.Reserved = new byte[8];

                            datainfo.FileType = reader.ReadUInt32();
                            datainfo.Jumpsize = reader.ReadUInt32();
                            datainfo.Size = reader.ReadUInt32();
                            datainfo.CRC = reader.ReadUInt16();
                            datainfo.FileVersion = reader.ReadUInt16();
                            datainfo.Reserved = reader.ReadBytes(8);

                            byte[] tofiledata = new byte[datainfo.Size];
                            // Jumpsize is an absolute offset into the whole file, matching how the
                            // writer counts the prefix. An offset or size beyond the end throws,
                            // and the catch reports it as FileError.
                            Array.Copy(filedata, datainfo.Jumpsize, tofiledata, 0, datainfo.Size);

                            if (datainfo.CRC != CalculateCRCccitt(tofiledata))
                                return ZLDResultCode.FileError;

                            // The stored ushort version becomes its decimal text, so a written
                            // "1.23" comes back as "123"; encoding that again yields 123 once
                            // more.
                            ZLDFileInfo addparm = new ZLDFileInfo
                            {
                                FiletypeID = (ZLDFileTypeID)datainfo.FileType,
                                FileVersion = datainfo.FileVersion.ToString(),
                                FileBinaryData = tofiledata
                            };

                            string fileName;
                            // cod and cmt get fixed extensions. Other types use the enum's
                            // ToString, which is the member name or, for a value with no member,
                            // its number.
                            if (addparm.FiletypeID == ZLDFileTypeID.codfile)
                                fileName = System.IO.Path.ChangeExtension(oldpath, ".cod");
                            else if (addparm.FiletypeID == ZLDFileTypeID.cmtfile)
                                fileName = System.IO.Path.ChangeExtension(oldpath, ".cmt");
                            else
                                fileName = System.IO.Path.ChangeExtension(oldpath, "." + addparm.FiletypeID.ToString());

                            addparm.FilePath = fileName;

                            BinaryWriter binWriter = new BinaryWriter(new FileStream(fileName, FileMode.Create, FileAccess.Write));
                            binWriter.Write(addparm.FileBinaryData);
                            binWriter.Close();

                            nowFileList.Add(addparm);
                        }

                        // Output order puts cod, cmt and any type with bit 0x0100 set first and
                        // the rest after, each group keeping its record order. Example: a type of
                        // 0x0105 has the bit set and lands in the first group, ahead of any type
                        // without it even if that one was recorded earlier.
                        for (int index = 0; index < nowFileList.Count; index++)
                        {
                            ZLDFileInfo target = nowFileList[index];

                            if (target.FiletypeID == ZLDFileTypeID.codfile || target.FiletypeID == ZLDFileTypeID.cmtfile)
                            {
                                fileList.Add(target);
                            }
                            else if ((((ushort)target.FiletypeID) & 0x0100) == 0x0100)
                            {
                                fileList.Add(target);
                            }
                        }

                        for (int index = 0; index < nowFileList.Count; index++)
                        {
                            ZLDFileInfo target = nowFileList[index];

                            if (target.FiletypeID != ZLDFileTypeID.codfile && target.FiletypeID != ZLDFileTypeID.cmtfile &&
                                (((ushort)target.FiletypeID) & 0x0100) != 0x0100)
                            {
                                fileList.Add(target);
                            }
                        }
                    }
                }
            }
            catch
            {
                return ZLDResultCode.FileError;
            }

            return ZLDResultCode.Success;
        }

        /// <summary>
        /// Returns true when the container holds any entry other than cod or cmt. It sets
        /// bReqSysCheck to false if that first such entry's version is below the header's required
        /// system version; otherwise bReqSysCheck stays true. No CRC is checked, and file-open
        /// errors propagate because nothing here is caught.
        /// </summary>
        public override bool IsIncludeSystemData(string zldfilepath, ref bool bReqSysCheck)
        {
            bool retVal = false;
            bReqSysCheck = true;

            uint ver;

            using (FileStream fileStream = new FileStream(zldfilepath, System.IO.FileMode.Open, FileAccess.Read))
            {
                using (BinaryReader reader = new BinaryReader(fileStream))
                {
                    fileStream.Seek(2, SeekOrigin.Begin);
                    ver = reader.ReadUInt16();

                    // Any other version returns false with bReqSysCheck still true.
                    if (ver == 3)
                    {
                        HEADERV3 zldhead = new HEADERV3();

                        zldhead.Reserved1 = 0;
                        zldhead.FileVersion = (ushort)ver;
                        zldhead.CRC = reader.ReadUInt16();
                        zldhead.Reserved2 = reader.ReadUInt16();
                        zldhead.PLCType = reader.ReadUInt16();
                        zldhead.RequiredSystemVersion = reader.ReadUInt16();
                        zldhead.Reserved3 = reader.ReadUInt16();
                        zldhead.FilesCount = reader.ReadUInt16();
                        zldhead.BinaryDataSize = reader.ReadUInt32();

                        for (int i = 0; i < zldhead.FilesCount; i++)
                        {
                            FILEDATAINFOV3 datainfo = new FILEDATAINFOV3();
                            datainfo.Reserved = new byte[8];

                            datainfo.FileType = reader.ReadUInt32();
                            datainfo.Jumpsize = reader.ReadUInt32();
                            datainfo.Size = reader.ReadUInt32();
                            datainfo.CRC = reader.ReadUInt16();
                            datainfo.FileVersion = reader.ReadUInt16();
                            datainfo.Reserved = reader.ReadBytes(8);

                            // Only the first record that is neither cod nor cmt is checked; the
                            // loop stops there, so versions in later records are ignored.
                            if ((datainfo.FileType != (uint)ZLDFileTypeID.cmtfile) && (datainfo.FileType != (uint)ZLDFileTypeID.codfile))
                            {
                                if (datainfo.FileVersion < zldhead.RequiredSystemVersion)
                                {
                                    bReqSysCheck = false;
                                }
                                retVal = true;
                                break;
                            }
                        }
                    }
                }
            }
            return retVal;
        }
    }
}
