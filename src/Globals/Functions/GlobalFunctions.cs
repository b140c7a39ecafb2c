/*
 * Maps each PLC model to the XML data files and the display name that go with it, and sorts models
 * into families that decide which features a model supports. The two configuration methods write
 * static fields of this partial class: the instruction set, instruction info, tag range and
 * instruction tag range file names, the selected enum and a display string. The function block
 * path handles the FT1A models itself and passes every other model to the ladder path.
 * GetTagRangeFileNameForPLC returns a tag range name without changing that state. The Is...
 * predicates build up from single-model checks to family checks, and the IsEnable... methods
 * combine them into feature gates.
 */
using System.Windows.Forms;
using System.Xml.Schema;

using Communications;

using DataFileManager.Globals;
using DataFileManager.Globals.Enums;





namespace DataFileManager.Globals.Functions
{
  public partial class GlobalFunctions
  {
      #region Methods
      #region property
      /// <summary>
      /// Set Information of PLCType for FBD
      /// </summary>
      /// <param name="plcType"></param>
      private static void SetFBDPLCConfigurationInformation(EnumPLCTypes plcType)
      {      
          // Each FT1A case stores two instruction set names. plcInstructionSetFileName gets the
          // function block file, and plcInstructionSetFileNameOfLadder gets the ladder file that
          // SetPLCConfigurationInformation would store for the same model. After one call, both
          // views of the controller are known.
          switch (plcType)
          {
              
              case EnumPLCTypes.FT1A_X12:
                  // The function block instruction set file is specific to each model (X12 here),
                  // while the function block tag range file set below is the same for all FT1A
                  // models.
                  plcInstructionSetFileName = "FT1AInsInfo_X12FBD.xml";

                  // Function block mode uses FT1AInsInfo.xml for every FT1A model, while the
                  // ladder path uses FT1A-InstructionInfo.xml. Keep the two apart when adding a
                  // model.
                  plcInstructionInfoFileName = "FT1AInsInfo.xml";
                  plcTagRangeFileName = "FT1A-X12TagRange.xml";
                  fbdPlcTagRangeFileName = "FT1AInstructionTagRangeFBD.xml";

                  // enumPLCTypes and currentPLC get the same values the ladder path writes for
                  // this model, so code that reads them sees no difference between the two modes.
                  enumPLCTypes = EnumPLCTypes.FT1A_X12;
                  currentPLC = "FT1A-12";

                  // The ladder instruction set name stored here matches the
                  // plcInstructionSetFileName that the ladder path sets for FT1A_X12.
                  plcInstructionSetFileNameOfLadder = "FT1A-X12Ins.xml";
                  plcInstructionTangRangeFileName = "FT1AInstructionTagRange.xml";
                  break;

              case EnumPLCTypes.FT1A_X24:
                  plcInstructionSetFileName = "FT1AInsInfo_X24FBD.xml";

                  plcInstructionInfoFileName = "FT1AInsInfo.xml";
                  plcTagRangeFileName = "FT1A-X24TagRange.xml";
                  fbdPlcTagRangeFileName = "FT1AInstructionTagRangeFBD.xml";                 

                  enumPLCTypes = EnumPLCTypes.FT1A_X24;
                  currentPLC = "FT1A-24";

                  plcInstructionSetFileNameOfLadder = "FT1A-X24Ins.xml";
                  plcInstructionTangRangeFileName = "FT1AInstructionTagRange.xml";
                  break;

              case EnumPLCTypes.FT1A_X40:
                  plcInstructionSetFileName = "FT1AInsInfo_X40FBD.xml";

                  plcInstructionInfoFileName = "FT1AInsInfo.xml";
                  plcTagRangeFileName = "FT1A-X40TagRange.xml";
                  fbdPlcTagRangeFileName = "FT1AInstructionTagRangeFBD.xml";

                  enumPLCTypes = EnumPLCTypes.FT1A_X40;
                  currentPLC = "FT1A-40";

                  plcInstructionSetFileNameOfLadder = "FT1A-X40Ins.xml";
                  plcInstructionTangRangeFileName = "FT1AInstructionTagRange.xml";
                  break;

              case EnumPLCTypes.FT1A_X48:
                  plcInstructionSetFileName = "FT1AInsInfo_X48FBD.xml";

                  plcInstructionInfoFileName = "FT1AInsInfo.xml";
                  plcTagRangeFileName = "FT1A-X48TagRange.xml";
                  fbdPlcTagRangeFileName = "FT1AInstructionTagRangeFBD.xml";

                  enumPLCTypes = EnumPLCTypes.FT1A_X48;
                  currentPLC = "FT1A-48";
         
                  plcInstructionSetFileNameOfLadder = "FT1A-X48Ins.xml";
                  plcInstructionTangRangeFileName = "FT1AInstructionTagRange.xml";
                  break;
        
              case EnumPLCTypes.FT1A_TOUCH:
                  // The touch model follows the same pattern, but its ladder instruction set file
                  // is FT1A-Touch.xml rather than a name built from an X size.
                  plcInstructionSetFileName = "FT1AInsInfo_XFT1A-TouchFBD.xml";
                  plcInstructionInfoFileName = "FT1AInsInfo.xml";
                  plcTagRangeFileName = "FT1A-TouchTagRange.xml";
                  fbdPlcTagRangeFileName = "FT1AInstructionTagRangeFBD.xml";
                  
                  enumPLCTypes = EnumPLCTypes.FT1A_TOUCH;
                  currentPLC = "FT1A Touch";

                  plcInstructionSetFileNameOfLadder = "FT1A-Touch.xml";
                  // Like the other FT1A cases, the touch model takes its instruction tag range
                  // from FT1AInstructionTagRange.xml.
                  plcInstructionTangRangeFileName = "FT1AInstructionTagRange.xml";
                  break;
  // Every model other than the five FT1A ones is configured exactly as in ladder mode. In that
  // case fbdPlcTagRangeFileName and plcInstructionSetFileNameOfLadder are not written, and they
  // keep whatever a previous call left in them.
  default:
                  SetPLCConfigurationInformation(plcType);
                  break;
          }
      }

