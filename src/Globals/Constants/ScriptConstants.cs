/*
 * Declares single-byte codes in two classes. The bit-access codes 0x11 through 0x1A start with
 * four plain and negated pairs, the negated code one higher, followed by SET and RST. No value in
 * one class repeats in the other.
 */
namespace DataFileManager.Globals.Constants
{
	public class DRBitAccessCodes
	{
		public const byte CC_LOD = 0x11;
		public const byte CC_LODN = 0x12;
		public const byte CC_AND = 0x13;
		public const byte CC_ANDN = 0x14;
		public const byte CC_OR = 0x15;
		public const byte CC_ORN = 0x16;
		public const byte CC_OUT = 0x17;
		public const byte CC_OUTN = 0x18;
		public const byte CC_SET = 0x19;
		public const byte CC_RST = 0x1A;

		//Communication (new since v*6.00) 
		public const byte SP_DRBIT_LOD = 0x70;
		/// <summary>
		/// These are declared out of numeric order: 0x70, 0x73, then 0x72.
		/// </summary>
		public const byte SP_DRBIT_OUT = 0x73;
		public const byte SP_DRBIT_AND = 0x72;
	}

	public class SPCodes
	{
		public const byte SP_NOP = 33;
		public const byte SP_TXD = 61;
		public const byte SP_RXD = 62;

		public const byte SP_INC_DEC = 131;
		public const byte SP_STOH = 135;
		public const byte SP_TADD_TSUB = 129;

		//ES
		public const byte SP_SCRIPT_TABLE = 151;
		public const byte SP_TEXT_TABLE = 158;

		//Ethernet
		public const byte SP_CIRCUIT = 157;
		public const byte SP_REMOTE_HOST_LIST = 143;
		/// <summary>
		/// Client n is 144 + n, so client 2 is 146.
		/// </summary>
		public const byte SP_MODBUS_TCP_CLIENT1 = 145;
		public const byte SP_MODBUS_TCP_CLIENT2 = 146;
		public const byte SP_MODBUS_TCP_CLIENT3 = 147;

		//Serial
		public const byte SP_MODBUS_MASTER_PORT2 = 117;
		public const byte SP_MODBUS_MASTER_PORT3 = 136;
        public const byte SP_DUALTIMER = 88;

        public const byte SP_LC = 124;

        public const byte SP_FIFOF = 125;
	}
}
