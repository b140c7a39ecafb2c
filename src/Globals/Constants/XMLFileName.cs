/*
 * Collects string constants for XML configuration file names, mostly grouped per device model. A
 * model group usually has an instruction file, a PLC tag range file and an instruction tag range
 * file, and some groups add a constant-range entry. Several members share one value, so different
 * names can point to the same file. The later groups choose a file per UI language. Because the
 * members are const, their values are compiled into the assemblies that use them, so a changed
 * value only takes effect after those assemblies are recompiled.
 */
using System.Windows.Forms;

namespace DataFileManager.Globals.Constants
{
    /// <summary>
    /// XML file names
    /// </summary>
    public class XMLFileName
    {
        /// <summary>
        /// General files that are not tied to a model group.
        /// </summary>
        public const string Cursor = "Cursor.xml";
        public const string Instruction = "Instructions.xml";
        public const string Icon = "Icon.xml";
        /// <summary>
        /// Instruction info files, one per series. The FC5A series has separate Brick and Book
        /// files.
        /// </summary>
        public const string FC4AInstructionInfo = "FC4A-InstructionInfo.xml";
        public const string FC5ABrickInstructionInfo = "FC5A-Brick-InstructionInfo.xml";
        public const string FC5ABookInstructinInfo = "FC5A-Book-InstructionInfo.xml";
        public const string FT1AInstructinInfo = "FT1A-InstructionInfo.xml";
        public const string FT6ABrickInstructionInfo = "FC6A-Brick-InstructionInfo.xml";
       
        /// <summary>
        /// OpenNet follows the same four-member pattern as the model groups below.
        /// </summary>
        public const string OpenNetInstruction = "OpenNetIns.xml";
        public const string OpenNetInstructionInfo = "OpenNetInstructionInfo.xml";
        public const string OpenNetPLCRange = "OpenNetTagRange.xml";      
        public const string OpenNetInstructionTagRange = "OpenNetInstructionTagRange.xml";
        /// <summary>
        /// Unlike its siblings, this value is an identifier-style string rather than an .xml file
        /// name. The same is true of every InstructionConstantRange member.
        /// </summary>
        public const string OpenNetInstructionConstantRange = "IDS_OPENNET_INSTRUCTION_CONSTANT_XML";

        /// <summary>
        /// Each FC4A group has its own instruction file and tag range file, named after the model.
        /// </summary>
        public const string FC4AC10R2Instructions = "FC4A-C10R2Ins.xml";
        public const string FC4AC10R2PLCRange = "FC4A-C10R2TagRange.xml";
        /// <summary>
        /// All six FC4A groups use "FC4AInstructionTagRange.xml", so changing that file affects
        /// every one of them.
        /// </summary>
        public const string FC4AC10R2InstructionTagRange = "FC4AInstructionTagRange.xml";
        /// <summary>
        /// The constant-range entry is different for each model, even though the instruction tag
        /// range file is shared.
        /// </summary>
        public const string FC4AC10R2InstructionConstantRange = "IDS_FC4A_C10R2_INSTRUCTION_CONSTANT_XML";

        public const string FC4AC16R2Instructions = "FC4A-C16R2Ins.xml";
        public const string FC4AC16R2PLCRange = "FC4A-C16R2TagRange.xml";
        public const string FC4AC16R2InstructionTagRange = "FC4AInstructionTagRange.xml";
        public const string FC4AC16R2InstructionConstantRange = "IDS_FC4A_C16R2_INSTRUCTION_CONSTANT_XML";

        public const string FC4AC24R2Instructions = "FC4A-C24R2Ins.xml";
        public const string FC4AC24R2PLCRange = "FC4A-C24R2TagRange.xml";
        public const string FC4AC24R2InstructionTagRange = "FC4AInstructionTagRange.xml";
        public const string FC4AC24R2InstructionConstantRange = "IDS_FC4A_C24R2_INSTRUCTION_CONSTANT_XML";