      /// <summary>
      /// Read-only view of the function block tag range file chosen by the last
      /// SetFBDPLCConfigurationInformation call for an FT1A model. Every FT1A case sets it to
      /// FT1AInstructionTagRangeFBD.xml.
      /// </summary>
      public static string FBDPLCTagRangeFileName
      {
          get 
          {
              return fbdPlcTagRangeFileName;
          }
      }

      #endregion
      #region Methods

      /// <summary>
      /// Set Information of PLC
      /// </summary>
      /// <param name="plcType"></param>
      private static void SetPLCConfigurationInformation(EnumPLCTypes plcType)
      {      
          // Each case writes the file names loaded for the model together with enumPLCTypes and
          // currentPLC, so this must run before those fields are read. Models of one family share
          // the instruction info and instruction tag range files and differ only in the
          // instruction set and tag range files. For example, FC4A_C16R2 gets FC4A-C16R2Ins.xml
          // and FC4A-C16R2TagRange.xml, plus the shared FC4A-InstructionInfo.xml and
          // FC4AInstructionTagRange.xml.
          switch (plcType)
          {
              // OpenNet is mapped here explicitly, with the same values the default case uses.
              case EnumPLCTypes.OpenNet:
                  plcInstructionSetFileName = "OpenNetIns.xml";
                  plcInstructionInfoFileName = "OpenNetInstructionInfo.xml";
                  plcTagRangeFileName = "OpenNetTagRange.xml";
                  plcInstructionTangRangeFileName = "OpenNetInstructionTagRange.xml";
                  enumPLCTypes = EnumPLCTypes.OpenNet;
                  currentPLC = "OpenNet";

                  break;

              case EnumPLCTypes.FC4A_C10R2:
                  plcInstructionSetFileName = "FC4A-C10R2Ins.xml";
                  plcInstructionInfoFileName = "FC4A-InstructionInfo.xml";
                  plcTagRangeFileName = "FC4A-C10R2TagRange.xml";
                  plcInstructionTangRangeFileName = "FC4AInstructionTagRange.xml";
                  enumPLCTypes = EnumPLCTypes.FC4A_C10R2;
                  // currentPLC is a display string with its own suffix and need not match the enum
                  // name. Here FC4A_C10R2 becomes FC4A-C10R2X.
                  currentPLC = "FC4A-C10R2X";
                  break;

              case EnumPLCTypes.FC4A_C16R2:
                  plcInstructionSetFileName = "FC4A-C16R2Ins.xml";
                  plcInstructionInfoFileName = "FC4A-InstructionInfo.xml";
                  plcTagRangeFileName = "FC4A-C16R2TagRange.xml";
                  plcInstructionTangRangeFileName = "FC4AInstructionTagRange.xml";
                  enumPLCTypes = EnumPLCTypes.FC4A_C16R2;
                  currentPLC = "FC4A-C16R2X";
                  break;

              case EnumPLCTypes.FC4A_C24R2:
                  plcInstructionSetFileName = "FC4A-C24R2Ins.xml";
                  plcInstructionInfoFileName = "FC4A-InstructionInfo.xml";
                  plcTagRangeFileName = "FC4A-C24R2TagRange.xml";
                  plcInstructionTangRangeFileName = "FC4AInstructionTagRange.xml";
                  enumPLCTypes = EnumPLCTypes.FC4A_C24R2;
                  currentPLC = "FC4A-C24R2X";
                  break;

              case EnumPLCTypes.FC4A_D20:
                  plcInstructionSetFileName = "FC4A-D20Ins.xml";
                  plcInstructionInfoFileName = "FC4A-InstructionInfo.xml";
                  plcTagRangeFileName = "FC4A-D20TagRange.xml";
                  plcInstructionTangRangeFileName = "FC4AInstructionTagRange.xml";
                  enumPLCTypes = EnumPLCTypes.FC4A_D20;
                  currentPLC = "FC4A-D20X3";
                  break;

              case EnumPLCTypes.FC4A_D20R:
                  plcInstructionSetFileName = "FC4A-D20RIns.xml";
                  plcInstructionInfoFileName = "FC4A-InstructionInfo.xml";
                  plcTagRangeFileName = "FC4A-D20RTagRange.xml";
                  plcInstructionTangRangeFileName = "FC4AInstructionTagRange.xml";
                  enumPLCTypes = EnumPLCTypes.FC4A_D20R;
                  currentPLC = "FC4A-D20RX1";
                  break;

              case EnumPLCTypes.FC4A_D40:
                  plcInstructionSetFileName = "FC4A-D40Ins.xml";
                  plcInstructionInfoFileName = "FC4A-InstructionInfo.xml";
                  plcTagRangeFileName = "FC4A-D40TagRange.xml";
                  plcInstructionTangRangeFileName = "FC4AInstructionTagRange.xml";
                  enumPLCTypes = EnumPLCTypes.FC4A_D40;
                  currentPLC = "FC4A-D40X3";
                  break;

              // Within FC5A, the C-series models use the brick instruction info file and the
              // D-series models use the book one. This split matches IsFC5ABrick and IsFC5ABook
              // below.
              case EnumPLCTypes.FC5A_C10R2:
                  plcInstructionSetFileName = "FC5A-C10R2Ins.xml";
                  plcInstructionInfoFileName = "FC5A-Brick-InstructionInfo.xml" ;
                  plcTagRangeFileName = "FC5A-C10R2TagRange.xml";
                  plcInstructionTangRangeFileName = "FC5AInstructionTagRange.xml";
                  enumPLCTypes = EnumPLCTypes.FC5A_C10R2;
                  currentPLC = "FC5A-C10R2X";
                  break;

              case EnumPLCTypes.FC5A_C16R2:
                  plcInstructionSetFileName = "FC5A-C16R2Ins.xml";
                  plcInstructionInfoFileName = "FC5A-Brick-InstructionInfo.xml";
                  plcTagRangeFileName = "FC5A-C16R2TagRange.xml";
                  plcInstructionTangRangeFileName = "FC5AInstructionTagRange.xml";
                  enumPLCTypes = EnumPLCTypes.FC5A_C16R2;
                  currentPLC = "FC5A-C16R2X";
                  break;

              case EnumPLCTypes.FC5A_C24R2:
                  plcInstructionSetFileName = "FC5A-C24R2Ins.xml";
                  plcInstructionInfoFileName = "FC5A-Brick-InstructionInfo.xml";
                  plcTagRangeFileName = "FC5A-C24R2TagRange.xml";
                  plcInstructionTangRangeFileName = "FC5AInstructionTagRange.xml";
                  enumPLCTypes = EnumPLCTypes.FC5A_C24R2;
                  currentPLC = "FC5A-C24R2X";
                  break;

              case EnumPLCTypes.FC5A_D16R:
                  plcInstructionSetFileName = "FC5A-D16RIns.xml";
                  plcInstructionInfoFileName = "FC5A-Book-InstructionInfo.xml";
                  plcTagRangeFileName = "FC5A-D16RTagRange.xml";
                  plcInstructionTangRangeFileName = "FC5AInstructionTagRange.xml";
                  enumPLCTypes = EnumPLCTypes.FC5A_D16R;
                  currentPLC = "FC5A-D16RX1";
                  break;

              case EnumPLCTypes.FC5A_D32:
                  plcInstructionSetFileName = "FC5A-D32Ins.xml";
                  plcInstructionInfoFileName = "FC5A-Book-InstructionInfo.xml";
                  plcTagRangeFileName = "FC5A-D32TagRange.xml";
                  plcInstructionTangRangeFileName = "FC5AInstructionTagRange.xml";
                  enumPLCTypes = EnumPLCTypes.FC5A_D32;
                  currentPLC = "FC5A-D32X3";
                  break;

              case EnumPLCTypes.FC5A_D12:
                  plcInstructionSetFileName = "FC5A-D12Ins.xml";
                  plcInstructionInfoFileName = "FC5A-Book-InstructionInfo.xml";
                  plcTagRangeFileName = "FC5A-D12TagRange.xml";
                  plcInstructionTangRangeFileName = "FC5AInstructionTagRange.xml";
                  enumPLCTypes = EnumPLCTypes.FC5A_D12;
                  currentPLC = "FC5A-D12X1E";
                  break;

              // These ladder settings for FT1A differ from the function block ones above. The
              // instruction set here is the ladder file, and the instruction info file is
              // FT1A-InstructionInfo.xml.
              case EnumPLCTypes.FT1A_X12:
                  plcInstructionSetFileName = "FT1A-X12Ins.xml";
                  plcInstructionInfoFileName = "FT1A-InstructionInfo.xml";
                  plcTagRangeFileName = "FT1A-X12TagRange.xml";
                  plcInstructionTangRangeFileName = "FT1AInstructionTagRange.xml";
                  enumPLCTypes = EnumPLCTypes.FT1A_X12;
                  currentPLC = "FT1A-12";
                  break;

              case EnumPLCTypes.FT1A_X24:
                  plcInstructionSetFileName = "FT1A-X24Ins.xml";
                  plcInstructionInfoFileName = "FT1A-InstructionInfo.xml";
                  plcTagRangeFileName = "FT1A-X24TagRange.xml";
                  plcInstructionTangRangeFileName = "FT1AInstructionTagRange.xml";
                  enumPLCTypes = EnumPLCTypes.FT1A_X24;
                  currentPLC = "FT1A-24";
                  break;

              case EnumPLCTypes.FT1A_X40:
                  plcInstructionSetFileName = "FT1A-X40Ins.xml";
                  plcInstructionInfoFileName = "FT1A-InstructionInfo.xml";
                  plcTagRangeFileName = "FT1A-X40TagRange.xml";
                  plcInstructionTangRangeFileName = "FT1AInstructionTagRange.xml";
                  enumPLCTypes = EnumPLCTypes.FT1A_X40;
                  currentPLC = "FT1A-40";
                  break;

              case EnumPLCTypes.FT1A_X48:
                  plcInstructionSetFileName = "FT1A-X48Ins.xml";
                  plcInstructionInfoFileName = "FT1A-InstructionInfo.xml";
                  plcTagRangeFileName = "FT1A-X48TagRange.xml";
                  plcInstructionTangRangeFileName = "FT1AInstructionTagRange.xml";
                  enumPLCTypes = EnumPLCTypes.FT1A_X48;
                  currentPLC = "FT1A-48";
                  break;
        
              case EnumPLCTypes.FT1A_TOUCH:
                  plcInstructionSetFileName = "FT1A-Touch.xml";
                  plcInstructionInfoFileName = "FT1A-InstructionInfo.xml";
                  plcTagRangeFileName = "FT1A-TouchTagRange.xml";
                  plcInstructionTangRangeFileName = "FT1AInstructionTagRange.xml";
                  enumPLCTypes = EnumPLCTypes.FT1A_TOUCH;
                  currentPLC = "FT1A Touch";
                  break;

              // All FC6A and FC6B cases, book models included, point at
              // FC6A-Brick-InstructionInfo.xml. Like the instruction set name,
              // plcInstructionTangRangeFileName is not written by these cases and keeps the value
              // from an earlier call.
              case EnumPLCTypes.FC6A_C16XXXE:
                  plcInstructionInfoFileName = "FC6A-Brick-InstructionInfo.xml";
                  plcTagRangeFileName = "FC6A-C16XXXETagRange.xml";
                  enumPLCTypes = EnumPLCTypes.FC6A_C16XXXE;
                  currentPLC = "FC6A-C16XXXE";
                  break;

              case EnumPLCTypes.FC6A_C24XXXE:
                  plcInstructionInfoFileName = "FC6A-Brick-InstructionInfo.xml";
                  plcTagRangeFileName = "FC6A-C24XXXETagRange.xml";
                  enumPLCTypes = EnumPLCTypes.FC6A_C24XXXE;
                  currentPLC = "FC6A-C24XXXE";
                  break;

              case EnumPLCTypes.FC6A_C40XXXE:
                  plcInstructionInfoFileName = "FC6A-Brick-InstructionInfo.xml";
                  plcTagRangeFileName = "FC6A-C40XXXETagRange.xml";
                  enumPLCTypes = EnumPLCTypes.FC6A_C40XXXE;
                  currentPLC = "FC6A-C40XXXE";
                  break;

              case EnumPLCTypes.FC6B_C16XXX:
                  plcInstructionInfoFileName = "FC6A-Brick-InstructionInfo.xml";
                  plcTagRangeFileName = "FC6B-C16XXXTagRange.xml";
                  enumPLCTypes = EnumPLCTypes.FC6B_C16XXX;
                  currentPLC = "FC6B-C16XXX";
                  break;

              case EnumPLCTypes.FC6B_C24XXX:
                  plcInstructionInfoFileName = "FC6A-Brick-InstructionInfo.xml";
                  plcTagRangeFileName = "FC6B-C24XXXTagRange.xml";
                  enumPLCTypes = EnumPLCTypes.FC6B_C24XXX;
                  currentPLC = "FC6B-C24XXX";
                  break;

              case EnumPLCTypes.FC6B_C40XXX:
                  plcInstructionInfoFileName = "FC6A-Brick-InstructionInfo.xml";
                  plcTagRangeFileName = "FC6B-C40XXXTagRange.xml";
                  enumPLCTypes = EnumPLCTypes.FC6B_C40XXX;
                  currentPLC = "FC6B-C40XXX";
                  break;

              case EnumPLCTypes.FC6A_C40XXXEJ:
                  plcInstructionInfoFileName = "FC6A-Brick-InstructionInfo.xml";
                  plcTagRangeFileName = "FC6A-C40XXXEJTagRange.xml";
                  enumPLCTypes = EnumPLCTypes.FC6A_C40XXXEJ;
                  currentPLC = "FC6A-C40XXXEJ";
                  break;

              // The FC6A cases leave the instruction set name unset. That field keeps whatever an
              // earlier call stored, so the loaded file depends on which PLC was configured
              // before.
              case EnumPLCTypes.FC6A_D16XXCEE:
                  plcInstructionInfoFileName = "FC6A-Brick-InstructionInfo.xml";
                  plcTagRangeFileName = "FC6A-D16XXCEETagRange.xml";
                  enumPLCTypes = EnumPLCTypes.FC6A_D16XXCEE;
                  currentPLC = "FC6A-D16XXCEE";
                  break;

              case EnumPLCTypes.FC6A_D32XXCEE:
                  plcInstructionInfoFileName = "FC6A-Brick-InstructionInfo.xml";
                  plcTagRangeFileName = "FC6A-D32XXCEETagRange.xml";
                  enumPLCTypes = EnumPLCTypes.FC6A_D32XXCEE;
                  currentPLC = "FC6A-D32XXCEE";
                  break;

              case EnumPLCTypes.FC6B_D16XXC:
                  plcInstructionInfoFileName = "FC6A-Brick-InstructionInfo.xml";
                  plcTagRangeFileName = "FC6B-D16XXCTagRange.xml";
                  enumPLCTypes = EnumPLCTypes.FC6B_D16XXC;
                  currentPLC = "FC6B-D16XXC";
                  break;

              case EnumPLCTypes.FC6B_D32XXC:
                  plcInstructionInfoFileName = "FC6A-Brick-InstructionInfo.xml";
                  plcTagRangeFileName = "FC6B-D32XXCTagRange.xml";
                  enumPLCTypes = EnumPLCTypes.FC6B_D32XXC;
                  currentPLC = "FC6B-D32XXC";
                  break;

              // Any model not listed gets the OpenNet settings, and enumPLCTypes becomes OpenNet
              // rather than the requested value. Reading enumPLCTypes afterwards therefore shows
              // which mapping was actually applied.
              default:
                  plcInstructionSetFileName = "OpenNetIns.xml";
                  plcInstructionInfoFileName = "OpenNetInstructionInfo.xml";
                  plcTagRangeFileName = "OpenNetTagRange.xml";
                  plcInstructionTangRangeFileName = "OpenNetInstructionTagRange.xml";
                  enumPLCTypes = EnumPLCTypes.OpenNet;
                  currentPLC = "OpenNet";
                  break;
          }
      }
      /// <summary>
      /// GetTagRangeFileNamePlc from enumPLCTypes
      /// </summary>
      /// <param name="plcType">EnumPLCType <param>    
      /// <returns>string></returns>  
      public static string GetTagRangeFileNameForPLC(EnumPLCTypes plcType)
      {
          // For listed models this is a plain lookup that reads no configuration fields and writes
          // none. Each listed model returns the same name that SetPLCConfigurationInformation
          // stores in plcTagRangeFileName; for example, FC6B_D32XXC gives FC6B-D32XXCTagRange.xml.
          string TagRangeFileName = string.Empty;
          switch (plcType)
          {
              case EnumPLCTypes.OpenNet:
                  TagRangeFileName = "OpenNetTagRange.xml";
                  break;

              case EnumPLCTypes.FC4A_C10R2:
                  TagRangeFileName = "FC4A-C10R2TagRange.xml";
                  break;
              case EnumPLCTypes.FC4A_C16R2:
                  TagRangeFileName = "FC4A-C16R2TagRange.xml";
                  break;
              case EnumPLCTypes.FC4A_C24R2:
                  TagRangeFileName = "FC4A-C24R2TagRange.xml";
                  break;
              case EnumPLCTypes.FC4A_D20:
                  TagRangeFileName = "FC4A-D20TagRange.xml";
                  break;
              case EnumPLCTypes.FC4A_D20R:
                  TagRangeFileName = "FC4A-D20RTagRange.xml";
                  break;
              case EnumPLCTypes.FC4A_D40:
                  TagRangeFileName = "FC4A-D40TagRange.xml";
                  break;

              case EnumPLCTypes.FC5A_C10R2:
                  TagRangeFileName = "FC5A-C10R2TagRange.xml";
                  break;
              case EnumPLCTypes.FC5A_C16R2:
                  TagRangeFileName = "FC5A-C16R2TagRange.xml";
                  break;
              case EnumPLCTypes.FC5A_C24R2:
                  TagRangeFileName = "FC5A-C24R2TagRange.xml";
                  break;
              case EnumPLCTypes.FC5A_D16R:
                  TagRangeFileName = "FC5A-D16RTagRange.xml";
                  break;
              case EnumPLCTypes.FC5A_D32:
                  TagRangeFileName = "FC5A-D32TagRange.xml";
                  break;
              case EnumPLCTypes.FC5A_D12:
                  TagRangeFileName = "FC5A-D12TagRange.xml";
                  break;

              case EnumPLCTypes.FT1A_X12:
                  TagRangeFileName = "FT1A-X12TagRange.xml";
                  break;

              case EnumPLCTypes.FT1A_X24:
                  TagRangeFileName = "FT1A-X24TagRange.xml";
                  break;
              
              case EnumPLCTypes.FT1A_X40:
                  TagRangeFileName = "FT1A-X40TagRange.xml";
                  break;

              case EnumPLCTypes.FT1A_X48:
                  TagRangeFileName = "FT1A-X48TagRange.xml";
                  break;

              case EnumPLCTypes.FT1A_TOUCH:
                  TagRangeFileName = "FT1A-TouchTagRange.xml";
                  break;

              case EnumPLCTypes.FC6A_C16XXXE:
                  TagRangeFileName = "FC6A-C16XXXETagRange.xml";
                  break;

              case EnumPLCTypes.FC6A_C24XXXE:
                  TagRangeFileName = "FC6A-C24XXXETagRange.xml";
                  break;

              case EnumPLCTypes.FC6A_C40XXXE:
                  TagRangeFileName = "FC6A-C40XXXETagRange.xml";
                  break;

              case EnumPLCTypes.FC6B_C16XXX:
                  TagRangeFileName = "FC6B-C16XXXTagRange.xml";
                  break;

              case EnumPLCTypes.FC6B_C24XXX:
                  TagRangeFileName = "FC6B-C24XXXTagRange.xml";
                  break;

              case EnumPLCTypes.FC6B_C40XXX:
                  TagRangeFileName = "FC6B-C40XXXTagRange.xml";
                  break;

              case EnumPLCTypes.FC6A_C40XXXEJ:
                  TagRangeFileName = "FC6A-C40XXXEJTagRange.xml";
                  break;

              case EnumPLCTypes.FC6A_D16XXCEE:
                  TagRangeFileName = "FC6A-D16XXCEETagRange.xml";
                  break;

              case EnumPLCTypes.FC6A_D32XXCEE:
                  TagRangeFileName = "FC6A-D32XXCEETagRange.xml";
                  break;

              case EnumPLCTypes.FC6B_D16XXC:
                  TagRangeFileName = "FC6B-D16XXCTagRange.xml";
                  break;

              case EnumPLCTypes.FC6B_D32XXC:
                  TagRangeFileName = "FC6B-D32XXCTagRange.xml";
                  break;

              default:
                  // Unlisted models get PLCTagRangeFileName here, not the fixed OpenNet name used
                  // by the configuration default case.
                  TagRangeFileName = PLCTagRangeFileName;
                  break;
          }
          return TagRangeFileName;
      }
      /// <summary>
      /// check FC4A Brick
      /// </summary>
      /// <param name="plcType">EnumPLCType <param>    
      /// <returns>boolean></returns>  
      public static bool IsFC4ABrick(EnumPLCTypes plcType)
      {
          // The FC4A brick models are the three C-series types. The D-series types belong to
          // IsFC4ABook, and the two sets do not overlap.
          if (plcType == EnumPLCTypes.FC4A_C10R2
              || plcType == EnumPLCTypes.FC4A_C16R2
              || plcType == EnumPLCTypes.FC4A_C24R2)
          {
              return true;
          }
          return false;
      }
      /// <summary>
      /// check FC4A Book
      /// </summary>
      /// <param name="plcType">EnumPLCType <param>    
      /// <returns>boolean></returns> 
      public static bool IsFC4ABook(EnumPLCTypes plcType)
      {
          if (plcType == EnumPLCTypes.FC4A_D20
              || plcType == EnumPLCTypes.FC4A_D20R
              || plcType == EnumPLCTypes.FC4A_D40)
          {
              return true;
          }
          return false;
      }

