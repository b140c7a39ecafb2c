/*
 * Index positions 0 to 7 for Ft1a basic code entries, formed by four _L/_H pairs: SP, instruction,
 * data and operand, matching Fc6aBasicCodes.
 */
namespace DataFileManager.Globals.Constants
{
    public struct Ft1aBasicCodes
    {
        public const int SP_CODE_L           = 0;
        public const int SP_CODE_H           = 1;
        public const int INST_CODE_L         = 2;
        public const int INST_CODE_H         = 3;
        public const int DATA_CODE_L         = 4;
        public const int DATA_CODE_H         = 5;
        public const int OPERAND_CODE_L      = 6;
        public const int OPERAND_CODE_H      = 7;
    }
}
