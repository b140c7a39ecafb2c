/*
 * Translates between the identifiers a PLC model has in this program: the EnumPLCTypes value, a
 * one-byte extension type code, a model name string and a separate type character code. It also
 * uses the model family to pick help resources. A code can be turned into a name with
 * GetPLCTypeName and that name into an enum with GetEnumPLCTypeFromPLCName, or straight into an
 * enum with GetEnumPLCTypeFromPLCTypeCode, which inverts GetPLCExtensionTypeCode; both enum
 * lookups fall back to OpenNet for anything they do not recognise. The rest of the partial class
 * opens help and PDF manuals found relative to the running executable, reads and rewrites
 * KEY=value; segments of tag strings, and swaps decimal separators between the current and
 * invariant culture. It also switches relay allocation letters between two spellings according to
 * the selected language and the class-level PLCType, and maps module names to embedded resource
 * names.
 */
namespace DataFileManager.Globals.Functions
{
    using System;
    using System.Linq;
    using System.Text;
    using System.Windows.Forms;
    using global::DataFileManager.Globals.ResourceManagement;
    using global::DataFileManager.Globals.Enums;
    using global::DataFileManager.Globals.Constants;
    using System.Diagnostics;
    using global::DataFileManager.Globals.WindLDROptions;
    using System.IO;
    using System.Reflection;

    public partial class GlobalFunctions
    {
        /// <summary>
        /// Returns the code that identifies the extension type of the
        /// Plc
        /// </summary>
        /// <param name="plcType">The extension type</param>
        /// <returns>The Code</returns>
        public static byte GetPLCExtensionTypeCode(EnumPLCTypes plcType)
        {
            // Codes are grouped by family: FC4A in 0–6, FC5A in 8–14, FT1A in 32–36 and FC6A/FC6B
            // in 160–170; 5, 7 and 13 are never produced. Every type without a case, OpenNet and
            // Undefined included, gets 0xFF, which GetEnumPLCTypeFromPLCTypeCode turns back into
            // OpenNet. Every listed type round-trips through that method, e.g. FC5A_D12 gives 10
            // and 10 gives FC5A_D12, so a new model needs matching entries there and in
            // GetPLCTypeName.
            switch (plcType)
            {
                case EnumPLCTypes.FC4A_C10R2:
                    return 0;
                case EnumPLCTypes.FC4A_C16R2:
                    return 1;
                case EnumPLCTypes.FC4A_D20:
                    return 2;
                case EnumPLCTypes.FC4A_C24R2:
                    return 3;
                case EnumPLCTypes.FC4A_D40:
                    return 4;
                case EnumPLCTypes.FC4A_D20R:
                    return 6;

                case EnumPLCTypes.FC5A_C10R2:
                    return 8;
                case EnumPLCTypes.FC5A_C16R2:
                    return 9;
                case EnumPLCTypes.FC5A_D12:
                    return 10;
                case EnumPLCTypes.FC5A_C24R2:
                    return 11;
                case EnumPLCTypes.FC5A_D32:
                    return 12;
                case EnumPLCTypes.FC5A_D16R:
                    return 14;

                case EnumPLCTypes.FT1A_X12:
                    return 32;
                case EnumPLCTypes.FT1A_X24:
                    return 33;
                case EnumPLCTypes.FT1A_X40:
                    return 34;
                case EnumPLCTypes.FT1A_X48:
                    return 35;
                case EnumPLCTypes.FT1A_TOUCH:
                    return 36;

                case EnumPLCTypes.FC6A_C16XXXE:
                    return 160;
                case EnumPLCTypes.FC6A_C24XXXE:
                    return 161;
                case EnumPLCTypes.FC6A_C40XXXE:
                    return 162;
                case EnumPLCTypes.FC6B_C16XXX:
                    return 163;
                case EnumPLCTypes.FC6B_C24XXX:
                    return 164;
                case EnumPLCTypes.FC6B_C40XXX:
                    return 165;
                case EnumPLCTypes.FC6A_C40XXXEJ:
                    return 166;
                case EnumPLCTypes.FC6A_D16XXCEE:
                    return 167;
                case EnumPLCTypes.FC6A_D32XXCEE:
                    return 168;
                case EnumPLCTypes.FC6B_D16XXC:
                    return 169;
                case EnumPLCTypes.FC6B_D32XXC:
                    return 170;

                default:
                    return 0xFF;
            }
        }