      /// <summary>
      /// check FC5A Brick
      /// </summary>
      /// <param name="plcType">EnumPLCType <param>    
      /// <returns>boolean></returns> 
      public static bool IsFC5ABrick(EnumPLCTypes plcType)
      {
          if (plcType == EnumPLCTypes.FC5A_C10R2
              || plcType == EnumPLCTypes.FC5A_C16R2
              || plcType == EnumPLCTypes.FC5A_C24R2)
          {
              return true;
          }
          return false;
      }
      /// <summary>
      /// check FC5A Book
      /// </summary>
      /// <param name="plcType">EnumPLCType <param>    
      /// <returns>boolean></returns> 
      public static bool IsFC5ABook(EnumPLCTypes plcType)
      {
          if (plcType == EnumPLCTypes.FC5A_D16R
              || plcType == EnumPLCTypes.FC5A_D32
              || plcType == EnumPLCTypes.FC5A_D12)
          {
              return true;
          }
          return false;
      }
     public static bool IsFC4A(EnumPLCTypes plcType)
      {
          // The family checks are built from the brick and book checks. Adding a model to
          // IsFC4ABrick or IsFC4ABook therefore also changes IsFC4A, IsMicroSmart and every
          // feature gate that uses them.
          if (IsFC4ABrick(plcType) || IsFC4ABook(plcType))
          {
              return true;
          }
          return false;
      }
      public static bool IsFC5A(EnumPLCTypes plcType)
      {
          // FC5A is the union of its three brick models and three book models, six in all.
          if (IsFC5ABrick(plcType) || IsFC5ABook(plcType))
          {
              return true;
          }
          return false;
      }
      public static bool IsMicroSmart(EnumPLCTypes plcType)
      {
        // MicroSmart here covers FC4A and FC5A only. FT1A, FC6A, FC6B and OpenNet models return
        // false.
        if(IsFC4A(plcType)|| IsFC5A(plcType))
        {
          return true;
        }
        return false;

      }
      public static bool IsOpenNet(EnumPLCTypes plcType)
      {
          if (plcType == EnumPLCTypes.OpenNet)
          {
              return true;
          }
          return false;
      }

