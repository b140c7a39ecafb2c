/*
 * Builds and parses version-2 ZLD container files that bundle a code (PBL) section, a comment
 * section and a system image behind a fixed header, with CRC-CCITT checksums. Both makeZldFileData
 * overloads lay out an 8-byte prefix (0xFFFF, format 2, header CRC, management number 0), a
 * 12-byte header, 24-byte file entries and a 4-byte reserved tail. Each entry's start address is
 * counted from the start of the file. DivideZLDFile reverses this: it checks the header CRC and
 * each section CRC, then writes each section to a temporary file and lists it. IsIncludeSystemData
 * reads only the header to tell whether the system-image entry is filled in.
 */
using DataFileManager.Globals.Functions;
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Collections;
using System.Text.RegularExpressions;


namespace DataFileManager.ConfigurationManagement
{
    /// <summary>
    /// Version-2 implementation of the Zld operations; it holds no fields, so each call depends
    /// only on its arguments, the named file and GlobalFunctions.PLCType.
    /// </summary>
    class ZldV2 : Zld
    {
        /// <summary>
        /// Does nothing beyond the base constructor.
        /// </summary>
        public ZldV2() : base()
        {

        }

        /// <summary>
        /// ZLDファイルを作成します。
        /// CreateZLDFileメソッドから呼び出されます。
        /// 保有構成情報編集画面でZLD情報を作成する際はこちらを使用
        /// </summary>
        /// <param name="binaryData">PBLデータ</param>
        /// <param name="cmtFileData">コメントデータ</param>
        /// <param name="systemSoftwareData">システムイメージデータ</param>
        /// <param name="systemVersion">必須システムVersion</param>
        /// <param name="selectedSystem">選択システムのバージョン文字列</param>
        /// <param name="cmtFileInclude">コメント同梱・未同梱</param>
        /// <param name="datalist">出力先</param>
        public override void makeZldFileData(
            byte[] binaryData,
            byte[] cmtFileData,
            byte[] systemSoftwareData,
            ushort systemVersion,
            String selectedSystem,
            int cmtFileInclude,
            ref ArrayList datalist
            )
        {
            // Fix Value
            int fileInclude = 1;
            // Three entries are always written in the fixed order code, comment, system, even when
            // a section is empty. That is what lets readers use fixed offsets: the code entry at
            // 20, the comment entry at 44 and the system entry at 68, counted from the start of
            // the file. The management number stays 0 in the prefix and in every entry.
            ushort managementNumber = 0;
            // Format 2 is the word DivideZLDFile and IsIncludeSystemData require at offset 2.
            ushort fileFormat = 2;

            ushort headerCRC;
            byte[] headerData;
            ushort pblCRC;
            ushort cmtCRC;
            ushort sofCRC;

            //Pbl+Cmt+Sofの合算 
            //CRCの算出
            pblCRC = this.CalculateCRCccitt(binaryData);
            // Each section gets its own CRC before concatenation so its entry can carry it;
            // DivideZLDFile recomputes these over the extracted bytes and rejects the file on
            // mismatch.
            cmtCRC = this.CalculateCRCccitt(cmtFileData);
            sofCRC = this.CalculateCRCccitt(systemSoftwareData);

            //Pbl+Cmt+Sofデータ
            var payloadBytes = new List<byte>(binaryData.Length + cmtFileData.Length + systemSoftwareData.Length);
            // The order code, comment, system matters: the start addresses written below are
            // accumulated in this same order.
            payloadBytes.AddRange(binaryData);
            payloadBytes.AddRange(cmtFileData);
            payloadBytes.AddRange(systemSoftwareData);
            var payloadData = payloadBytes.ToArray();

            //ヘッダ作成
            var headerBytes = new List<byte>(binaryData.Length + cmtFileData.Length + systemSoftwareData.Length);
            headerBytes.AddRange(BitConverter.GetBytes(this.GetPlcType(GlobalFunctions.PLCType)));                                      //PLC種別
            headerBytes.AddRange(BitConverter.GetBytes(systemVersion));                                                                 //必須システムVersion
            headerBytes.AddRange(BitConverter.GetBytes(0));                                                                             //予備
            // The total counts everything after the 12-byte header: three 24-byte entries (72)
            // plus the 4-byte tail is 76, plus the payload. For example, 1000 code bytes, 200
            // comment bytes and no system image give 1276.
            headerBytes.AddRange(BitConverter.GetBytes(payloadData.Length + 76));                                                           //総計数バイト    

            // 96 = 8-byte prefix + 12-byte header + 72 bytes of entries + 4-byte tail, so the code
            // section starts right after the header block.
            int dataStartOffset = 96;

            //サンプルデータのヘッダ（頭の10byte文）
            //00 00 02 00 E0 0C C7 05 00 00 
            //4th/5th:Total Data Size See Other.
            headerBytes.AddRange(BitConverter.GetBytes(fileInclude));                        //対象ファイル
            headerBytes.AddRange(BitConverter.GetBytes(dataStartOffset));                        //PBLファイルスタートアドレス
            headerBytes.AddRange(BitConverter.GetBytes(binaryData.Length));                  //PBLファイルデータサイズ   
            headerBytes.AddRange(BitConverter.GetBytes(pblCRC));                             //PBLファイルのチェックサム
            headerBytes.AddRange(BitConverter.GetBytes(0));                                  //予備 
            headerBytes.AddRange(BitConverter.GetBytes(0));                                  //予備
            headerBytes.AddRange(BitConverter.GetBytes(managementNumber));                  //管理番号
            // Advancing by the code size makes the comment start point just past it; a 1000-byte
            // code section puts the comment at 1096.
            dataStartOffset += binaryData.Length;

            // The caller's include flag is written as given whatever the comment length; only the
            // start address falls back to 0 when cmtFileData is empty.
            headerBytes.AddRange(BitConverter.GetBytes(cmtFileInclude));                     //コメント有無
            if (cmtFileData.Length == 0)
            {
                headerBytes.AddRange(BitConverter.GetBytes(0));                              //コメントスタートアドレス
            }
            else
            {
                headerBytes.AddRange(BitConverter.GetBytes(dataStartOffset));                    //コメントスタートアドレス
            }
            headerBytes.AddRange(BitConverter.GetBytes(cmtFileData.Length));                 //コメントデータサイズ
            headerBytes.AddRange(BitConverter.GetBytes(cmtCRC));                             //コメントファイルのチェックサム
            headerBytes.AddRange(BitConverter.GetBytes(0));                                  //予備 
            headerBytes.AddRange(BitConverter.GetBytes(0));                                  //予備 
            headerBytes.AddRange(BitConverter.GetBytes(managementNumber));                  //管理番号
            dataStartOffset += cmtFileData.Length;


            // The system entry's first field holds a version number rather than an include flag;
            // writing 0 there with a 0 start address marks the slot as carrying no system image.
            if (systemSoftwareData.Length == 0)
            {
                //Sof
                headerBytes.AddRange(BitConverter.GetBytes(0));       //システムイメージファイルの抽出Version
                headerBytes.AddRange(BitConverter.GetBytes(0));                        //システムイメージファイルスタートアドレス

            }
            else
            {

                //先2桁を使って必要バージョンを作る。
                Regex reg = new Regex("[^0-9]");
                string str = selectedSystem;

                //1.11.*.* -> 1.11
                var pos = str.IndexOf(".");
                if (pos != -1)
                {
                    var pos2 = str.IndexOf(".", pos + 1);
                    if (pos2 != -1)
                    {
                        str = str.Substring(0, pos2);
                    }
                }
                var sofDVer = reg.Replace(str, "");
                if (sofDVer.Length > 3)
                {
                    sofDVer = sofDVer.Remove(3);
                }
                headerBytes.AddRange(BitConverter.GetBytes(Convert.ToInt32(sofDVer)));    //システムイメージファイルの抽出Version
                // At this point dataStartOffset is 96 plus the code and comment lengths, which is
                // where the system image begins.
                headerBytes.AddRange(BitConverter.GetBytes(dataStartOffset));                 //システムイメージファイルスタートアドレス
            }

            headerBytes.AddRange(BitConverter.GetBytes(systemSoftwareData.Length));                //システムデータファイルデータサイズ
            headerBytes.AddRange(BitConverter.GetBytes(sofCRC));                                   //システムイメージファイルのチェックサム
            headerBytes.AddRange(BitConverter.GetBytes(0));                                        //予備
            headerBytes.AddRange(BitConverter.GetBytes(0));                                        //予備
            headerBytes.AddRange(BitConverter.GetBytes(managementNumber));                        //管理番号
            // This reserved tail completes the 88-byte header and lies outside the header CRC
            // window.
            headerBytes.AddRange(BitConverter.GetBytes(0));                                        //予備
            headerData = headerBytes.ToArray();

            var headerAndPayloadBytes = new List<byte>(binaryData.Length + cmtFileData.Length + systemSoftwareData.Length);
            headerAndPayloadBytes.AddRange(headerData);
            headerAndPayloadBytes.AddRange(payloadData);
            // The CRC window is the 12-byte header plus three 24-byte entries, 84 bytes in all.
            // Because the header itself is 88 bytes, the window never reaches payload bytes.
            var checkData = new byte[84];              //ヘッダ+拡張情報ヘッダ+拡張データ( 00 00 02 00  ＋　拡張情報ヘッダ部　）
            Array.Copy(headerAndPayloadBytes.ToArray(), 0, checkData, 0, 84);
            headerCRC = this.CalculateCRCccitt(checkData);

        
            // The prefix is 8 bytes: 0xFFFF, the format, the header CRC and 0. That places the CRC
            // at offset 4, where DivideZLDFile reads it.
            datalist.AddRange(BitConverter.GetBytes((ushort)65535));
            datalist.AddRange(BitConverter.GetBytes(fileFormat));                                                   //File Format 
            datalist.AddRange(BitConverter.GetBytes(headerCRC));                                                    //チェックサム                                
            datalist.AddRange(BitConverter.GetBytes(managementNumber));                                            //End Of Header
            // Only the prefix and headerData are appended by this overload; payloadData is not
            // added to datalist.
            datalist.AddRange(headerData);
        }