        /// <summary>
        /// Returns the full model name, with its suffix, for an extension type code; the code
        /// values match GetPLCExtensionTypeCode, e.g. 2 gives "FC4A-D20X3". Codes 48–55 name FC3A
        /// models that have no case in this file's enum mappings, so passing such a name on to
        /// GetEnumPLCTypeFromPLCName yields OpenNet. Any other code, 0xFF included, gives
        /// string.Empty.
        /// </summary>
        public static string GetPLCTypeName(int plcTypeCode)
        {
            switch (plcTypeCode)
            {
                case 0: return "FC4A-C10R2X";
                case 1: return "FC4A-C16R2X";
                case 2: return "FC4A-D20X3";
                case 3: return "FC4A-C24R2X";
                case 4: return "FC4A-D40X3";
                case 6: return "FC4A-D20RX1";
                case 8: return "FC5A-C10R2X";
                case 9: return "FC5A-C16R2X";
                case 10: return "FC5A-D12X1E";
                case 11: return "FC5A-C24R2X";
                case 12: return "FC5A-D32X3";
                case 14: return "FC5A-D16RX1";
                case 48: return "FC3A-CP2K";
                case 49: return "FC3A-CP2S";
                case 50: return "FC3A-CP1K";
                case 51: return "FC3A-CP1S";
                case 52: return "FC3A-CP2KM";
                case 53: return "FC3A-CP2SM";
                case 54: return "FC3A-CP1KM";
                case 55: return "FC3A-CP1SM";
                case 32: return "FT1A-12";
                case 33: return "FT1A-24";
                case 34: return "FT1A-40";
                case 35: return "FT1A-48";
                case 36: return "FT1A Touch";
                case 160: return "FC6A-C16XXXE";
                case 161: return "FC6A-C24XXXE";
                case 162: return "FC6A-C40XXXE";
                case 163: return "FC6B-C16XXX";
                case 164: return "FC6B-C24XXX";
                case 165: return "FC6B-C40XXX";
                case 166: return "FC6A-C40XXXEJ";
                case 167: return "FC6A-D16XXCEE";
                case 168: return "FC6A-D32XXCEE";
                case 169: return "FC6B-D16XXC";
                case 170: return "FC6B-D32XXC";
            }
            return string.Empty;
        }

        /// <summary>
        /// Adds the suffix to eleven short FC4A and FC5A model names, e.g. "FC4A-D20" becomes
        /// "FC4A-D20X3". The result uses the spelling that GetEnumPLCTypeFromPLCName and
        /// GetPLCTypeName use. Any other text, including names that already carry a suffix,
        /// "FC5A-D12" and null, is returned as given.
        /// </summary>
        public static string GetActualPLCDisplayName(string plcName)
        {
            switch (plcName)
            {
                case "FC4A-C10R2":
                    return "FC4A-C10R2X";
                case "FC4A-C16R2":
                    return "FC4A-C16R2X";
                case "FC4A-C24R2":
                    return "FC4A-C24R2X";
                case "FC4A-D20":
                    return "FC4A-D20X3";
                case "FC4A-D20R":
                    return "FC4A-D20RX1";
                case "FC4A-D40":
                    return "FC4A-D40X3";
                case "FC5A-C10R2":
                    return "FC5A-C10R2X";
                case "FC5A-C16R2":
                    return "FC5A-C16R2X";
                case "FC5A-C24R2":
                    return "FC5A-C24R2X";
                case "FC5A-D16R":
                    return "FC5A-D16RX1";
                case "FC5A-D32":
                    return "FC5A-D32X3";
                default:
                    return plcName;
            }
        }