      public static bool IsFT1A(EnumPLCTypes plcType)
      {
          // FT1A covers the four controller sizes plus the touch model.
          if (IsFT1AController(plcType) || IsFT1ADisplay(plcType))
          {
              return true;
          }
          return false;
      }

      public static bool IsFT1AController(EnumPLCTypes plcType)
      {
        // Only the four X-series sizes count as controllers; the touch model is reported by
        // IsFT1ADisplay instead.
        if(plcType == EnumPLCTypes.FT1A_X12
                       || plcType == EnumPLCTypes.FT1A_X24
                       || plcType == EnumPLCTypes.FT1A_X40
                       || plcType == EnumPLCTypes.FT1A_X48)
        {
            return true;
        }
        return false;
      }
      public static bool IsFT1ADisplay(EnumPLCTypes plcType)
      {
        if(plcType == EnumPLCTypes.FT1A_TOUCH)
        {
            return true;
        }
        return false;
      }
      public static bool IsFC6A(EnumPLCTypes plcType)
      {
          // FC6A here includes every FC6A and FC6B type in the mapping, because both the brick
          // group and the book group take in the FC6B variants.
          if (IsFC6ABrick(plcType) || IsFC6ABook(plcType))
          {
              return true;
          }
          return false;
      }

      public static bool IsFC6ABrick(EnumPLCTypes plcType)
      {
          // The FC6A brick group also includes the FC6B C-series models as its cut-down variant
          // and FC6A_C40XXXEJ as its CAN variant. IsFC6A and the feature gates below therefore
          // treat all of them as bricks.
          if (IsFC6ABrickStandard(plcType) || IsFC6ABrickCutDown(plcType) || IsFC6ABrickCAN(plcType))
          {
              return true;
          }
          return false;
      }

