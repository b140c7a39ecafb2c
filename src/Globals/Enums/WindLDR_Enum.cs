/*
 * Shared enums for data types, device types, editor modes, clocks, configuration errors, edges,
 * endianness, CSV kinds, email text formatting and undo/redo actions. Many carry explicit values,
 * so their numbers are not their positions.
 */
using System;

namespace DataFileManager.Globals.Enums {

	/// <summary>
	/// Values are not sequential. NoDataType is -1, the DEC/HEX/BIN variants take 1 to 8, and Bit
	/// is 255.
	/// </summary>
	public enum EnumDataTypes {
		NoDataType = -1,
		Word = 0,
		Integer = 16,
		Double = 32,
		Long = 48,
		Float = 112,
		Bit = 255,
		Address = 64,
		Byte = 80,
		DECW = 1,
		DECI = 2,
		DECD = 3,
		DECL = 4,
		DECF = 5,
		HEXW = 6,
		HEXD = 7,
		BINB = 8
	}

	public enum EnumDeviceType {
		OctalBit,
		DecimalBit,
		Word
	}

	public enum EnumEditorMode {
		Edit,
		Monitor,
		Simulation,
		OnlineEdit
	}

	/// <summary>
	/// Starts at 1, so Clock100Msec is 2, Clock10Msec is 3, and 0 is not a member.
	/// </summary>
	public enum EnumClock {
		Clock1S = 1,
		Clock100Msec,
		Clock10Msec
	}

	/// <summary>
	/// Implicit members count up from the previous explicit value. XmlLoadException is 1001 and
	/// InvalidTagRangeListXML is 1004, while InvalidInsructionInfoXML follows 1006 and becomes
	/// 1007.
	/// </summary>
	public enum EnumConfigurationErrorList {
		InvalidMenuToolBarXml = 1005,
		InvalidInsructionListXml = 1000,
		XmlLoadException,
		InvalidCursorListXML,
		InvalidIconListXml,
		InvalidTagRangeListXML,
		InvalidErrorMessageXml = 1006,
		InvalidInsructionInfoXML
	}

	public enum EnumApplicationFrameWork {
		TagPageClosed = 1000,
	}

	/// <summary>
	/// FallingEdge is 129, so RisingEdge is 130 and BothEdge is 131.
	/// </summary>
	public enum EnumInterEdge {
		FallingEdge = 129,
		RisingEdge,
		BothEdge
	}

	public enum EnumEndianType {
		Little,
		Big,
		LinkRegister
	}

	public enum CSVFileType {
		EmailAddressBook,
		ModbusTcpIP,
		CustomMonitor
	}

	public enum EnumEmailTextBlockType {
		Characters,
		DataRegister
	}

	public enum EnumEmailTextDataType {
		Word = 0x57,
		Integer = 0x49,
		Double = 0x44,
		Long = 0x4c,
		Float = 0x46
	}

	public enum EnumEmailTextDRConversionType {
		HEXADECIMAL,
		DECIMAL
	}

	public enum EnumEmailDecimalSymbol {
		Period,
		Comma
	}

	public enum EnumEmailSeperator {
		Comma,
		Semicolon,
	}

	public enum ActionType {
		UserAction,
		UndoAction,
		RedoAction
	}
}