        /// <summary>
        /// Matching is exact and case-sensitive on the suffixed names that GetPLCTypeName produces,
        /// so short names must go through GetActualPLCDisplayName first. Anything unmatched,
        /// including null, string.Empty and the FC3A names, resolves to OpenNet. That is the same
        /// value the explicit "OpenNet" case returns, so the result alone does not tell an unknown
        /// name apart from OpenNet.
        /// </summary>
        public static EnumPLCTypes GetEnumPLCTypeFromPLCName(string plcName)
        {

            switch (plcName)
            {
                case "FC4A-C10R2X":
                    return EnumPLCTypes.FC4A_C10R2;
                case "FC4A-C16R2X":
                    return EnumPLCTypes.FC4A_C16R2;
                case "FC4A-C24R2X":
                    return EnumPLCTypes.FC4A_C24R2;
                case "FC4A-D20RX1":
                    return EnumPLCTypes.FC4A_D20R;
                case "FC4A-D20X3":
                    return EnumPLCTypes.FC4A_D20;
                case "FC4A-D40X3":
                    return EnumPLCTypes.FC4A_D40;
                case "FC5A-C10R2X":
                    return EnumPLCTypes.FC5A_C10R2;
                case "FC5A-C16R2X":
                    return EnumPLCTypes.FC5A_C16R2;
                case "FC5A-C24R2X":
                    return EnumPLCTypes.FC5A_C24R2;
                case "FC5A-D16RX1":
                    return EnumPLCTypes.FC5A_D16R;
                case "FC5A-D32X3":
                    return EnumPLCTypes.FC5A_D32;
                case "FC5A-D12X1E":
                    return EnumPLCTypes.FC5A_D12;
                case "FT1A-12":
                    return EnumPLCTypes.FT1A_X12;
                case "FT1A-24":
                    return EnumPLCTypes.FT1A_X24;
                case "FT1A-40":
                    return EnumPLCTypes.FT1A_X40;
                case "FT1A-48":
                    return EnumPLCTypes.FT1A_X48;
                case "FT1A Touch":
                    return EnumPLCTypes.FT1A_TOUCH;
                case "OpenNet":
                    return EnumPLCTypes.OpenNet;
                case "FC6A-C16XXXE":
                    return EnumPLCTypes.FC6A_C16XXXE;
                case "FC6A-C24XXXE":
                    return EnumPLCTypes.FC6A_C24XXXE;
                case "FC6A-C40XXXE":
                    return EnumPLCTypes.FC6A_C40XXXE;
                case "FC6B-C16XXX":
                    return EnumPLCTypes.FC6B_C16XXX;
                case "FC6B-C24XXX":
                    return EnumPLCTypes.FC6B_C24XXX;
                case "FC6B-C40XXX":
                    return EnumPLCTypes.FC6B_C40XXX;
                case "FC6A-C40XXXEJ":
                    return EnumPLCTypes.FC6A_C40XXXEJ;
                case "FC6A-D16XXCEE":
                    return EnumPLCTypes.FC6A_D16XXCEE;
                case "FC6A-D32XXCEE":
                    return EnumPLCTypes.FC6A_D32XXCEE;
                case "FC6B-D16XXC":
                    return EnumPLCTypes.FC6B_D16XXC;
                case "FC6B-D32XXC":
                    return EnumPLCTypes.FC6B_D32XXC;
                default:
                    return EnumPLCTypes.OpenNet;
            }
        }

        /// <summary>
        /// Gets the PLC type from the type code
        /// </summary>
        /// <param name="plcTypeCode">The code which identifies the extension type of the PLC</param>
        /// <returns>Returns the PLC type</returns>
        public static EnumPLCTypes GetEnumPLCTypeFromPLCTypeCode(int plcTypeCode)
        {
            // Inverse of GetPLCExtensionTypeCode for all 28 models it lists. The cases are in a
            // different order, but the pairs match, e.g. 0x0B gives FC5A_C24R2 and
            // GetPLCExtensionTypeCode gives 11 back. Any other value, such as 0xFF or the FC3A
            // codes 48–55, gives OpenNet.
            switch (plcTypeCode)
            {
                case 0x00:
                    return EnumPLCTypes.FC4A_C10R2;
                case 0x1:
                    return EnumPLCTypes.FC4A_C16R2;
                case 0x03:
                    return EnumPLCTypes.FC4A_C24R2;
                case 0x02:
                    return EnumPLCTypes.FC4A_D20;
                case 0x06:
                    return EnumPLCTypes.FC4A_D20R;
                case 0x04:
                    return EnumPLCTypes.FC4A_D40;

                case 0x08:
                    return EnumPLCTypes.FC5A_C10R2;
                case 0x09:
                    return EnumPLCTypes.FC5A_C16R2;
                case 0x0B:
                    return EnumPLCTypes.FC5A_C24R2;
                case 0x0E:
                    return EnumPLCTypes.FC5A_D16R;
                case 0x0C:
                    return EnumPLCTypes.FC5A_D32;
                case 0x0A:
                    return EnumPLCTypes.FC5A_D12;
                case 0x20:
                    return EnumPLCTypes.FT1A_X12;
                case 0x21:
                    return EnumPLCTypes.FT1A_X24;
                case 0x22:
                    return EnumPLCTypes.FT1A_X40;
                case 0x23:
                    return EnumPLCTypes.FT1A_X48;
                case 0x24:
                    return EnumPLCTypes.FT1A_TOUCH;

                case 0xA0:
                    return EnumPLCTypes.FC6A_C16XXXE;
                case 0xA1:
                    return EnumPLCTypes.FC6A_C24XXXE;
                case 0xA2:
                    return EnumPLCTypes.FC6A_C40XXXE;
                case 0xA3:
                    return EnumPLCTypes.FC6B_C16XXX;
                case 0xA4:
                    return EnumPLCTypes.FC6B_C24XXX;
                case 0xA5:
                    return EnumPLCTypes.FC6B_C40XXX;
                case 0xA6:
                    return EnumPLCTypes.FC6A_C40XXXEJ;
                case 0xA7:
                    return EnumPLCTypes.FC6A_D16XXCEE;
                case 0xA8:
                    return EnumPLCTypes.FC6A_D32XXCEE;
                case 0xA9:
                    return EnumPLCTypes.FC6B_D16XXC;
                case 0xAA:
                    return EnumPLCTypes.FC6B_D32XXC;
                default:
                    return EnumPLCTypes.OpenNet;
            }
        }