        /// <summary>
        /// ZLDファイルを作成します。
        /// CreateZLDFileメソッドから呼び出されます。
        /// 立上げ作業でZLD情報を作成する際はこちらを使用
        /// </summary>
        /// <param name="fileList">格納するファイル一覧</param>
        /// <param name="systemVersion">必須システムVersion</param>
        /// <param name="datalist">出力先</param>
        public override void makeZldFileData(
           List<ZLDFileInfo> fileList,
           ushort systemVersion,
           ref ArrayList datalist
           )
            {
            // Fix Value
            ushort usManageNo = 0;
            // Here the entry count varies: one 24-byte entry per file, plus one zeroed placeholder
            // for each kind (code, comment, other) absent from the list. iFileHeaderlen and
            // iFileDataLen are the header and entry sizes.
            ushort usFileFormat = 2;
            int iFileHeaderlen = 12;
            int iFileDataLen = 24;
            int iFileInclude;

            ushort usHeaderCRC;
            ushort usTmpCRC;
            bool hasCodFile;
            bool hasCmtFile;
            bool hasSystemFile;

            // Pbl+Cmt+Sofデータサイズ取得
            int iFileDataSize = 0;
            // The summed payload size feeds the total-byte field and sizes the list buffers.
            for (int i = 0; i < fileList.Count; i++)
            {
                ZLDFileInfo zldFileInfo = fileList[i];
                iFileDataSize += zldFileInfo.FileBinaryData.Length;
            }

            //Pbl+Cmt+Sofデータ
            hasCodFile = false;
            hasCmtFile = false;
            hasSystemFile = false;

            var payloadBytes = new List<byte>(iFileDataSize);
            for (int i = 0; i < fileList.Count; i++)
            {
                ZLDFileInfo zldFileInfo = fileList[i];

                // Any type ID other than code or comment is treated as a system file, both here
                // and when entries are written.
                if (zldFileInfo.FiletypeID == ZLDFileTypeID.codfile)
                {
                    hasCodFile = true;
                }
                else if (zldFileInfo.FiletypeID == ZLDFileTypeID.cmtfile)
                {
                    hasCmtFile = true;
                }
                else
                {
                    hasSystemFile = true;
                }
            }

            AddFileBytesInRecordOrder(payloadBytes, fileList);
            var payloadData = payloadBytes.ToArray();

            // For example, one code file and two system files give 3 entries plus a comment
            // placeholder, so 4. Data then starts at 8+12+96+4 = 120.
            iFileInclude = fileList.Count;
            if (!hasCodFile)
            {
                iFileInclude++;
            }
            if (!hasCmtFile)
            {
                iFileInclude++;
            }
            if (!hasSystemFile)
            {
                iFileInclude++;
            }

            //ヘッダ作成
            var headerBytes = new List<byte>(iFileHeaderlen + iFileInclude * iFileDataLen + 4);
            headerBytes.AddRange(BitConverter.GetBytes(this.GetPlcType(GlobalFunctions.PLCType)));                                //PLC種別
            headerBytes.AddRange(BitConverter.GetBytes(systemVersion));                                                           //必須システムVersion
            headerBytes.AddRange(BitConverter.GetBytes(0));                                                                       //予備
            // As in the other overload, the total excludes the 12-byte header: it covers entries,
            // the 4-byte tail and all file data.
            headerBytes.AddRange(BitConverter.GetBytes(iFileInclude * iFileDataLen + iFileDataSize + 4));                         //総計数バイト

            // Offsets include the 8-byte prefix that is prepended to datalist at the end, so they
            // are absolute positions in the finished file.
            int dataStartOffset = 8 + iFileHeaderlen + iFileInclude * iFileDataLen + 4;


            // The flags are reset so each kind's loop can tell afterwards whether it wrote any
            // entry and a placeholder is needed.
            hasCodFile = false;
            // Entries are emitted by kind (code, comment, other), in the same order as payloadData.
            for (int i = 0; i < fileList.Count; i++)
            {
                ZLDFileInfo zldFileInfo = fileList[i];

                if (zldFileInfo.FiletypeID == ZLDFileTypeID.codfile)
                {
                    hasCodFile = true;
                    headerBytes.AddRange(BitConverter.GetBytes(1));                                               //対象ファイル
                    headerBytes.AddRange(BitConverter.GetBytes(dataStartOffset));                                     //PBLファイルスタートアドレス
                    headerBytes.AddRange(BitConverter.GetBytes(zldFileInfo.FileBinaryData.Length));               //PBLファイルデータサイズ   
                    usTmpCRC = CalculateCRCccitt(zldFileInfo.FileBinaryData);
                    headerBytes.AddRange(BitConverter.GetBytes(usTmpCRC));                                        //PBLファイルのチェックサム
                    headerBytes.AddRange(BitConverter.GetBytes(0));                                               //予備 
                    headerBytes.AddRange(BitConverter.GetBytes(0));                                               //予備
                    headerBytes.AddRange(BitConverter.GetBytes(usManageNo));                                      //管理番号
                    dataStartOffset += zldFileInfo.FileBinaryData.Length;
                }

            }

            // The code placeholder stores the current offset as its start address, whereas the
            // comment and system placeholders store 0. It adds no bytes, so the offset is not
            // advanced.
            if (!hasCodFile)
            {
                headerBytes.AddRange(BitConverter.GetBytes(0));                  //対象ファイル
                headerBytes.AddRange(BitConverter.GetBytes(dataStartOffset));        //PBLファイルスタートアドレス
                headerBytes.AddRange(BitConverter.GetBytes(0));                  //PBLファイルデータサイズ   
                usTmpCRC = 0x0000;
                headerBytes.AddRange(BitConverter.GetBytes(usTmpCRC));           //PBLファイルのチェックサム
                headerBytes.AddRange(BitConverter.GetBytes(0));                  //予備 
                headerBytes.AddRange(BitConverter.GetBytes(0));                  //予備
                headerBytes.AddRange(BitConverter.GetBytes(usManageNo));         //管理番号

            }

            hasCmtFile = false;
            for (int i = 0; i < fileList.Count; i++)
            {
                ZLDFileInfo zldFileInfo = fileList[i];

                if (zldFileInfo.FiletypeID == ZLDFileTypeID.cmtfile)
                {
                    hasCmtFile = true;
                    headerBytes.AddRange(BitConverter.GetBytes(1));                                               //対象ファイル
                    headerBytes.AddRange(BitConverter.GetBytes(dataStartOffset));                                     //コメントファイルスタートアドレス
                    headerBytes.AddRange(BitConverter.GetBytes(zldFileInfo.FileBinaryData.Length));               //コメントファイルデータサイズ   
                    usTmpCRC = CalculateCRCccitt(zldFileInfo.FileBinaryData);
                    headerBytes.AddRange(BitConverter.GetBytes(usTmpCRC));                                        //コメントファイルのチェックサム
                    headerBytes.AddRange(BitConverter.GetBytes(0));                                               //予備 
                    headerBytes.AddRange(BitConverter.GetBytes(0));                                               //予備
                    headerBytes.AddRange(BitConverter.GetBytes(usManageNo));                                      //管理番号
                    dataStartOffset += zldFileInfo.FileBinaryData.Length;
                }

            }
            // A placeholder takes the same 24 bytes as a real entry, which keeps the header length
            // equal to 12 + iFileInclude × 24 + 4.
            if (!hasCmtFile)
            {
                headerBytes.AddRange(BitConverter.GetBytes(0));                  //対象ファイル
                headerBytes.AddRange(BitConverter.GetBytes(0));                  //コメントファイルスタートアドレス
                headerBytes.AddRange(BitConverter.GetBytes(0));                  //コメントファイルデータサイズ   
                usTmpCRC = 0x0000;
                headerBytes.AddRange(BitConverter.GetBytes(usTmpCRC));           //コメントファイルのチェックサム
                headerBytes.AddRange(BitConverter.GetBytes(0));                  //予備 
                headerBytes.AddRange(BitConverter.GetBytes(0));                  //予備
                headerBytes.AddRange(BitConverter.GetBytes(usManageNo));         //管理番号
            }

            hasSystemFile = false;
            for (int i = 0; i < fileList.Count; i++)
            {
                ZLDFileInfo zldFileInfo = fileList[i];

                if ((zldFileInfo.FiletypeID != ZLDFileTypeID.codfile)
                    && (zldFileInfo.FiletypeID != ZLDFileTypeID.cmtfile))
                {
                    hasSystemFile = true;

                    Regex reg = new Regex("[^0-9]");
                    string str = zldFileInfo.FileVersion;

                    //1.11.*.* -> 1.11
                    var pos = str.IndexOf(".");
                    if (pos != -1)
                    {
                        var pos2 = str.IndexOf(".", pos + 1);
                        if (pos2 != -1)
                        {
                            str = str.Substring(0, pos2);
                        }
                    }
                    var sofDVer = reg.Replace(str, "");
                    if (sofDVer.Length > 4)
                    {
                        sofDVer = sofDVer.Remove(4);
                    }
                    headerBytes.AddRange(BitConverter.GetBytes(Convert.ToUInt32(sofDVer)));          //対象ファイルVersion
                    headerBytes.AddRange(BitConverter.GetBytes(dataStartOffset));                        //ファイルスタートアドレス
                    headerBytes.AddRange(BitConverter.GetBytes(zldFileInfo.FileBinaryData.Length));  //ファイルデータサイズ   
                    usTmpCRC = CalculateCRCccitt(zldFileInfo.FileBinaryData);
                    headerBytes.AddRange(BitConverter.GetBytes(usTmpCRC));                           //ファイルのチェックサム
                    headerBytes.AddRange(BitConverter.GetBytes(0));                                  //予備 
                    headerBytes.AddRange(BitConverter.GetBytes(0));                                  //予備
                    headerBytes.AddRange(BitConverter.GetBytes(usManageNo));                         //管理番号
                    dataStartOffset += zldFileInfo.FileBinaryData.Length;
                }
            }
            if (!hasSystemFile)
            {
                headerBytes.AddRange(BitConverter.GetBytes(0));                  //対象ファイル
                headerBytes.AddRange(BitConverter.GetBytes(0));                  //ファイルスタートアドレス
                headerBytes.AddRange(BitConverter.GetBytes(0));                  //ファイルデータサイズ   
                usTmpCRC = 0x0000;
                headerBytes.AddRange(BitConverter.GetBytes(usTmpCRC));           //ファイルのチェックサム
                headerBytes.AddRange(BitConverter.GetBytes(0));                  //予備 
                headerBytes.AddRange(BitConverter.GetBytes(0));                  //予備
                headerBytes.AddRange(BitConverter.GetBytes(usManageNo));         //管理番号
            }

            // This is the 4-byte tail counted in the total size but left out of the CRC window.
            headerBytes.AddRange(BitConverter.GetBytes(0));                          //予備
            var headerData = headerBytes.ToArray();

            //仮CRCの算出
            var headerAndPayloadBytes = new List<byte>(iFileHeaderlen + iFileInclude * iFileDataLen + 4 + iFileDataSize);
            headerAndPayloadBytes.AddRange(headerData);
            headerAndPayloadBytes.AddRange(payloadData);

            // The window is the header plus all entries, leaving out the tail; with 3 entries this
            // is 84 bytes, the same window DivideZLDFile checks.
            var checkData = new byte[iFileHeaderlen + iFileInclude * iFileDataLen];              //ヘッダ+拡張情報ヘッダ+拡張データ( 00 00 02 00  ＋　拡張情報ヘッダ部　）
            Array.Copy(headerAndPayloadBytes.ToArray(), 0, checkData, 0, iFileHeaderlen + iFileInclude * iFileDataLen);
            usHeaderCRC = CalculateCRCccitt(checkData);
            datalist.AddRange(BitConverter.GetBytes((ushort)65535));
            datalist.AddRange(BitConverter.GetBytes(usFileFormat));                                                 //File Format 
            datalist.AddRange(BitConverter.GetBytes(usHeaderCRC));                                                  //チェックサム                                
            datalist.AddRange(BitConverter.GetBytes(usManageNo));                                                   //End Of Header
            // Unlike the first overload, both header and payload follow the prefix, so datalist
            // receives the complete file.
            datalist.AddRange(headerAndPayloadBytes.ToArray());
        }