      public static bool IsFC6ABrickStandard(EnumPLCTypes plcType)
      {
          if (plcType == EnumPLCTypes.FC6A_C16XXXE
                     || plcType == EnumPLCTypes.FC6A_C24XXXE
                     || plcType == EnumPLCTypes.FC6A_C40XXXE)
          {
              return true;
          }
          return false;
      }

      public static bool IsFC6ABrickCutDown(EnumPLCTypes plcType)
      {
          if (plcType == EnumPLCTypes.FC6B_C16XXX
                     || plcType == EnumPLCTypes.FC6B_C24XXX
                     || plcType == EnumPLCTypes.FC6B_C40XXX)
          {
              return true;
          }
          return false;
      }

      public static bool IsFC6ABrickCAN(EnumPLCTypes plcType)
      {
          // The CAN brick check matches a single model. A new CAN variant has to be added to this
          // comparison before the brick and feature checks recognise it.
          if (plcType == EnumPLCTypes.FC6A_C40XXXEJ)
          {
              return true;
          }
          return false;
      }

      public static bool IsFC6ABook(EnumPLCTypes plcType)
      {
          // In the same way, the FC6A book group includes the FC6B D-series models as cut-down
          // books.
          if (IsFC6ABookStandard(plcType) || IsFC6ABookCutDown(plcType))
          {
              return true;
          }
          return false;
      }