        /// <summary>
        /// Uses a different code set from the extension type code, e.g. FC4A_C10R2 is 0x30 here but
        /// 0 in GetPLCExtensionTypeCode, so values from the two must not be mixed. The FT1A Touch
        /// value 0x44 sits among the FC5A values rather than with the other FT1A values 0x50–0x53.
        /// </summary>
        public static EnumPLCTypes GetEnumPLCFromPLCTypeCharacter(int type)
        {
            // Undefined is only a starting value. Every path through the switch assigns plcType,
            // and an unrecognised value lands on FC4A_C10R2, not on Undefined and not on OpenNet
            // as the name and code lookups do.
            EnumPLCTypes plcType = EnumPLCTypes.Undefined;
            switch (type)
            {
                case 0x30:
                    plcType = EnumPLCTypes.FC4A_C10R2;
                    break;
                case 0x31:
                    plcType = EnumPLCTypes.FC4A_C16R2;
                    break;
                case 0x32:
                    plcType = EnumPLCTypes.FC4A_D20;
                    break;
                case 0x33:
                    plcType = EnumPLCTypes.FC4A_C24R2;
                    break;
                case 0x34:
                    plcType = EnumPLCTypes.FC4A_D40;
                    break;
                case 0x36:
                    plcType = EnumPLCTypes.FC4A_D20R;
                    break;
                //FC5A Series
                case 0x38:
                    plcType = EnumPLCTypes.FC5A_C10R2;
                    break;
                case 0x39:
                    plcType = EnumPLCTypes.FC5A_C16R2;
                    break;
                case 0x41:
                    plcType = EnumPLCTypes.FC5A_D12;
                    break;
                case 0x42:
                    plcType = EnumPLCTypes.FC5A_C24R2;
                    break;
                case 0x43:
                    plcType = EnumPLCTypes.FC5A_D32;
                    break;
                case 0x45:
                    plcType = EnumPLCTypes.FC5A_D16R;
                    break;
                //FT1A Series
                case 0x50:
                    plcType = EnumPLCTypes.FT1A_X12;
                    break;
                case 0x51:
                    plcType = EnumPLCTypes.FT1A_X24;
                    break;
                case 0x52:
                    plcType = EnumPLCTypes.FT1A_X40;
                    break;
                case 0x53:
                    plcType = EnumPLCTypes.FT1A_X48;
                    break;
                case 0x44:
                    plcType = EnumPLCTypes.FT1A_TOUCH;
                    break;
                //FC6A Series
                case 0x67:
                    plcType = EnumPLCTypes.FC6A_C16XXXE;
                    break;
                case 0x68:
                    plcType = EnumPLCTypes.FC6A_C24XXXE;
                    break;
                case 0x69:
                    plcType = EnumPLCTypes.FC6A_C40XXXE;
                    break;
                // FC6B Series
                case 0x6A:
                    plcType = EnumPLCTypes.FC6B_C16XXX;
                    break;
                case 0x6B:
                    plcType = EnumPLCTypes.FC6B_C24XXX;
                    break;
                case 0x6C:
                    plcType = EnumPLCTypes.FC6B_C40XXX;
                    break;
                case 0x6D:
                    plcType = EnumPLCTypes.FC6A_C40XXXEJ;
                    break;
                case 0x6E:
                    plcType = EnumPLCTypes.FC6A_D16XXCEE;
                    break;
                case 0x6F:
                    plcType = EnumPLCTypes.FC6A_D32XXCEE;
                    break;
                case 0x70:
                    plcType = EnumPLCTypes.FC6B_D16XXC;
                    break;
                case 0x71:
                    plcType = EnumPLCTypes.FC6B_D32XXC;
                    break;
                default:
                    plcType = EnumPLCTypes.FC4A_C10R2;
                    break;
            }
            return plcType;
        }