        public const string FC4AD20Instructions = "FC4A-D20Ins.xml";
        public const string FC4AD20PLCRange = "FC4A-D20TagRange.xml";
        public const string FC4AD20InstructionTagRange = "FC4AInstructionTagRange.xml";
        public const string FC4AD20InstructionConstantRange = "IDS_FC4A_D20_INSTRUCTION_CONSTANT_XML";

        public const string FC4AD20RInstructions = "FC4A-D20RIns.xml";
        public const string FC4AD20RPLCRange = "FC4A-D20RTagRange.xml";
        public const string FC4AD20RInstructionTagRange = "FC4AInstructionTagRange.xml";
        public const string FC4AD20RInstructionConstantRange = "IDS_FC4A_D20R_INSTRUCTION_CONSTANT_XML";

        public const string FC4AD40Instructions = "FC4A-D40Ins.xml";
        public const string FC4AD40PLCRange = "FC4A-D40TagRange.xml";
        public const string FC4AD40InstructionTagRange = "FC4AInstructionTagRange.xml";
        public const string FC4AD40InstructionConstantRange = "IDS_FC4A_D40_INSTRUCTION_CONSTANT_XML";

        /// <summary>
        /// The FC5A groups share "FC5AInstructionTagRange.xml" in the same way the FC4A groups
        /// share theirs.
        /// </summary>
        public const string FC5AC16R2Instructions = "FC5A-C16R2Ins.xml";
        public const string FC5AC16R2PLCRange = "FC5A-C16R2TagRange.xml";
        public const string FC5AC16R2InstructionTagRange = "FC5AInstructionTagRange.xml";
        /// <summary>
        /// This value starts with "IDS_XML_FILENAME_" and ends with "RANGE", unlike the
        /// "IDS_..._XML" pattern of the other constant-range entries.
        /// </summary>
        public const string FC5AC16R2InstructionConstantRange = "IDS_XML_FILENAME_FC5A_C16R2_INSTRUCTION_CONSTANT_RANGE";

        public const string FC5AC10R2Instructions = "FC5A-C10R2Ins.xml";
        public const string FC5AC10R2PLCRange = "FC5A-C10R2TagRange.xml";
        public const string FC5AC10R2InstructionTagRange = "FC5AInstructionTagRange.xml";
        public const string FC5AC10R2InstructionConstantRange = "IDS_FC5A_C10R2_INSTRUCTION_CONSTANT_XML";

        public const string FC5AC24R2Instructions = "FC5A-C24R2Ins.xml";
        public const string FC5AC24R2PLCRange = "FC5A-C24R2TagRange.xml";
        public const string FC5AC24R2InstructionTagRange = "FC5AInstructionTagRange.xml";
        public const string FC5AC24R2InstructionConstantRange = "IDS_FC5A_C24R2_INSTRUCTION_CONSTANT_XML";

        /// <summary>
        /// These member names are spelled as they stand, so references in code must match them
        /// exactly.
        /// </summary>
        public const string FC5AD16RInstructins = "FC5A-D16RIns.xml";
        public const string FC5AD16RPLCRange = "FC5A-D16RTagRange.xml";
        public const string FC5AD16RInstructinTagRange = "FC5AInstructionTagRange.xml";
        public const string FC5AD16RInstructinConstantRange = "IDS_FC5A_D16R_INSTRUCTION_CONSTANT_XML";

        public const string FC5AD32Instructions = "FC5A-D32Ins.xml";
        public const string FC5AD32PLCRange = "FC5A-D32TagRange.xml";
        public const string FC5AD32InstructionTagRange = "FC5AInstructionTagRange.xml";
        public const string FC5AD32InstructionConstantRange = "IDS_FC5A_D32_INSTRUCTION_CONSTANT_XML";

        /// <summary>
        /// FC5AD12 has no constant-range member, and neither do the FT1A groups below.
        /// </summary>
        public const string FC5AD12Instructions = "FC5A-D12Ins.xml";
        public const string FC5AD12PLCRange = "FC5A-D12TagRange.xml";
        public const string FC5AD12InstructionTagRange = "FC5AInstructionTagRange.xml";