      public static bool IsFC6ABookStandard(EnumPLCTypes plcType)
      {
          // The standard FC6A books are the two FC6A D-series models. Among the mapped models,
          // they are the only ones that pass IsEnableMQTT and IsEnableServerFunction.
          if (plcType == EnumPLCTypes.FC6A_D16XXCEE
                     || plcType == EnumPLCTypes.FC6A_D32XXCEE)
          {
              return true;
          }
          return false;
      }

      public static bool IsFC6ABookCutDown(EnumPLCTypes plcType)
      {
          if (plcType == EnumPLCTypes.FC6B_D16XXC
                     || plcType == EnumPLCTypes.FC6B_D32XXC)
          {
              return true;
          }
          return false;
      }

      public static bool IsEnableUploadDownloadDevice(EnumPLCTypes plcType)
      {
          // Returns false for OpenNet, for every FC4A model and for every FC5A model except
          // FC5A_D12, and true for every other model. For example, FC5A_D32 matches the third
          // clause and gets false. FC5A_D12 fails that clause and gets true, as do the FT1A, FC6A
          // and FC6B models.
          if (IsOpenNet(plcType) || IsFC4A(plcType) || (IsFC5A(plcType) && plcType != global::DataFileManager.Globals.Enums.EnumPLCTypes.FC5A_D12))
          {
              return false;
          }
          else
          {
              return true;
          }
      }