        /// <summary>
        /// ZLDファイルを分割します。
        /// .cmt、.cod、プログラムのみを作る
        /// 加算は未対応
        /// </summary>
        /// <param name="zldPath">対象となるZLDファイルのパス</param>
        /// <param name="fileList">出力する連想配列</param>
        /// <returns>処理結果</returns>
        public override ZLDResultCode DivideZLDFile(
            string zldPath,
            ref List<ZLDFileInfo> fileList
            )
        {
            // Any exception in the body becomes FileError, such as an I/O error or an Array.Copy
            // past the end of a short file. A missing file gives ArgumentError. A failed check
            // returns at once, leaving in fileList any entries already added and on disk any
            // temporary files already written.
            try
            {
                // File Size チェック
                FileInfo fh = new FileInfo(zldPath);
                if (!fh.Exists)
                {
                    return ZLDResultCode.ArgumentError;
                }
                // Despite its name, headerData receives the whole file, and every later offset
                // indexes into it.
                byte[] headerData = new byte[fh.Length];

                // CRCチェック
                using (var br = new BinaryReader(new FileStream(zldPath, FileMode.Open, FileAccess.Read)))
                {
                    br.Read(headerData, 0, headerData.Length);
                }

                using (var br = new BinaryReader(new FileStream(zldPath, FileMode.Open, FileAccess.Read)))
                {
                    long fileLen = br.BaseStream.Length;
                    byte[] fileData = new byte[fileLen];
                    br.ReadBytes((int)fileLen);
                    br.Close();
                }


                using (var br = new BinaryReader(new FileStream(zldPath, FileMode.Open, FileAccess.Read)))
                {
                    //ファイルバージョンチェック
                    br.BaseStream.Seek(2, SeekOrigin.Begin);
                    // The format word at offset 2 must be 2; other values return FileError before
                    // anything is extracted.
                    var ver = br.ReadUInt16();

                    // Outputs go to the temporary directory under the ZLD file's name with a new
                    // extension, so "a.zld" yields a.cod, a.cmt and a.bin there. FileMode.Create
                    // overwrites files of the same name from an earlier call.
                    string dir = System.IO.Path.GetTempPath();
                    string fname = System.IO.Path.GetFileName(zldPath);

                    if (ver != 2)
                    {
                        return ZLDResultCode.FileError;
                    }
                    // The stored CRC at offset 4 is compared with the CRC of the 84 bytes from
                    // offset 8, matching the writers' three-entry window.
                    var crc1 = BitConverter.ToUInt16(headerData, 4);
                    byte[] headerCheckData = new byte[84];
                    Array.Copy(headerData, 8, headerCheckData, 0, 84);
                    if (crc1 != CalculateCRCccitt(headerCheckData))
                    {
                        return ZLDResultCode.FileError;
                    }

                    //コードファイルチェック
                    byte[] pblData = new byte[BitConverter.ToInt32(headerData, 28)];
                    // The code size is read at offset 28 and its CRC at 32. The data is taken from
                    // fixed offset 96 rather than the stored start address, so this relies on the
                    // three-entry layout.
                    Array.Copy(headerData, 96, pblData, 0, pblData.Length);
                    if (BitConverter.ToUInt16(headerData, 32) != CalculateCRCccitt(pblData))
                    {
                        return ZLDResultCode.FileError;
                    }

                    var pblInfo = new ZLDFileInfo();
                    pblInfo.FiletypeID = ZLDFileTypeID.codfile;
                    // Code and comment sections carry no version in the file, so both get "000".
                    pblInfo.FileVersion = "000";
                    pblInfo.FileBinaryData = pblData;
                    string tmpPath = System.IO.Path.ChangeExtension(dir + fname,".cod");
                    var pblWriter = new BinaryWriter(new FileStream(tmpPath, FileMode.Create, FileAccess.Write));                    
                    pblWriter.Write(pblInfo.FileBinaryData);
                    pblWriter.Close();
                    pblInfo.FilePath = tmpPath;
                    fileList.Add(pblInfo);

                    //コメントファイルチェック
                    byte[] cmtData = new byte[BitConverter.ToInt32(headerData, 52)];

                    // The comment size is at 52 and its CRC at 56, with the data directly after
                    // the code. A zero-length comment still yields an entry and an empty .cmt
                    // file.
                    Array.Copy(headerData, 96 + pblData.Length, cmtData, 0, cmtData.Length);
                    if (BitConverter.ToUInt16(headerData, 56) != CalculateCRCccitt(cmtData))
                    {
                        return ZLDResultCode.FileError;
                    }

                    var cmtInfo = new ZLDFileInfo();
                    cmtInfo.FiletypeID = ZLDFileTypeID.cmtfile;
                    cmtInfo.FileVersion = "000";
                    cmtInfo.FileBinaryData = cmtData;
                    tmpPath = System.IO.Path.ChangeExtension(dir + fname, ".cmt");
                    var cmtWriter = new BinaryWriter(new FileStream(tmpPath, FileMode.Create, FileAccess.Write));
                    cmtWriter.Write(cmtInfo.FileBinaryData);
                    cmtWriter.Close();
                    cmtInfo.FilePath = tmpPath;
                    fileList.Add(cmtInfo);

                    //プログラムファイルチェック
                    var datasize = BitConverter.ToInt32(headerData, 76);
                    // The system section is extracted only when its size at offset 76 is nonzero;
                    // its CRC is at 80 and it follows the comment data.
                    if (datasize != 0)
                    {
                        byte[] mainData = new byte[datasize];
                        
                        Array.Copy(headerData, 96 + pblData.Length + cmtData.Length, mainData, 0, mainData.Length);
                        if (BitConverter.ToUInt16(headerData, 80) != CalculateCRCccitt(mainData))
                        {
                            return ZLDResultCode.FileError;
                        }
                        // Offset 68 holds the number the writer derived from the version string,
                        // so 111 comes back as the string "111", not "1.11".
                        var version = BitConverter.ToUInt32(headerData, 68);

                        var mainInfo = new ZLDFileInfo();
                        // Every extracted system image is tagged FC6AC16XXXE, whatever it holds.
                        mainInfo.FiletypeID = ZLDFileTypeID.FC6AC16XXXE;
                        mainInfo.FileVersion = version.ToString();
                        mainInfo.FileBinaryData = mainData;
                        tmpPath = System.IO.Path.ChangeExtension(dir + fname, ".bin");
                        var mainWriter = new BinaryWriter(new FileStream(tmpPath, FileMode.Create, FileAccess.Write));
                        mainWriter.Write(mainInfo.FileBinaryData);
                        mainWriter.Close();
                        mainInfo.FilePath = tmpPath;
                        fileList.Add(mainInfo);
                    }

                }
                return ZLDResultCode.Success;
            }
            catch
            {
                return ZLDResultCode.FileError;
            }
        }        