        /// <summary>
        /// The FT1A groups share "FT1AInstructionTagRange.xml" for their instruction tag range.
        /// </summary>
        public const string FT1AX12Instructions = "FT1A-X12Ins.xml";
        public const string FT1AX12PLCRange = "FT1A-X12TagRange.xml";
        public const string FT1AX12InstructionTagRange = "FT1AInstructionTagRange.xml";

        public const string FT1AX24Instructions = "FT1A-X24Ins.xml";
        public const string FT1AX24PLCRange = "FT1A-X24TagRange.xml";
        public const string FT1AX24InstructionTagRange = "FT1AInstructionTagRange.xml";

        public const string FT1AX40Instructions = "FT1A-X40Ins.xml";
        public const string FT1AX40PLCRange = "FT1A-X40TagRange.xml";
        public const string FT1AX40InstructionTagRange = "FT1AInstructionTagRange.xml";

        public const string FT1AX48Instructions = "FT1A-X48Ins.xml";
        public const string FT1AX48PLCRange = "FT1A-X48TagRange.xml";
        public const string FT1AX48InstructionTagRange = "FT1AInstructionTagRange.xml";

        /// <summary>
        /// Unlike the other groups, the Touch instruction file has no "Ins" suffix, and its range
        /// member is named TagRange instead of PLCRange.
        /// </summary>
        public const string FT1ATOUCHInstructions = "FT1A-Touch.xml";
        public const string FT1ATouchTagRange = "FT1A-TouchTagRange.xml";
        public const string FT1ATOUCHInstructionTagRange = "FT1AInstructionTagRange.xml";

        /// <summary>
        /// The FC6A and FC6B entries list only a tag range file per model. They have no instruction
        /// or instruction tag range members here.
        /// </summary>
        public const string FC6AC16XXXEPLCRange = "FC6A-C16XXXETagRange.xml";

        public const string FC6AC24XXXEPLCRange = "FC6A-C24XXXETagRange.xml";

        public const string FC6AC40XXXEPLCRange = "FC6A-C40XXXETagRange.xml";

        public const string FC6BC16XXXPLCRange = "FC6B-C16XXXTagRange.xml";

        public const string FC6BC24XXXPLCRange = "FC6B-C24XXXTagRange.xml";

        public const string FC6BC40XXXPLCRange = "FC6B-C40XXXTagRange.xml";

        public const string FC6AC40XXXEJPLCRange = "FC6A-C40XXXEJTagRange.xml";

        public const string FC6AD16XXCEEPLCRange = "FC6A-D16XXCEETagRange.xml";

        public const string FC6AD32XXCEEPLCRange = "FC6A-D32XXCEETagRange.xml";

        public const string FC6BD16XXCPLCRange = "FC6B-D16XXCTagRange.xml";

        public const string FC6BD32XXCPLCRange = "FC6B-D32XXCTagRange.xml";

        /// <summary>
        /// One expansion module info file, not tied to a single model.
        /// </summary>
        public const string FC6AExpansionModuleInfo = "FC6A-ExpansionModuleInfo.xml";

        /// <summary>
        /// English, German, Spanish and the default all resolve to "DFMResources.xml". Only the
        /// Japanese and Chinese members name a different file.
        /// </summary>
        public const string ResourcesInEnglish = "DFMResources.xml";
        public const string ResourcesInJapanese = "DFMResources_JP.xml";
        public const string ResourcesInGerman = "DFMResources.xml";
        public const string ResourcesInSpanish = "DFMResources.xml";
        public const string ResourcesInChinese = "DFMResources_CH.xml";
        /// <summary>
        /// The member name is spelled as it stands. Its value equals the English one.
        /// </summary>
        public const string DefoultResources = "DFMResources.xml";