      public static bool IsEnableUserDefinedMacro(EnumPLCTypes plcType)
      {
          // True for any model outside OpenNet, FC4A, FC5A and FT1A. In the mappings above, that
          // means every FC6A and FC6B model.
          if (IsOpenNet(plcType) || IsFC4A(plcType) || IsFC5A(plcType) || IsFT1A(plcType))
          {
              return false;
          }
          else
          {
              return true;
          }
      }

        public static bool IsEnableIndirectionDevice(EnumPLCTypes plcType)
        {
            // FC6A bricks are also excluded, including the FC6B C-series and the CAN model. Among
            // the mapped models, only the four book types return true: FC6A_D16XXCEE,
            // FC6A_D32XXCEE, FC6B_D16XXC and FC6B_D32XXC.
            if (IsOpenNet(plcType) || IsFC4A(plcType) || IsFC5A(plcType) || IsFT1A(plcType) || IsFC6ABrick(plcType))
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        public static bool IsValidIndirectionAllocationNumber(string allocationNumber)
        {
            // Null or empty input is rejected before GetOperandType is called.
            if (string.IsNullOrEmpty(allocationNumber))
            {
                return false;
            }

            // The string is accepted only when GetOperandType classifies it as an indirection
            // device; any other operand type gives false.
            if (GetOperandType(allocationNumber) == EnumOperandTypes.IndirectionDevice)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public static bool IsEnableTxtComment(EnumOperandTypes operandType)
        {
            // Point numbers, event numbers and indirection devices cannot take a text comment;
            // every other operand type can.
            if (operandType == EnumOperandTypes.PointNumber
                || operandType == EnumOperandTypes.EventNumber
                || operandType == EnumOperandTypes.IndirectionDevice)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

      public static bool IsUnderFC6ABook(EnumPLCTypes plcType)
      {
          // The condition is the same as in IsEnableIndirectionDevice with the result inverted.
          // This returns true exactly where indirection devices are disabled, and FC6A and FC6B
          // book models give false.
          if (IsOpenNet(plcType) || IsFC4A(plcType) || IsFC5A(plcType) || IsFT1A(plcType) || IsFC6ABrick(plcType))
          {
              return true;
          }
          return false;
      }

      public static bool IsEnableMQTT(EnumPLCTypes plcType)
      {
          // On top of the indirection exclusions, this also rejects the FC6B cut-down book models.
          // Among the mapped models, only FC6A_D16XXCEE and FC6A_D32XXCEE return true.
          if (IsOpenNet(plcType) || IsFC4A(plcType) || IsFC5A(plcType) || IsFT1A(plcType) || IsFC6ABrick(plcType) || IsFC6ABookCutDown(plcType))
          {
              return false;
          }
          return true;
      }

      public static bool IsEnableServerFunction(EnumPLCTypes plcType)
      {
          // The condition is the same as in IsEnableMQTT, so both features are enabled for the
          // same models. Changing only one of the two conditions would make the gates diverge.
          if (IsOpenNet(plcType) || IsFC4A(plcType) || IsFC5A(plcType) || IsFT1A(plcType) || IsFC6ABrick(plcType) || IsFC6ABookCutDown(plcType))
          {
              return false;
          }
          return true;
      }      
      #endregion
      #endregion
  }
}