        /// <summary>
        /// ZLDファイルに、提供システム情報を含んでいるかをチェックする。
        /// </summary>
        /// <param name="zldfilepath">対象となるZLDファイルのパス</param>
        /// <param name="bReqSysCheck">必須システムよりも新しいシステム版数を含んでいるか。</param>
        /// <returns>提供システム情報を含んでいればtrue</returns>
        public override bool IsIncludeSystemData(
            string zldfilepath,
            ref bool bReqSysCheck
            )
        {
            // Only format 2 is examined; for any other format the result stays false and
            // bReqSysCheck stays true. Exceptions from opening or reading, such as a missing or
            // short file, are not caught here.
            bool result = false;

            // Defaulting to true means the flag is cleared only when a system entry exists and its
            // version is below the required one.
            bReqSysCheck = true;

            using (var fs = new System.IO.FileStream(zldfilepath, System.IO.FileMode.Open, System.IO.FileAccess.Read))
            using (var br = new System.IO.BinaryReader(fs))
            {
                //1.ヘッダ情報を後部	
                fs.Seek(2, System.IO.SeekOrigin.Begin);
                var ver = br.ReadUInt16();

                //ファイルバージョンが 2 であること
                if (ver == 2)//zld version is 2.
                {
                    HEADERV2 header = new HEADERV2();
                    header.Reserved1 = 0;
                    header.FileVersion = ver;
                    // Reads follow the written layout in sequence: CRC at 4, the management word
                    // at 6, the PLC type at 8, the required version at 10, reserved bytes at 12
                    // and the total size at 16. The entries then start at 20.
                    header.CRC = br.ReadUInt16();
                    header.Reserved2 = br.ReadUInt16();
                    header.PLCType = br.ReadUInt16();
                    header.RequiredSystemVersion = br.ReadUInt16();
                    header.Reserved3 = br.ReadUInt32();
                    header.BinaryDataSize = br.ReadUInt32();

                    FILEDATAINFOV2 pbl = new FILEDATAINFOV2();
                    pbl.Reserved = new byte[10];
                    // Each entry is read as 4+4+4+2 bytes plus 10 reserved bytes, which is the
                    // 24-byte size the writers use.
                    pbl.includedornot = br.ReadUInt32();
                    pbl.Jumpsize = br.ReadUInt32();
                    pbl.Size = br.ReadUInt32();
                    pbl.CRC = br.ReadUInt16();
                    pbl.Reserved = br.ReadBytes(10);


                    FILEDATAINFOV2 cmt = new FILEDATAINFOV2();
                    cmt.Reserved = new byte[10];
                    cmt.includedornot = br.ReadUInt32();
                    cmt.Jumpsize = br.ReadUInt32();
                    cmt.Size = br.ReadUInt32();
                    cmt.CRC = br.ReadUInt16();
                    cmt.Reserved = br.ReadBytes(10);


                    FILEDATAINFOV2 sof = new FILEDATAINFOV2();
                    sof.Reserved = new byte[10];
                    // In the system entry this first field is the version number written by
                    // makeZldFileData, not an include flag, so the comparison below is version
                    // against version.
                    sof.includedornot = br.ReadUInt32();
                    sof.Jumpsize = br.ReadUInt32();
                    sof.Size = br.ReadUInt32();
                    sof.CRC = br.ReadUInt16();
                    sof.Reserved = br.ReadBytes(10);


                    // Any nonzero field marks the system image as present. If the stored version
                    // is 111 and the required version is 112, bReqSysCheck becomes false while the
                    // result is still true.
                    if (sof.includedornot != 0 || sof.Jumpsize != 0 || sof.Size != 0 || sof.CRC != 0)
                    {
                        if (sof.includedornot < header.RequiredSystemVersion)
                        {

                            bReqSysCheck = false;

                        }
                        result = true;
                    }

                }
            }
            return result;
        }
    }