        /// <summary>
        /// Unlike the DFM set, each language here has its own file, and the default is the English
        /// file.
        /// </summary>
        public const string WNVResourcesInEnglish = "WNVResources_EN.xml";
        public const string WNVResourcesInJapanese = "WNVResources_JP.xml";
        public const string WNVResourcesInGerman = "WNVResources_DE.xml";
        public const string WNVResourcesInSpanish = "WNVResources_SP.xml";
        public const string WNVResourcesInChinese = "WNVResources_CH.xml";
        public const string WNVDefaultResources = "WNVResources_EN.xml";

        /// <summary>
        /// The English tool tip list has no language suffix, while the other languages add one.
        /// There is no default member.
        /// </summary>
        public const string SuperToolTipListInEnglish = "SuperToolTipList.xml";
        public const string SuperToolTipListInJapanese = "SuperToolTipList_JP.xml";
        public const string SuperToolTipListInGernam = "SuperToolTipList_DE.xml";
        public const string SuperToolTipListInSpanish = "SuperToolTipList_SP.xml";
        public const string SuperToolTipListInChinese = "SuperToolTipList_CH.xml";

        /// <summary>
        /// These members are named by the language code itself rather than by an "In" plus language
        /// suffix.
        /// </summary>
        public const string WLRScriptResources_EN = "WLRScriptResources_EN.xml";
        public const string WLRScriptResources_JP = "WLRScriptResources_JP.xml";
        public const string WLRScriptResources_CH = "WLRScriptResources_CH.xml";
        public const string WLRScriptResources_DE = "WLRScriptResources_DE.xml";
        public const string WLRScriptResources_SP = "WLRScriptResources_SP.xml";

        /// <summary>
        /// Only English, Japanese and Chinese have script instruction files.
        /// </summary>
        public const string ScriptInstructionsInEnglish = "WNVScriptResource_EN.xml";
        public const string ScriptInstructionsInJapanese = "WNVScriptResource_JP.xml";
        public const string ScriptInstructionsInChinese = "WNVScriptResource_CH.xml";

        /// <summary>
        /// There are five language files here and no default member.
        /// </summary>
        public const string TCEResourcesInEnglish = "TCE_EN.xml";
        public const string TCEResourcesInJapanese = "TCE_JP.xml";
        public const string TCEResourcesInGerman = "TCE_DE.xml";
        public const string TCEResourcesInSpanish = "TCE_SP.xml";
        public const string TCEResourcesInChinese = "TCE_CH.xml";

        /// <summary>
        /// A single FT1A FBD info file, separate from the per-model FBD groups below.
        /// </summary>
        public const string FT1AFBDInfo = "FT1AInsInfo.xml";

        /// <summary>
        /// Each FBD group pairs a model-specific instruction file with a shared tag range file.
        /// </summary>
        public const string FT1AX12FBDInstructions = "FT1AInsInfo_X12FBD.xml";

        /// <summary>
        /// All five FBD InstructionTagRange members share "FT1AInstructionTagRangeFBD.xml", which
        /// is a different file from the non-FBD "FT1AInstructionTagRange.xml".
        /// </summary>
        public const string FT1AX12FBDInstructionTagRange = "FT1AInstructionTagRangeFBD.xml";

        public const string FT1AX24FBDInstructions = "FT1AInsInfo_X24FBD.xml";

        public const string FT1AX24FBDInstructionTagRange = "FT1AInstructionTagRangeFBD.xml";

        public const string FT1AX40FBDInstructions = "FT1AInsInfo_X40FBD.xml";

        public const string FT1AX40FBDInstructionTagRange = "FT1AInstructionTagRangeFBD.xml";

        public const string FT1AX48FBDInstructions = "FT1AInsInfo_X48FBD.xml";

        public const string FT1AX48FBDInstructionTagRange = "FT1AInstructionTagRangeFBD.xml";

        /// <summary>
        /// The Touch FBD member adds an X before the model name, and its file name embeds
        /// "XFT1A-Touch".
        /// </summary>
        public const string FT1AXTouchFBDInstructions = "FT1AInsInfo_XFT1A-TouchFBD.xml";

        public const string FT1AXTouchFBDInstructionTagRange = "FT1AInstructionTagRangeFBD.xml";
        
    }
}