        /// <summary>
        /// Gets the help file name from <seealso cref="EnumPLCTypes"/>.
        /// </summary>
        /// <param name="plcType"><seealso cref="EnumPLCTypes"/></param>
        /// <returns>help file name of the help file containing respective project.</returns>
        private static string GetPLCHelpFileName(EnumPLCTypes plcType)
        {
            // Groups models by family so that each family shares one help file resource key, and
            // OpenNet has its own key. Types outside these cases, such as Undefined, get
            // string.Empty without any resource lookup.
            XMLResourceManager resourceMgr = XMLResourceManager.Default;
            switch (plcType)
            {
                case EnumPLCTypes.OpenNet:
                    return resourceMgr.GetMLString("IDS_HELP_FILE_OPENNET");

                case EnumPLCTypes.FC4A_C10R2:
                case EnumPLCTypes.FC4A_C16R2:
                case EnumPLCTypes.FC4A_C24R2:
                case EnumPLCTypes.FC4A_D20:
                case EnumPLCTypes.FC4A_D20R:
                case EnumPLCTypes.FC4A_D40:
                    return resourceMgr.GetMLString("IDS_HELP_FILE_FC4A");

                case EnumPLCTypes.FC5A_C10R2:
                case EnumPLCTypes.FC5A_C16R2:
                case EnumPLCTypes.FC5A_C24R2:
                case EnumPLCTypes.FC5A_D16R:
                case EnumPLCTypes.FC5A_D32:
                case EnumPLCTypes.FC5A_D12:
                    return resourceMgr.GetMLString("IDS_HELP_FILE_FC5A");
                case EnumPLCTypes.FT1A_X12:
                case EnumPLCTypes.FT1A_X24:
                case EnumPLCTypes.FT1A_X40:
                case EnumPLCTypes.FT1A_X48:
                case EnumPLCTypes.FT1A_TOUCH:
                    return resourceMgr.GetMLString("IDS_HELP_FILE_FT1A_LAD");
                case EnumPLCTypes.FC6A_C16XXXE:
                case EnumPLCTypes.FC6A_C24XXXE:
                case EnumPLCTypes.FC6A_C40XXXE:
                case EnumPLCTypes.FC6B_C16XXX:
                case EnumPLCTypes.FC6B_C24XXX:
                case EnumPLCTypes.FC6B_C40XXX:
                case EnumPLCTypes.FC6A_C40XXXEJ:
                case EnumPLCTypes.FC6A_D16XXCEE:
                case EnumPLCTypes.FC6A_D32XXCEE:
                case EnumPLCTypes.FC6B_D16XXC:
                case EnumPLCTypes.FC6B_D32XXC:
                    return resourceMgr.GetMLString("IDS_HELP_FILE_FC6A_MICROSMART");
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Gets the help file name from <seealso cref="HelpFileType"/>.
        /// </summary>
        /// <param name="helpFileType"><seealso cref="HelpFileType"/></param>
        /// <returns>help file name of the help file containing respective help topics.</returns>
        public static string GetHelpFileName(HelpFileType helpFileType)
        {
            // Returns the value of the IDS_HELP_FILE_DFM resource for every helpFileType, so the
            // help file chosen here rests on that single resource string.
            return XMLResourceManager.Default.GetMLString("IDS_HELP_FILE_DFM");
        }

        /// <summary>
        /// Shows the help file based on the topic id passed.
        /// </summary>
        /// <param name="parent">Parent of the Help</param>
        /// <param name="helpFileType">the type of application for which the help file to be fetched.</param>
        /// <param name="topicID">ID of the topic which has to be displayed.</param>
        public static void ShowHelp(Control parent, HelpFileType helpFileType, int topicID)
        {
            // If the resource lookup yields exactly string.Empty, the lookup is repeated for
            // WindLDR and the topic is replaced by HelpTopicID.DefaultHelpID, so the caller's
            // topic is dropped in that case.
            string helpFileName = GetHelpFileName(helpFileType);

            if (helpFileName == string.Empty)
            {
                helpFileName = GetHelpFileName(HelpFileType.WindLDR);
                topicID = HelpTopicID.DefaultHelpID;
            }
            // The path is built by plain concatenation of the executable's folder, the
            // IDS_HELP_FOLDER resource and the file name. No separator is added, so the resource
            // strings must carry the separators themselves.
            string directorypath = Path.GetDirectoryName(Application.ExecutablePath) + XMLResourceManager.Default.GetMLString("IDS_HELP_FOLDER");
            string completeHelpFileName = directorypath + helpFileName;
            // Opens the compiled help at the topic with the given numeric id, passed as its
            // decimal string.
            Help.ShowHelp(parent, completeHelpFileName, HelpNavigator.TopicId, topicID.ToString());
        }

        /// <summary>
        /// Resolves a manual's file name to a full path relative to the folder of the executing
        /// assembly, which is given a trailing separator first. It then opens the file with the
        /// program the system associates with it.
        /// </summary>
        public static void ShowPDF(string filename, string errorTitle, string errorBody)
        {
            string directoryPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + Path.DirectorySeparatorChar;
            // When invoked from WindOINV2, the manuals folder is two levels above the assembly
            // folder, otherwise one level. In both cases the revision history PDF sits in a
            // RevisionHistory subfolder of the assembly folder. Which case applies is decided by
            // exact, case-sensitive equality with the REVISION_HISTORY_PDF_NAME_0 resource.
            if (ApplicationInvoker == TALVINIAApplications.WindOINV2)
            {
                if (filename == XMLResourceManager.Default.GetMLString("REVISION_HISTORY_PDF_NAME_0"))
                    filename = directoryPath + "\\RevisionHistory\\" + filename;
                else
                    filename = directoryPath + "..\\..\\Manuals\\" + filename;
            }
            else
            {
                if (filename == XMLResourceManager.Default.GetMLString("REVISION_HISTORY_PDF_NAME_0"))
                    filename = directoryPath + "\\RevisionHistory\\" + filename;
                else
                    filename = directoryPath + "..\\Manuals\\" + filename;
            }
            // A missing file shows errorBody under errorTitle in a message box with an OK button,
            // instead of starting a process.
            if (File.Exists(filename))
                Process.Start(filename);
            else
                MessageBox.Show(errorBody, errorTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// This method gets the given level part from the tagstring
        /// </summary>
        /// <param name="source">the tag string</param>
        /// <param name="textPart">the text to get</param>
        /// <returns>the required text from the tag string</returns>
        public static string GetTextPart(string source, TextPart textPart)
        {
            // Reads the value of one KEY=value segment from a ;-separated tag string. Example:
            // source "TXT=Start;TTP=Run" with TOOLTIP_TEXT first gets a closing ';' appended.
            // "TTP=" is then found at 10 and the next ';' at 17, and '=' is at offset 3 in
            // "TTP=Run", so the value starts at 14 and is 3 long: "Run". A missing key, or any
            // exception such as one from a null source, yields string.Empty.
            string textType = string.Empty;
            string result = string.Empty;
            int indexOfEqual = 0;

            try
            {
                // These key strings must stay identical to those in SetTextPart so that values
                // written there can be read back here.
                switch (textPart)
                {
                    case TextPart.DISPLAY_TEXT:
                        textType = "TXT=";
                        break;
                    case TextPart.CURSORNAME_TEXT:
                        textType = "CURSORNAME=";
                        break;
                    case TextPart.DATA_TEXT:
                        textType = "DATA=";
                        break;
                    case TextPart.TOOLTIP_TEXT:
                        textType = "TTP=";
                        break;
                }
                // An empty source is left as it is, since -1 is not less than -1, and then finds
                // no key below.
                if (source.LastIndexOf(";") < source.Length - 1)
                {
                    //to avoid the exception
                    //if ';' is not available at
                    //the end of the tagstring
                    source = source + ";";
                }
                // IndexOf returns the first occurrence, so if a key appears twice only the first
                // value is read.
                int startIndex = source.IndexOf(textType);
                if (startIndex < 0)
                {
                    return result;
                }
                // Because a closing ';' was guaranteed above, this search finds one whenever the
                // key was found.
                int endIndex = source.IndexOf(";", startIndex);
                if (endIndex < 0)
                {
                    return result;
                }
                // The '=' is searched for within the segment, which begins with the key, so it
                // lands on the key's own '=' and the value starts right after it.
                indexOfEqual = source.Substring(startIndex, endIndex - startIndex).IndexOf("=");
                result = source.Substring(startIndex + (indexOfEqual + 1), endIndex - (startIndex + indexOfEqual + 1));
            }
            catch (Exception)
            {
            }
            return result;
        }

        /// <summary>
        /// This method sets the given level part to the tag string
        /// </summary>
        /// <param name="tagString">current tag string</param>
        /// <param name="value">value to be set</param>
        /// <param name="textPart">type of value to be set</param>
        /// <returns>modified tag string with the val set to the specified part</returns>
        public static string SetTextPart(string tagString, string value, TextPart textPart)
        {
            // Writes value into the segment for textPart and returns the tag string. A null or
            // empty tagString gives just "KEY=value;". A tag string without the key gets
            // "KEY=value;" appended to its end as it stands. Otherwise the string is split on ';'
            // and rebuilt with the matching segment replaced. Example: "TXT=Start;TTP=Run;" with
            // DISPLAY_TEXT and "Stop" splits into "TXT=Start", "TTP=Run" and an empty last token,
            // and is rebuilt as "TXT=Stop;TTP=Run;".
            char[] seperator = { ';' };
            string[] tokens = null;
            string val = string.Empty;
            string str = string.Empty;
            string textType = string.Empty;

            // val is the output piece that grows as the value is added, and textType is the search
            // key; both start as the same KEY= text.
            switch (textPart)
            {
                case TextPart.DISPLAY_TEXT:
                    val = "TXT=";
                    textType = "TXT=";
                    break;
                case TextPart.CURSORNAME_TEXT:
                    val = "CURSORNAME=";
                    textType = "CURSORNAME=";
                    break;
                case TextPart.DATA_TEXT:
                    val = "DATA=";
                    textType = "DATA=";
                    break;
                case TextPart.TOOLTIP_TEXT:
                    val = "TTP=";
                    textType = "TTP=";
                    break;
            } 
            
            if(!string.IsNullOrEmpty(tagString))
            {
                if (tagString.IndexOf(textType) < 0)
                {
                    tagString = tagString + val + value + ";";
                    return tagString;
                }

                // Split keeps an empty final token when the string ends with ';'; the loop below
                // skips only that empty final token, so a last segment without ';' is kept.
                tokens = tagString.Split(seperator);

                if (tokens.Length == 0)
                {
                    val = val + value + ";";
                    str = val;
                }
                else
                {
                    // Segments are matched by prefix, so a segment that merely contains the key
                    // further along is copied unchanged.
                    for (int i = 0; i < tokens.Length - (tokens[tokens.Length - 1].Length == 0 ? 1 : 0); i++)
                    {
                        if (tokens[i].StartsWith(textType))
                        {
                            val = val + value + ";";
                            str = str + val;
                        }
                        else
                        {
                            // Non-matching segments are copied in their original order with their
                            // ';' restored, so when the key is present the rebuilt string ends in
                            // ';'.
                            str = str + tokens[i] + ";";
                        }
                    }
                }
            }
            else
            {
                val = val + value + ";";
                str = val;
            }
            return str;    
        }

        /// <summary>
        /// Replaces the current culture's decimal separator with the invariant "." only when
        /// GetOperandType classifies the text as a constant; other operands are left untouched.
        /// Example: under a culture whose separator is ",", "1,5" becomes "1.5". Under a culture
        /// that already uses "." the text comes back the same.
        /// </summary>
        public static string ConvertToCultureInvariantString(string text)
        {
            if (GetOperandType(text) == EnumOperandTypes.Constant && text.Contains(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator))
            {
                return text.Replace(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator, System.Globalization.NumberFormatInfo.InvariantInfo.NumberDecimalSeparator);
            }
            return text;
        }

        /// <summary>
        /// Reverse of ConvertToCultureInvariantString: under a culture using ",", "1.5" becomes
        /// "1,5". Every occurrence of the separator is replaced, and the constant check applies to
        /// the text before replacement.
        /// </summary>
        public static string ConvertToCultureSpecificString(string text)
        {
            if (GetOperandType(text) == EnumOperandTypes.Constant && text.Contains(System.Globalization.NumberFormatInfo.InvariantInfo.NumberDecimalSeparator))
            {
                return text.Replace(System.Globalization.NumberFormatInfo.InvariantInfo.NumberDecimalSeparator, System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
            }
            return text;
        }

        /// <summary>
        /// Converts the XML invariant allocation number to language specific allocation number.
        /// </summary>
        /// <param name="allocationNo">allocation number which has to be converted.</param>
        /// <returns>The converted allocation number.</returns>
        public static string ConvertToLanguageSpecificAllocationNumber(string allocationNo)
        {
            if (!IsValidAllocationNumber(allocationNo))
            {
                return allocationNo;
            }

            WindLDROptionsData optionsdata;
            optionsdata = WindLDROptionsData.Instance;
            EnumOperandTypes operandType = GetOperandType(allocationNo);
            // SelectedLanguage is held as a string in the options singleton. Enum.Parse throws if
            // that string does not name a Languages member, so the stored value must stay in step
            // with the enum.
            Languages selectedLanguage = (Languages)Enum.Parse(typeof(Languages), optionsdata.SelectedLanguage);
            switch (selectedLanguage)
            {
                case Languages.English:
                    switch (operandType)
                    {
                        case EnumOperandTypes.InputRelay:
                            // Replace swaps every occurrence of the letter in the string, not just
                            // a leading one.
                            return allocationNo.Replace("X", "I");

                        case EnumOperandTypes.OutputRelay:
                            return allocationNo.Replace("Y", "Q");
                    }
                    break;
                case Languages.Japanese:
                    // IsFT1A and IsFC6A are checked against the class-level PLCType, not against
                    // the number, so the Japanese result depends on which PLC is set at the time
                    // of the call.
                    if (!IsFT1A(PLCType) && !IsFC6A(PLCType))
                    {
                        switch (operandType)
                        {
                            case EnumOperandTypes.InputRelay:
                                return allocationNo.Replace("I", "X");

                            case EnumOperandTypes.OutputRelay:
                                return allocationNo.Replace("Q", "Y");
                        }
                    }
                    else
                    {
                        switch (operandType)
                        {
                            case EnumOperandTypes.InputRelay:
                                return allocationNo.Replace("X", "I");

                            case EnumOperandTypes.OutputRelay:
                                return allocationNo.Replace("Y", "Q");
                        }
                    }
                    break;
            }

            return allocationNo;
        }

        /// <summary>
        /// Converts the language specific allocation number to XML invariant allocation number.
        /// </summary>
        /// <param name="allocationNo">Allocation number which has to be converted.</param>
        /// <returns>The converted allocation number.</returns>
        public static string ConvertToLanguageInvariantAllocationNumber(string allocationNo)
        {
            if (!IsValidAllocationNumber(allocationNo))
            {
                return allocationNo;
            }

            EnumOperandTypes operandType = GetOperandType(allocationNo);
            switch (operandType)
            {
                case EnumOperandTypes.InputRelay:
                    return allocationNo.Replace("X", "I");

                case EnumOperandTypes.OutputRelay:
                    return allocationNo.Replace("Y", "Q");
            }

            return allocationNo;
        }

        /// <summary>
        /// Returns the appropriate encoding to be used
        /// depending on the culture info
        /// </summary>
        /// <returns></returns>
        public static Encoding GetCurrentEncoding()
        {
            // Returns EncodingHelper.Default and makes no culture check of its own.
            return EncodingHelper.Default;
        }

        /// <summary>
        /// This function gives the resource file for the given assembly.
        /// </summary>
        /// <param name="moduleName"></param>
        /// <returns></returns>
        public static string GetResourceFileName(string moduleName)
        {
            // Maps an assembly module name to the manifest name of its .resources stream, formed
            // as the module name, a dot and a resource base name. The base name is not always the
            // module name plus Resources, e.g. MonitorSimulationManager maps to
            // MonitorSimulationResources. Matching is exact and case-sensitive, so "windldr" does
            // not match "WINDLDR". Unknown names and null fall back to the DialogManager
            // resources.
            string resourceFileName = string.Empty;
            switch (moduleName)
            {
                case "DialogManager":
                    resourceFileName = "DialogManager.DialogManagerResources.resources";
                    break;
                case "Serialization":
                    resourceFileName = "Serialization.SerializationResources.resources";
                    break;
                case "ConfigurationManagement":
                    resourceFileName = "ConfigurationManagement.ConfigurationManagementResources.resources";
                    break;
                case "MonitorSimulationManager":
                    resourceFileName = "MonitorSimulationManager.MonitorSimulationResources.resources";
                    break;
                case "CommonClasses":
                    resourceFileName = "CommonClasses.CommonClassesResources.resources";
                    break;
                case "WINDLDR":
                    resourceFileName = "WINDLDR.WindLDRResources.resources";
                    break;
                case "PLCCommunication":
                    resourceFileName = "PLCCommunication.PLCCommunicationResources.resources";
                    break;
                case "Globals":
                    resourceFileName = "Globals.GlobalsResources.resources";
                    break;
                default:
                    resourceFileName = "DialogManager.DialogManagerResources.resources";
                    break;
            }
            return resourceFileName;
        }
    }
}