    /// <summary>
    /// 構成管理「ZLDファイル」用拡張ファイルフォーマットファイルのヘッダ 
    /// </summary>
    public class HEADERV3
    {
        /// <summary>
        /// These fields match the version-2 header read above up to RequiredSystemVersion. From
        /// there Reserved3 is 16 bits wide and FilesCount sits before BinaryDataSize.
        /// </summary>
        public UInt16 Reserved1; //00 00
        public UInt16 FileVersion; //02 00

        public UInt16 CRC;
        public UInt16 Reserved2; //6,7 Reserved
        public UInt16 PLCType; //8,9 PLCType  デバイス番号
        public UInt16 RequiredSystemVersion; // システム版数
        public UInt16 Reserved3;
        public UInt16 FilesCount;
        public UInt32 BinaryDataSize;
    }

    /// <summary>
    /// 構成管理「ZLDファイル」用拡張ファイルフォーマットファイルのデータ 
    /// </summary>
    public class FILEDATAINFOV3
    {
        /// <summary>
        /// The byte ranges noted on these fields describe a 26-byte record, with a 16-bit
        /// FileVersion between the CRC and 10 reserved bytes; the entries written above are 24
        /// bytes.
        /// </summary>
        public UInt32 FileType; //0x00000000 - 0x00000003
        public UInt32 Jumpsize; //0x00000004 - 0x00000007
        public UInt32 Size; //0x00000008 - 0x0000000B
        public UInt16 CRC;  //0x0000000C - 0x0000000D
        public UInt16 FileVersion; //0x0000000E - 0x0000000F
        public byte[] Reserved; //0x00000010 - 0x00000019
    }
}
