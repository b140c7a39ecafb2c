/*
 * Reads a binary comment file for a PLC project: it loads the whole file, checks a four-byte
 * marker at offset 4, and turns every byte from offset 8 onward into a list that one parsing loop
 * walks through. The loop reads a one-byte section tag and hands a shared, by-ref index to the
 * reader for that section. Each reader must move the index exactly past its own payload, or the
 * next tag byte is read from the wrong place. Tag names and comments keyed by device address, plus
 * custom monitor records, are kept in instance collections for the lookup methods. The project
 * name, the text encoding and the version byte are stored while parsing, and later sections depend
 * on them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;

namespace DataFileManager.ConfigurationManagement
{
  /// <summary>
  /// Use ReadCMTFile first; the lookup and getter methods then return what that call stored.
  /// </summary>
  public class CMTFile
  {

    /// <summary>
    ///  Constructor
    /// </summary>
    public CMTFile()
    {
      // The collections are emptied here, and ReadCMTFile empties them again before each read.
      DeviceAddrTagNameMap.Clear();
      DeviceAddrTagCmtMap.Clear();
      customMonitorList.Clear();
    }

    /// <summary>
    /// This is static, so every instance shares it, and the file name section of the most recent
    /// parse overwrites it.
    /// </summary>
    public static string ProjectName
    {
      set { projectName = value; }
      get { return projectName; }
    }
    /// <summary>
    /// This returns the live dictionary, not a copy, so a caller's edits change later lookups, and
    /// the next ReadCMTFile clears it.
    /// </summary>
    public Dictionary<string, string> GetCommentAddressMap() { return this.DeviceAddrTagCmtMap; }

    /// <summary>
    /// Looks up the comment only; tag names live in the other map.
    /// </summary>
    public string GetComment(string deviceAddress)
    {
      String comment = "";

      // If the address is missing, TryGetValue sets comment to null, so the method returns null
      // rather than the empty string it started with. A null deviceAddress throws
      // ArgumentNullException.
      DeviceAddrTagCmtMap.TryGetValue(deviceAddress, out comment);

      return comment;
    }

    /// <summary>
    /// This returns the same list that ReadCustomMonitorDialogBoxComments clears and refills.
    /// </summary>
    public List<global::DataFileManager.CommonInterfaces.ICustomMonitorData> GetCustomMonitorList()
    {
      return customMonitorList;
    }

    /// <summary>
    /// This is static and shared. The top-level parse sets it before reading, an encoding section
    /// may replace it, and most string fields after that point are decoded with it.
    /// </summary>
    public static System.Text.Encoding FileEncoding
    {
      set { fileEncoding = value; }
      get { return fileEncoding; }
    }

    /// <summary>
    /// These are the one-byte tags that start each section in the parsed data. The main loop
    /// compares them against the byte at the current index.
    /// </summary>
    private const byte TagNameCommentSectionV5 = 0x01;
    private const byte FileNameSection = 0x02;
    private const byte CustomMonitorSection = 0x03;
    private const byte BookMarkSection = 0x04;
    private const byte RungCommentSection = 0x05;
    private const byte TagNameCommentSectionV6 = 0x06;
    private const byte EncodingSection = 0x07;
    private const byte SubroutineSection = 0x08;
    private const byte RungCommentsWithFormatting = 0x09;
    private const byte RungCommentsWithoutFormatting = 0x0A;
    private const byte RemoteHostListSection = 0x0B;                //REMS on BT1 Downloaded Data 2020/06/16
    private const byte E_MailAddressBookCommentSection = 0x0C;      //REMS on BT1 Downloaded Data 2021/02/008
    private const byte ProtectedSubroutineSection = 0x0D;  

    /// <summary>
    /// The overflow tag and 0x12 are matched by the main loop but carry no payload. Only the tag
    /// byte is consumed.
    /// </summary>
    private const byte CommentOverflow = 0xFF;
    private const byte ScriptFilesSection = 0x0E;
    private const byte FunctionBlockInfoSection = 0x0F;
    private const byte TextObjectInfoSection = 0x10;
    private const byte RecipeObjectInfoSection = 0x11;
    private const byte UserDefineMacroSection = 0x13;
    private const byte RemoteBluetoothDeviceListComments = 0x14;
    private const byte VersionNumberSection = 0x15;

    /// <summary>
    /// This is static storage behind ProjectName, set from the file name section.
    /// </summary>
    private static string projectName = "";
    /// <summary>
    /// This is static storage behind FileEncoding. It starts as UTF-8, and the top-level parse
    /// resets it before each read.
    /// </summary>
    private static System.Text.Encoding fileEncoding = System.Text.Encoding.UTF8;
    /// <summary>
    /// This maps a converted device address string to its comment. Only the first comment seen for
    /// an address is kept.
    /// </summary>
    private Dictionary<string, string> DeviceAddrTagCmtMap = new Dictionary<string, string>();
    /// <summary>
    /// This is set by the version section. Zero means operand addresses and rung step numbers are
    /// two bytes; any positive value makes them four bytes. ReadCMTFile does not reset it, so it
    /// keeps its earlier value unless a file has a version section.
    /// </summary>
    private int CommentVersionNumber = 0;
    /// <summary>
    /// This maps a converted device address string to its tag name, keeping only the first name
    /// seen.
    /// </summary>
    private Dictionary<string, string> DeviceAddrTagNameMap = new Dictionary<string, string>();
    /// <summary>
    /// This is filled by ReadCustomMonitorDialogBoxComments, with one entry per named custom
    /// monitor.
    /// </summary>
    private List<global::DataFileManager.CommonInterfaces.ICustomMonitorData> customMonitorList = new List<global::DataFileManager.CommonInterfaces.ICustomMonitorData>();

    /// <summary>
    /// Computes a reflected CRC-16 with polynomial 0x8408, initial value 0 and no final XOR. Each
    /// byte is XORed into the low bits and then shifted out one bit at a time. For the single byte
    /// 0x01 the result is 0x1189.
    /// </summary>
    private UInt16 CalculateCRCccitt(byte[] byteArray)
    {
      UInt16 crc = 0x0000;

      int len = byteArray.Length;
      for (int i = 0; i < len; ++i)
      {
        byte ch = (i < len) ? byteArray[i] : (byte)0xFF;

        crc = (UInt16)(crc ^ ch);
        for (int j = 0; j < 8; ++j)
        {
          // When the low bit is set, the register is shifted right and XORed with 0x8408;
          // otherwise it is only shifted right.
          crc = (UInt16)(((crc & 0x0001) > 0) ? ((crc >> 1) ^ 0x8408) : (crc >> 1));
        }
      }

      return crc;
    }

    /// <summary>
    /// Reads a four-byte code page number at index and makes it the encoding for the rest of the
    /// parse.
    /// </summary>
    private void GetCommentDataEncoding(List<byte> commentData,ref int index)
    {
      byte[] baEncoding = new byte[4];

      try
      {
        // CopyTo throws if fewer than four bytes remain, and the catch below then chooses UTF-8.
        commentData.CopyTo(index, baEncoding, 0, baEncoding.Length);

        // BitConverter reads the integer in the machine's byte order. An unknown or unsupported
        // code page makes GetEncoding throw, and the catch falls back as well.
        FileEncoding = System.Text.Encoding.GetEncoding(BitConverter.ToInt32(baEncoding, 0));
      }
      catch 
      {
        // Any failure leaves UTF-8 as the encoding instead of ending the parse.
        FileEncoding = System.Text.Encoding.UTF8;
      }
      finally
      {
        // The index moves by four whether or not the code page was usable, so the next tag byte is
        // found in either case.
        index += 4;
      }
    }


    //
    // Get Subroutine Name Section
    //
    private void RetrieveDataFromCommendDownloadData(List<byte> commentData, ref int index, bool protectedSubroutines)
    {
      // Get the Number of Subroutines
      int numberOfSubroutines = commentData[index++];

      // A count byte of 0 stands for 256 subroutines, so a section cannot hold zero entries.
      if (numberOfSubroutines == 0) numberOfSubroutines = 256;

      // Each record is a subroutine number byte, a name length byte and the name bytes. In the
      // protected variant, a password length byte and the password bytes follow.
      for (int lp = 0; lp < numberOfSubroutines; lp++)
      {
        byte subroutineNumber = commentData[index++];
        int length = commentData[index++];
        byte[] bc = new byte[length];
        commentData.CopyTo(index, bc, 0, length);
        string name = FileEncoding.GetString(bc);
        index += length;

        // Only the protected-subroutine tag passes true. The password bytes are handed to
        // DecryptString and then skipped.
        if (protectedSubroutines)
        {
          // Extract Password
          int length2 = commentData[index++];
          byte[] passwordBytes = new byte[length2];
          commentData.CopyTo(index, passwordBytes, 0, length2);
          global::DataFileManager.Globals.Functions.GlobalFunctions.DecryptString(passwordBytes);
          index += length2;
        }
      }
      // Next Section       
    }

    /// <summary>
    /// Reads a tag name and comment section. It has a one-byte group count; each group is an
    /// operator code, a four-byte operand count, and then per operand an address, a flag byte and
    /// optional name and comment strings.
    /// </summary>
    private void SetSymbolsOfDownloadedData(List<byte> commentData, ref int index, bool isBorlandCommentData)
    {
      // This is a single byte, so there are at most 255 groups, and 0 means the section has no
      // groups.
      byte numberOfComments = commentData[index++];			// Get the Number of Comments
      Console.WriteLine("SetSymbolsOfDownloadedData");
      Console.WriteLine(numberOfComments.ToString());

      for (int lp = 0; lp < numberOfComments; lp++)
      {
        string operatorStr = "";
        uint operandData;
        string operand;
        string cmt;
        string tagname;
        byte iolock;
        byte[] operands;
        byte tagNameorcomments;
        UInt32 numberOfOperands;

        // The operator code picks the device letter prefix. Codes 8, 9 and anything above 15 fall
        // to the default and get "I".
        byte operatorData = commentData[index++]; // BCD operator

        switch (operatorData)
        {
          case 0:
            operatorStr = "I";
            break;
          case 1:
            operatorStr = "Q";
            break;
          case 2:
            operatorStr = "M";
            break;
          case 3:
            operatorStr = "R";
            break;
          case 4:
            operatorStr = "T";
            break;
          case 5:
            operatorStr = "C";
            break;
          case 6:
            operatorStr = "D";
            break;
          case 7:
            operatorStr = "L";
            break;
          case 10:
            operatorStr = "TC";
            break;
          case 11:
            operatorStr = "TP";
            break;
          case 12:
            operatorStr = "CC";
            break;
          case 13:
            operatorStr = "CP";
            break;
          case 14:
            operatorStr = "B";
            break;
          case 15:
            operatorStr = "AI";
            break;
          default:
            operatorStr = "I";
            break;
        }

        // These four bytes form the operand count in little-endian order, with the first byte
        // lowest.
        uint d0 = commentData[index++];
        uint d1 = commentData[index++];
        uint d2 = commentData[index++];
        // The top byte is shifted into bits 24–31 as an int. The unchecked mask keeps the sign bit
        // when the byte is 0x80 or above.
        int d3 = (commentData[index++] << 24) & unchecked((int)0xFF000000);

        d2 = (d2 << 16) & 0x00FF0000;
        d1 = (d1 << 8) & 0x0000FF00;
        d0 = (d0 << 0) & 0x000000FF;
        // For example, the bytes 0x02 0x01 0x00 0x00 give an operand count of 0x0102, which is
        // 258.
        numberOfOperands = (uint)d3 | d2 | d1 | d0;

        Console.WriteLine("SetSymbolsOfDownloadedData nOperands");
        Console.WriteLine(numberOfOperands.ToString());
        // Retrieve the number of operations
        for (UInt32 data = 0; data < numberOfOperands; data++)
        {
          uint operandLSB;
          // The address width depends on the version byte, so a version section has to come before
          // this section for four-byte addresses to be read.
          if (CommentVersionNumber > 0)
          {
            operandLSB = 0;
            operandLSB |= (0x000000FF & (uint)commentData[index++]);
            operandLSB |= (0x0000FF00 & (uint)(commentData[index++] << 8));
            operandLSB |= (0x00FF0000 & (uint)(commentData[index++] << 16));
            operandLSB |= (0xFF000000 & (uint)(commentData[index++] << 24));
          }
          else
          {
            // The first byte read is used as the low byte. For example, 0x2C 0x01 gives 300, which
            // becomes "M300" when the operator is M.
            byte operandMSB = commentData[index++];
            operandLSB = 0;
            operandLSB = (0x0000FF00 & (uint)commentData[index++] << 8) |
                                    (0x000000FFu & operandMSB);
          }

          // The prefix and number are joined and then passed through two global conversion
          // functions. The resulting string is the key in both maps.
          operand = operatorStr + operandLSB.ToString();
          // Bit指定追加処理
          operand = global::DataFileManager.Globals.Functions.GlobalFunctions.ConvertStringIntoAllocationNumberFormat(operand);

          // 言語対応アドレス変換
          operand = global::DataFileManager.Globals.Functions.GlobalFunctions.ConvertToLanguageSpecificAllocationNumber(operand);
          // Flag bits: 0x01 means a tag name follows, 0x02 means a comment follows, and 0x04 means
          // the high nibble holds a bit index.
          tagNameorcomments = commentData[index++]; // get the TagName Flag

          if (4 == (tagNameorcomments & 0x04)) // Check if Bit Index  Flag is available
          {
            // For a flag of 0x35, bit 0x04 is set and the high nibble is 3, so ".03" is appended;
            // bit 0x01 then says a name follows.
            byte bitIndex = (byte)((tagNameorcomments >> 4) & 0x0F); // DownLoad 時は常時0-3bit : Normally 0-3bit at the time of D / L.
            operand = operand + "." + bitIndex.ToString("00");
          }

          // Get Tagname if available
          if ((tagNameorcomments & 0x01) == 0x01)
          {
            if (!global::DataFileManager.Globals.Functions.GlobalFunctions.IsValidAllocationNumber(operand)) // IO Allocation are not stored in Symbol List
              return;

            byte numberOfBytes = commentData[index++];
            operands = new byte[numberOfBytes];
            commentData.CopyTo(index, operands, 0, numberOfBytes);

            index += numberOfBytes;
            tagname = FileEncoding.GetString(operands);
            // A duplicate address keeps the name read first, and later names are skipped silently.
            if (!DeviceAddrTagNameMap.ContainsKey(operand))
            {
              DeviceAddrTagNameMap.Add(operand, tagname);
            }
            operands = null;
          }
          else
          {
            tagname = "";
          }

          // Get Comments if available
          if ((tagNameorcomments & 0x02) == 0x02)
          {
            // extract Comments
            byte numberOfBytes = commentData[index++];
            operands = new byte[numberOfBytes];
            commentData.CopyTo(index, operands, 0, numberOfBytes);

            index += numberOfBytes;
            cmt = FileEncoding.GetString(operands);
            // As with names, only the first comment for an address is stored.
            if (!DeviceAddrTagCmtMap.ContainsKey(operand))
            {
              DeviceAddrTagCmtMap.Add(operand, cmt);
            }
            operands = null;
          }
          else
          {
            cmt = "";
          }
          Console.WriteLine("operand = " + operand + ",name = " + tagname + ",comment = " + cmt);
        }
      }
    }

    /// <summary>
    /// Walks the same layout as the custom monitor section. It moves the index past each name and
    /// each five-byte entry while building operand strings.
    /// </summary>
    private void SetSymbolsOfDownloadedData(List<byte> binary_data, ref int index)
    {
      byte num_customname;

      // The count of named monitors is one byte.
      num_customname = binary_data[index++];

      for (int i = 0; i < num_customname; i++)
      {
        byte[] custom_name = null;
        byte data_len;

        data_len = binary_data[index++];

        custom_name = new byte[data_len];
        for (int j = 0; j < data_len; j++)
          custom_name[j] = binary_data[index++];

        byte num_data;

        num_data = binary_data[index++];

        Console.WriteLine("CustomMonitorData SetSymbolsOfDownloadedData");
        Console.WriteLine(num_data.ToString());
        for (int j = 0; j < num_data; j++)
        {
          byte monitor_typekind;
          byte kind;
          string kindStr;
          bool bi = false;

          // Each entry is a type byte, a kind byte and a two-byte little-endian address.
          monitor_typekind = binary_data[index++];

          kind = binary_data[index++];

          // The low nibble of the kind selects the device letter. Kinds 7 and 9 map to D and L
          // with a bit number taken from the high nibble.
          switch (kind & 0x0f)
          {
            case 0:
              kindStr = "I";
              break;
            case 1:
              kindStr = "Q";
              break;
            case 2:
              kindStr = "M";
              break;
            case 3:
              kindStr = "R";
              break;
            case 4:
              kindStr = "T";
              break;
            case 5:
              kindStr = "C";
              break;
            case 6:
              kindStr = "D";
              break;
            case 7:
              bi = true;
              kindStr = "D";
              break;
            case 8:
              kindStr = "L";
              break;
            case 9:
              bi = true;
              kindStr = "L";
              break;
            case 14:
              kindStr = "B";
              break;
            case 15:
              kindStr = "AI";
              break;

            default:
              kindStr = "I";
              break;

          }

          byte l, h;

          l = binary_data[index++];
          h = binary_data[index++];

          string operand;
          UInt32 temp;
          // For example, l = 0x0A and h = 0x00 give 10.
          temp = (UInt32)(((h << 8) & 0xFF00) | (l & 0x00FF));
          operand = kindStr + temp.ToString();
          // Bit指定アドレス 表記変換
          operand = global::DataFileManager.Globals.Functions.GlobalFunctions.ConvertStringIntoAllocationNumberFormat(operand);

          // The bit suffix here is not zero-padded, unlike the ".NN" form in the tag name section.
          if (bi)
          {
            operand += string.Format(".{0}", ((kind >> 4) & 0x0f));
          }
        }

      }
    }

    /////////////////////////////////////////////////////////////////////////////////
    // Function    : ReadRungComments
    // Description :
    /////////////////////////////////////////////////////////////////////////////////
    private void ReadRungComments(List<byte> commentData, ref int index, bool withFormatting)
    {
      // Reads a two-byte little-endian count. Each rung comment is a step number (four bytes when
      // the version byte is positive, otherwise two) followed by a two-byte length and the text.
      try
      {
        int num_of_cmt = 0;

        // The first byte is the low byte. For example, 0x03 0x00 means three comments.
        num_of_cmt |= (0xff & (int)commentData[index++]);
        num_of_cmt |= (0xff00 & (int)commentData[index++] << 8);

        byte[] cmt_str = null;
        Console.WriteLine("ReadRungComments");
        Console.WriteLine(num_of_cmt.ToString());
        for (int lp = 0; lp < num_of_cmt; lp++)
        {

          UInt32 step_num = 0;

          // The step width follows CommentVersionNumber in the same way as operand addresses in
          // the tag name section.
          if (CommentVersionNumber > 0)
          {
            step_num |= (0x000000FFu & commentData[index++]);
            step_num |= (0x0000FF00 & (uint)(commentData[index++] << 8));
            step_num |= (0x00FF0000 & (uint)(commentData[index++] << 16));
            step_num |= (0xFF000000 & (uint)(commentData[index++] << 24));
          }
          else
          {
            step_num |= ((uint)(0xff & (int)commentData[index++]));
            step_num |= ((0xff00 & (uint)commentData[index++] << 8));
          }
          // The text length is two bytes little-endian, so one comment can be up to 65535 bytes.
          int length = 0;
          length |= (0xff & commentData[index++]);
          length |= (0xff00 & commentData[index++] << 8);

          // A length running past the end of the list makes CopyTo throw. ReadCMTFile then turns
          // that into -2.
          cmt_str = new byte[length];
          commentData.CopyTo(index, cmt_str, 0, length);
          index = index + length;

          string strEncode = FileEncoding.GetString(cmt_str);
          if (strEncode != "")
          {
            Console.WriteLine(strEncode);
          }
        }
        if (cmt_str != null) cmt_str = null;
      }
      catch (Exception ex)
      {
        throw ex;
      }
    }

    /// <summary>
    /// Builds one CustomMonitorData per named monitor. Each one gets allocation strings and monitor
    /// types for its stored entries, and the rest of its slots are blanked.
    /// </summary>
    private void ReadCustomMonitorDialogBoxComments(List<byte> commentData, ref int index)
    {
      try
      {
        // Clearing here means that if the data has more than one custom monitor section, only the
        // last one is kept.
        customMonitorList.Clear();

        byte num_customname;
        Console.WriteLine("ReadCustomMonitorDialogBoxComments");
        num_customname = commentData[index++];

        for (int i = 0; i < num_customname; i++)
        {
          global::DataFileManager.DataClasses.CustomMonitorData customMonData = new global::DataFileManager.DataClasses.CustomMonitorData();
          byte[] custom_name = null;
          byte data_len;

          data_len = commentData[index++];

          custom_name = new byte[data_len];
          for (int j = 0; j < data_len; j++)
            custom_name[j] = commentData[index++];

          // The monitor name is decoded with the encoding from GlobalObjects, not with this
          // class's FileEncoding, which the encoding section may have changed.
          customMonData.CustomName = global::DataFileManager.Globals.Objects.GlobalObjects.FileEncoding.GetString(custom_name);

          byte num_data;

          num_data = commentData[index++];

          for (int j = 0; j < num_data; j++)
          {
            byte monitor_typekind;
            byte kind;
            string kindStr;
            bool bi = false;

            monitor_typekind = commentData[index++];

            kind = commentData[index++];

            // The mapping matches the other custom monitor reader. For example, a kind of 0x37
            // gives D with bit 3, and an address of 10 becomes the converted D10 followed by ".3".
            switch (kind & 0x0f)
            {
              case 0:
                kindStr = "I";
                break;
              case 1:
                kindStr = "Q";
                break;
              case 2:
                kindStr = "M";
                break;
              case 3:
                kindStr = "R";
                break;
              case 4:
                kindStr = "T";
                break;
              case 5:
                kindStr = "C";
                break;
              case 6:
                kindStr = "D";
                break;
              case 7:
                kindStr = "D";
                bi = true;
                break;
              case 8:
                kindStr = "L";
                break;
              case 9:
                bi = true;
                kindStr = "L";
                break;
              case 14:
                kindStr = "B";
                break;
              case 15:
                kindStr = "AI";
                break;
              default:
                kindStr = "I";
                break;
            }

            byte l, h;

            l = commentData[index++];
            h = commentData[index++];

            string operand;
            UInt32 temp;
            temp = (UInt32)(((h << 8) & 0xFF00) | (l & 0x00FF));
            operand = kindStr + temp.ToString();
            // Bit指定アドレス 表記変換
            operand = global::DataFileManager.Globals.Functions.GlobalFunctions.ConvertStringIntoAllocationNumberFormat(operand);

            if (bi)
            {
              operand += string.Format(".{0}", ((kind >> 4) & 0x0f));// The bit number of a bit address is appended.
            }

            // Slot j receives the address string, and the low nibble of the type byte is stored as
            // the monitor type.
            customMonData.SetAllocationNo(j, operand);
            customMonData.SetMonitorType(j, monitor_typekind & (byte)0x0f);
          }

          // set the empty item into 0:none
          for (int j = num_data; j < customMonData.GetMaximumNumberOfDataRecords(); j++)
          {
            // Slots from the stored count up to the record maximum are set to an empty address and
            // type 0, so no values from a default object remain.
            customMonData.SetAllocationNo(j, string.Empty);
            customMonData.SetMonitorType(j, 0);
          }

          // Each finished record is appended in file order.
          customMonitorList.Add(customMonData);
        }

      }
      catch (Exception ex)
      {
        throw ex;
      }
    }



    /// <summary>
    /// Reads a two-byte count. Each script file is one unread byte, a name length byte, the name, a
    /// four-byte content length and the content, and the content is skipped.
    /// </summary>
    private void RetriveScriptFilesFromCommentDownloadData(List<byte> commentData, ref int index)
    {
      // Get the Number of Script Files
      int numberOfScriptFiles = 0;
      // The two bytes are combined with the first as the low byte.
      numberOfScriptFiles |= (0x000000FF & commentData[index++]);
      numberOfScriptFiles |= (0x0000FF00 & commentData[index++] << 8);
      Console.WriteLine("RetriveScriptFilesFromCommentDownloadData");
      Console.WriteLine(numberOfScriptFiles.ToString());
      for (int lp = 0; lp < numberOfScriptFiles; lp++)
      {
        byte scriptFiles = commentData[index++];
        int length = commentData[index++];
        byte[] bc = new byte[length];
        commentData.CopyTo(index, bc, 0, length);
        string name = FileEncoding.GetString(bc);

        index += length;
        // The content length is read with BitConverter in the machine's byte order.
        byte[] bc1 = new byte[4];
        commentData.CopyTo(index, bc1, 0, 4);
        int lengthscriptFiles = BitConverter.ToInt32(bc1, 0);
        index += bc1.Length;
        // The length is checked before the array is allocated, so a negative or oversized value
        // throws InvalidDataException instead of running past the data.
        CheckRemainingLength(commentData, index, lengthscriptFiles);
        byte[] bc2 = new byte[lengthscriptFiles];
        commentData.CopyTo(index, bc2, 0, lengthscriptFiles);
        index += bc2.Length;

        if (name != "")
        {
          Console.WriteLine(name);
        }
      }
    }

    /// <summary>
    /// Reads a two-byte count of function block records. Each record takes seven bytes: two are
    /// skipped, then function type, step, two rung bytes and an update flag.
    /// </summary>
    private void RetriveFunctionBlockInfoFromCommentDownloadData(List<byte> commentData, ref int index)
    {
      // Get the Number of Function Block Info
      int numberOfFunctionBlockInfo = 0;
      // The first byte is the low byte of the record count.
      numberOfFunctionBlockInfo |= (0x000000FF & commentData[index++]);
      numberOfFunctionBlockInfo |= (0x0000FF00 & commentData[index++] << 8);
      Console.WriteLine("RetriveFunctionBlockInfoFromCommentDownloadData");
      Console.WriteLine(numberOfFunctionBlockInfo.ToString());
      for (int lp = 0; lp < numberOfFunctionBlockInfo; lp++)
      {
        string id = string.Empty;
        int funcType;
        int step;
        int rung;
        uint updateFlg;

        // The first two bytes of each record are passed over without being read.
        index += 2;
        funcType = commentData[index++];

        step = 0;
        step |= (0x000000FF & commentData[index++]);

        rung = commentData[index++];

        rung |= (0x000000FF & commentData[index++]);

        updateFlg = commentData[index++];
      }
    }


    /// <summary>
    /// Reads a two-byte count of text objects. Each is a two-byte little-endian length and a UTF-8
    /// name, followed by nine bytes of type, step, rung, x, y and flag.
    /// </summary>
    private void RetrieveTextObjectInfoFromCommentDownloadData(List<byte> commentData, ref int index)
    {
      // Get the Number of Text Objects
      int numberOfTextObjectInfo = 0;
      numberOfTextObjectInfo |= (0x000000FF & commentData[index++]);
      numberOfTextObjectInfo |= (0x0000FF00 & commentData[index++] << 8);
      Console.WriteLine("RetrieveTextObjectInfoFromCommentDownloadData");
      Console.WriteLine(numberOfTextObjectInfo.ToString());
      for (int lp = 0; lp < numberOfTextObjectInfo; lp++)
      {
        //文字列長取得
        byte[] length = new byte[(0x000000FF & commentData[index++]) | (0x0000FF00 & commentData[index++] << 8)];

        //文字列取得
        int i = 0;
        // The array size above is built from two index++ reads. C# evaluates them left to right,
        // so the first byte becomes the low byte of the length.
        for (i = 0; i < length.Length; i++)
        {
          length[i] = commentData[index++];
        }

        // This string is always decoded as UTF-8, whatever FileEncoding holds.
        string sProgramName = System.Text.Encoding.UTF8.GetString(length);

        int funcType;
        int step;
        int rung;
        int x;
        int y;
        uint updateFlg;

        // These reads use 1+1+2+2+2+1 bytes, which moves the index by nine.
        funcType = commentData[index++];
        step = 0;
        step |= (0x000000FF & commentData[index++]);
        rung = commentData[index++];
        rung |= (0x000000FF & commentData[index++]);
        x = commentData[index++];
        x |= (0x000000FF & commentData[index++]);
        y = commentData[index++];
        y |= (0x000000FF & commentData[index++]);
        updateFlg = commentData[index++];

        if (sProgramName != "")
        {
          Console.WriteLine(sProgramName);
        }
      }
    }

    /// <summary>
    /// Reads a one-byte count of recipe blocks. Each has a rung byte, a label length byte and a
    /// UTF-8 label, then a recipe count byte and that many recipe names.
    /// </summary>
    private void RetrieveRecipeBlockInfoFromCommentDownloadData(List<byte> commentData, ref int index)
    {
      // Get the Number of Recipe Blocks
      int numberOfRecipeBlockInfo = 0;
      // Only one byte is read here, unlike the two-byte counts in the neighbouring sections.
      numberOfRecipeBlockInfo = (int)commentData[index];

      index = index + 1;

      for (int lp = 0; lp < numberOfRecipeBlockInfo; lp++)
      {
        //行番号取得
        int rung = Convert.ToInt32(commentData[index]);

        index = index + 1;


        //文字列長取得
        int length = Convert.ToInt32(commentData[index]);
        index = index + 1;

        byte[] bytestrArray = new byte[length];

        //文字列取得
        int j = 0;
        for (j = 0; j < bytestrArray.Length; j++)
        {
          bytestrArray[j] = commentData[index];
          index = index + 1;
        }

        string strLabelName = System.Text.Encoding.UTF8.GetString(bytestrArray);

        //レシピ数取得
        int lengthRcp = Convert.ToInt32(commentData[index]);
        index = index + 1;

        // A recipe count of 0 skips the inner loop, so the block ends right after the count byte.
        if (lengthRcp != 0)
        {
          Console.WriteLine("RetrieveRecipeBlockInfoFromCommentDownloadData");
          Console.WriteLine(lengthRcp.ToString());
          for (int i = 0; i < lengthRcp; i++)
          {
            // One byte before each recipe name's length byte is skipped without being read.
            index = index + 1;

            // The byte at the new index is the name length, from 0 to 255.
            byte[] bytestrRcp = new byte[commentData[index]];
            index = index + 1;

            //文字列取得
            int k = 0;
            for (k = 0; k < bytestrRcp.Length; k++)
            {
              bytestrRcp[k] = commentData[index];
              index = index + 1;
            }

            string strRecipeName = System.Text.Encoding.UTF8.GetString(bytestrRcp);
            if (strRecipeName != "")
            {
              Console.WriteLine(strRecipeName);
            }
          }
        }
      }
    }

    //
    // Get User Define Macro Section
    //
    private void RetrieveUserDefineMacroFromCommentDownloadData(List<byte> commentData, ref int index)
    {
      // Filter as necessary
       if (global::DataFileManager.Globals.Functions.GlobalFunctions.IsFBDProgram())
        return;
       // When either check fails, the method returns without moving the index.
       if (!global::DataFileManager.Globals.Functions.GlobalFunctions.IsEnableUserDefinedMacro(global::DataFileManager.Globals.Functions.GlobalFunctions.PLCType))
        return;

      // Each BitConverter call here converts the whole list to a new array and reads two bytes at
      // index, in the machine's byte order.
      int num = BitConverter.ToUInt16(commentData.ToArray(), index);
      // A count outside 1–256 throws. ReadCMTFile catches this and returns -2.
      if (num < 1 || num > 256)
        throw new Exception(string.Format("Error Quantity of user-defined macro({0})", num));

      index += 2;
      Console.WriteLine("RetrieveUserDefineMacroFromCommentDownloadData");
      Console.WriteLine(num.ToString());
      for (int lp = 0; lp < num; lp++)
      {
        //UINT16	:	タグNo　未使用
        uint nTagNum = BitConverter.ToUInt16(commentData.ToArray(), index);
        // The tag number is read and then passed over.
        index += 2;

        //UINT16	:	定義No
        int nUserMacroNum = BitConverter.ToUInt16(commentData.ToArray(), index);
        // The definition number must be at most 256, or an exception ends the parse.
        if (nUserMacroNum < 0 || nUserMacroNum > 256)
          throw new Exception(string.Format("Error User-defined Macro Number({0})", nUserMacroNum));

        index += 2;

        //UINT16	:	文字列長
        int length = BitConverter.ToUInt16(commentData.ToArray(), index);
        index += 2;

        //GCHAR[]	:	定義文字列
        byte[] bc = new byte[length];
        // The definition string is decoded with FileEncoding, using the two-byte length just read.
        commentData.CopyTo(index, bc, 0, length);
        string def_str = FileEncoding.GetString(bc);
        index += length;

        //UINT32	:	ソース長（\0含）
        int srclen = BitConverter.ToInt32(commentData.ToArray(), index);
        index += 4;
        // The four-byte source length is checked against the remaining bytes before allocating,
        // which rejects negative or oversized values.
        CheckRemainingLength(commentData, index, srclen);

        //GCHAR[]	:	ソース文字列（\0含む）
        byte[] srcbc = new byte[srclen];
        commentData.CopyTo(index, srcbc, 0, srclen);

        index += srclen;

        //byte    :   passwordの長さ
        int passwordlen = commentData[index++];

        //byte    :   password
        byte[] passwordbc;
        // A password length byte of 0 means no password bytes follow.
        if (passwordlen > 0)
        {
          passwordbc = new byte[passwordlen];
          commentData.CopyTo(index, passwordbc, 0, passwordlen);
          global::DataFileManager.Globals.Functions.GlobalFunctions.DecryptString(passwordbc);//password は Encryption　暗号型
          index += passwordlen;
        }
        //=============[!!!!!!!!!!!Important Notes!!!!!!]============
        //本来はstring objectとしてDecryptするべきだが、
        //passwordの暗号化と復号化を同じロジック関数を使っているので、
        //無駄を減らすため、string objectとして返していない！

        // ===== ===== Parameter ===== =====
        int argNum, ofs;
        int[] nArgType;
        string[] strArgName;

        // The argument count is one byte. More than 100 arguments throws an exception.
        argNum = commentData[index++];

        if (argNum < 0 | argNum > 100)
          throw new Exception(string.Format("Error User-defined Macro Argment Num({0})",argNum));

        nArgType = new int[argNum];
        strArgName = new string[argNum];
        if (argNum != 0)
        {
          Console.WriteLine("RetrieveUserDefineMacroFromCommentDownloadData argLp");
          Console.WriteLine(argNum.ToString());
          for (int lpNum = 0; lpNum < argNum; lpNum++)
          {
            nArgType[lpNum] = commentData[index++];

            // Each argument is a type byte, a two-byte name length and the name. A zero length
            // stores an empty name.
            ushort arglength = BitConverter.ToUInt16(commentData.ToArray(), index);
            index += 2;
            if (arglength > 0)
            {
              byte[] bytestrArgName = new byte[arglength];
              commentData.CopyTo(index, bytestrArgName, 0, arglength);

              strArgName[lpNum] = FileEncoding.GetString(bytestrArgName);

              index += arglength;
            }
            else
            {
              strArgName[lpNum] = string.Empty;
            }

            if (strArgName[lpNum] != "")
            {
              Console.WriteLine(strArgName[lpNum]);
            }
          }
        }

        // The last field of each macro is a four-byte length. It is checked, and then that many
        // bytes are skipped.
        ofs = BitConverter.ToInt32(commentData.ToArray(), index);
        index += 4;
        CheckRemainingLength(commentData, index, ofs);
        for (int lpNum = 0; lpNum < ofs; lpNum++)
        {
        }
        index += ofs;
      }
    }

    /// <summary>
    /// Throws InvalidDataException when length is negative, index is negative, or length is more
    /// than the bytes left after index. For example, with Count 100 and index 90, a length of 11
    /// throws but 10 passes.
    /// </summary>
    private static void CheckRemainingLength(List<byte> commentData, int index, int length)
    {
      // Comparing against Count - index instead of adding index + length keeps large length values
      // from overflowing.
      if (length < 0 || index < 0 || length > commentData.Count - index)
        throw new InvalidDataException(string.Format("Invalid data length({0})", length));
    }

    /// <summary>
    /// Reads a reserved byte, then three lists. Each list has a count byte followed by entries of a
    /// length byte and UTF-8 text.
    /// </summary>
    private void RetrieveCommentOfRemoteBluetoothDeviceFromCommentDownloadData(List<byte> commentData, ref int index)
    {

      // The first byte of the section is skipped and not read.
      index++;								// for the future

      // There are always exactly three lists, each of which may be empty.
      for (int i = 0; i < 3; i++)
      {
        byte num = commentData[index];
        index = index + 1;
        Console.WriteLine("RetrieveCommentOfRemoteBluetoothDeviceFromCommentDownloadData");
        Console.WriteLine(num.ToString());
        for (int j = 0; j < num; j++)
        {
          int length = commentData[index];
          index = index + 1;

          // This decodes directly from an array copy of the list. A length past the end throws
          // ArgumentException.
          string str = Encoding.UTF8.GetString(commentData.ToArray(), index, length);
          index += length;
          if (str != "")
          {
            Console.WriteLine(str);
          }
        }
      }

    }
    //
    // Parse all sections of the comment data
    //
    private void RetrieveDataFromCommendDownloadData(List<byte> commentData)
    {
      // commentDataの中から、一文字ずつ取り出し分析し始める
      FileEncoding = global::DataFileManager.Globals.Functions.GlobalFunctions.GetCurrentEncoding();
      
      // FBD programs always use UTF-8 at the start, though a later encoding section can still
      // replace it.
      if (global::DataFileManager.Globals.Functions.GlobalFunctions.IsFBDProgram())
        FileEncoding = Encoding.UTF8;

      // The index starts at 0 because the list already excludes the eight-byte file header.
      int index = 0;

      // This stays true until an encoding section is seen, and it controls how rung comment
      // sections are read.
      bool isOldBorlandCommentData = true;
      // The loop ends only when a section reader leaves the index at or past the end. A reader
      // that overruns the list throws instead.
      while (index < commentData.Count)
      {
        // Any tag byte not listed below consumes only itself, and parsing goes on with the next
        // byte.
        byte tagIdentifier = commentData[index++];
        switch (tagIdentifier)
        {
          // This must come before the tag name and rung comment sections, because their readers
          // check CommentVersionNumber while they parse.
          case VersionNumberSection:
            CommentVersionNumber = (int)commentData[index++];
            break;

          // From this point on, strings decoded with FileEncoding use the code page from the file.
          case EncodingSection:
            isOldBorlandCommentData = false;
            GetCommentDataEncoding(commentData,ref index);
            break;


          // A one-byte length and the name bytes. The result goes into the static ProjectName.
          case FileNameSection:
            {
              // プロジェクト管理で開く際には、既存処理通りファイル名はプログラム情報から取得する
              int length = (int)commentData[index++];
              byte[] projectNameBytes = new byte[length];
              commentData.CopyTo(index, projectNameBytes, 0, length);
              index += length;
              ProjectName = FileEncoding.GetString(projectNameBytes);
              Console.WriteLine("case FileNameSection:");
              Console.WriteLine(ProjectName);
              break;
            }


          // V5 and V6 share one reader, and only the flag passed to it differs.
          case TagNameCommentSectionV5:
          case TagNameCommentSectionV6:
            {
              bool isBorlandCommentData = false;
              if (tagIdentifier == TagNameCommentSectionV5)
              {
                isBorlandCommentData = true;
              }

              SetSymbolsOfDownloadedData(commentData, ref index, isBorlandCommentData);
              break;
            }
          // Each custom monitor section replaces the list built by an earlier one.
          case CustomMonitorSection:
            {
              ReadCustomMonitorDialogBoxComments(commentData, ref index);
              break;
            }
          //////////////////////////////////////////////////////////
          case RungCommentsWithFormatting:
            {
              //To Whonm all it may concern NLC supports comments with formatting(Riched text format) as well as comments without formatting
              ReadRungComments(commentData, ref index, true);
              break;
            }

          case RungCommentsWithoutFormatting:
            {
              ReadRungComments(commentData, ref index, false);
              break;
            }
          // Only after an encoding section does a 0x06 byte at the start of the payload count as a
          // formatting marker, and it is consumed. Before that, the byte is left for
          // ReadRungComments to read as part of the count.
          case RungCommentSection:
            {
              bool isWithFormatting = false;
              if (!isOldBorlandCommentData)
              {
                if (commentData[index] == 0x06)
                {
                  isWithFormatting = true;
                  index++;
                }
              }

              ReadRungComments(commentData, ref index, isWithFormatting);
              break;
            }

          // subroutineコメント処理
          case SubroutineSection:
            {
              // The non-protected form reads no password bytes.
              RetrieveDataFromCommendDownloadData(commentData, ref index, false);
              break;
            }

          case ProtectedSubroutineSection:  // SubroutineのProtectedに係る情報。
            {
              RetrieveDataFromCommendDownloadData(commentData, ref index, true);
              break;
            }
          case RemoteHostListSection:
            {

              // The host count is two bytes little-endian. Each host name is a length byte
              // followed by text in FileEncoding.
              int numberOfHost = 0;
              numberOfHost |= (0x000000FF & commentData[index++]);
              numberOfHost |= (0x0000FF00 & commentData[index++] << 8);
              Console.WriteLine("RemoteHostListSection");
              Console.WriteLine(numberOfHost.ToString());
              for (int lp = 0; lp < numberOfHost; lp++)
              {
                int length = commentData[index++];

                byte[] hostNameBytes = new byte[length];
                commentData.CopyTo(index, hostNameBytes, 0, length);
                string tmpstr = FileEncoding.GetString(hostNameBytes);
                index += length;

                if (tmpstr != "")
                {
                  Console.WriteLine(tmpstr);
                }
              }


              break;
            }
          // The address book has the same layout as the remote host list: a two-byte count and
          // then length-prefixed strings.
          case E_MailAddressBookCommentSection:
            {
              int numOfAddrBook = 0;
              numOfAddrBook |= (0x000000FF & commentData[index++]);
              numOfAddrBook |= (0x0000FF00 & commentData[index++] << 8);
              Console.WriteLine("E_MailAddressBookCommentSection");
              for (int lpCnt = 0; lpCnt < numOfAddrBook; lpCnt++)
              {
                int strLength;
                strLength = commentData[index++];

                byte[] c = new byte[strLength];
                commentData.CopyTo(index, c, 0, strLength);
                string tmpStr = FileEncoding.GetString(c);
                index += strLength;

                Console.WriteLine(tmpStr);
              }
              break;
            }
          case ScriptFilesSection:
            {
              RetriveScriptFilesFromCommentDownloadData(commentData, ref index);
              break;
            }
          case FunctionBlockInfoSection:    // PRG/Subroutine/FBのタイトル情報
            {
              RetriveFunctionBlockInfoFromCommentDownloadData(commentData, ref index);
              break;
            }
          case TextObjectInfoSection:
            {
              RetrieveTextObjectInfoFromCommentDownloadData(commentData, ref index);
              break;
            }
          case RecipeObjectInfoSection:
            {
              RetrieveRecipeBlockInfoFromCommentDownloadData(commentData, ref index);
              break;
            }
          case UserDefineMacroSection:
            {
              RetrieveUserDefineMacroFromCommentDownloadData(commentData, ref index);
              break;
            }
          case RemoteBluetoothDeviceListComments:
            {
              RetrieveCommentOfRemoteBluetoothDeviceFromCommentDownloadData(commentData, ref index);
              break;
            }
          //////////////////////////////////////////                                    
          case BookMarkSection:
            // A bookmark tag has no payload, so only the tag byte is consumed.
            break;
          case 0x12:
            break;
          case CommentOverflow:
            break;
        }
      }
    }
    // Function    : ReadCMTFile
    // Description : Get the Comment data from the passed file name
    public int ReadCMTFile(string fileName, bool ObfuscationUsed)
    {
      // Return codes are 0 for success, -1 for a missing file, -2 for any exception during reading
      // or parsing, and -3 for a bad marker or failed conversion.
      try
      {
        // Clear any existing Contents
        this.DeviceAddrTagNameMap.Clear();
        // Clearing first means a failed read leaves the maps empty or partly filled, not holding
        // data from an earlier file.
        this.DeviceAddrTagCmtMap.Clear();
        this.customMonitorList.Clear();

        // An existence check that fails returns -1 without opening the file.
        FileInfo CMTFileInfo = new FileInfo(fileName);
        if (false == CMTFileInfo.Exists)
          return -1;

        // The whole file is loaded into memory, and its size at this moment sets the buffer
        // length.
        byte[] commentfiledata = new byte[CMTFileInfo.Length];
        using (System.IO.FileStream fs = new System.IO.FileStream(fileName, FileMode.Open, FileAccess.Read))
        {
          using (BinaryReader br = new BinaryReader(fs))
          {
            br.Read(commentfiledata, 0, commentfiledata.Length);
          }
        }

        //check header
        byte[] headerCheckbyte = new byte[4];
        // Array.Copy throws on a file shorter than eight bytes, which the general catch turns into
        // -2.
        System.Array.Copy(commentfiledata, 4, headerCheckbyte, 0, 4);
        // Bytes 4–7 must be the ASCII text "IDED". Any other value returns -3 before any parsing.
        if (!System.Text.Encoding.ASCII.GetString(headerCheckbyte).Equals("IDED"))
          return -3;

        // When the flag is true, the helper rewrites the buffer through ref. A false result
        // returns -3.
        if (ObfuscationUsed)
          if (!global::DataFileManager.Globals.ObfuscatePasswordHelper.ObfuscatePasswordHelper.ConvertToUnObfuscatedUploadFilesref(ref commentfiledata))
            return -3;

        // C#  - make a list of bytes
        int nValue = commentfiledata.Length - 8;
        List<byte> commentData = new List<byte>();
        // The first eight bytes, which hold the marker, are dropped. The payload starts at list
        // index 0.
        for (int lp = 0; lp < nValue; lp++)
        {
          commentData.Add(commentfiledata[8 + lp]);
        }

        // Parsing fills the maps, the custom monitor list and the static ProjectName and
        // FileEncoding.
        RetrieveDataFromCommendDownloadData(commentData);


        return 0;
      }
      catch (System.IO.FileNotFoundException)
      {
        // This catches a file that disappears between the existence check and the open.
        return -1;
      }
      catch (Exception)
      {
        // Errors from truncated data, bad length fields and the exceptions thrown by the section
        // readers all end up here.
        return -2;
      }
    }

    /// <summary>
    /// Gives back the tag name through the ref argument. An unknown address leaves it as "".
    /// </summary>
    public void GetDeviceAddrTagName(String deviceAddr, ref String tagname)
    {
      tagname = "";
      try
      {
        // A missing key throws KeyNotFoundException, which is swallowed, so the earlier "" stays.
        tagname = this.DeviceAddrTagNameMap[deviceAddr];
      }
      catch (Exception)
      {
      }
    }

    //////////////////////////////////////////////////////////////
    // Function    : GetDeviceAddrTagCmt
    // Input       : deviceAddr, pointer to the existing comment
    // output      : updated comment
    // Description : returns the comment corresponding to the device
    //////////////////////////////////////////////////////////////
    public void GetDeviceAddrTagCmt(String deviceAddr, ref String cmt)
    {
      // This reset means a missing address always leaves "" and never the caller's earlier value.
      cmt = "";
      try
      {
        cmt = this.DeviceAddrTagCmtMap[deviceAddr];
      }
      catch (Exception)
      {
      }
    }

    public void GetDeviceAddrTagInfo(String deviceAddr, ref String tagname, ref String cmt)
    {
      tagname = "";
      cmt = "";
      // Both lookups share one try block.
      try
      {
        tagname = this.DeviceAddrTagNameMap[deviceAddr];
        // If the tag name lookup throws, this line never runs, so cmt stays "" even when a comment
        // exists for the address.
        cmt = this.DeviceAddrTagCmtMap[deviceAddr];
      }
      catch (Exception)
      {
      }
    }


    /// <summary>
    /// Returns the version byte from the last parse that had a version section, or 0.
    /// </summary>
    public int GetFileVersion()
    {
      return CommentVersionNumber;
    }
    /// <summary>
    /// Returns the shared static name, which another instance's read may have replaced.
    /// </summary>
    public String GetProjectName()
    {
      return ProjectName;
    }
    /// <summary>
    /// Returns the shared static encoding in effect after the latest parse.
    /// </summary>
    public Encoding GetEncoding()
    {
      return FileEncoding;
    }
  }
}
