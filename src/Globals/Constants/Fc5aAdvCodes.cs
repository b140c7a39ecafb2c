/*
 * Index positions 0 to 8 naming the fields of an Fc5a advanced code entry, with the SP and jump
 * codes split into _L/_H pairs.
 */
namespace DataFileManager.Globals.Constants
{
    public struct Fc5aAdvCodes
    {
        public const int SP_CODE_L = 0;
        public const int SP_CODE_H = 1;
        public const int JUMP_CODE_L = 2;
        public const int JUMP_CODE_H = 3;
        public const int INST_CODE1 = 4;
        public const int INST_CODE2 = 5;
        public const int SUB_CODE1 = 6;
        public const int SUB_CODE2 = 7;
        public const int DATA_CODE = 8;
    }
}
