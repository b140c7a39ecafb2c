namespace DataFileManager.Globals.Enums
{
    /// <summary>
    /// PLC models. Undefined is 0, the value of an unset field; the codes that go to a device or
    /// a file come from GlobalFunctions (GetPLCExtensionTypeCode and its partners), not from these
    /// values.
    /// </summary>
    public enum EnumPLCTypes
    {
        Undefined,
        OpenNet,
        FC4A_C10R2,
        FC4A_C16R2,
        FC4A_C24R2,
        FC4A_D20,
        FC4A_D20R,
        FC4A_D40,
        FC5A_C10R2,
        FC5A_C16R2,
        FC5A_C24R2,
        FC5A_D12,
        FC5A_D16R,
        FC5A_D32,
        FT1A_X12,
        FT1A_X24,
        FT1A_X40,
        FT1A_X48,
        FT1A_TOUCH,
        FC6A_C16XXXE,
        FC6A_C24XXXE,
        FC6A_C40XXXE,
        FC6A_C40XXXEJ,
        FC6A_D16XXCEE,
        FC6A_D32XXCEE,
        FC6B_C16XXX,
        FC6B_C24XXX,
        FC6B_C40XXX,
        FC6B_D16XXC,
        FC6B_D32XXC
    }

    /// <summary>
    /// Operand kinds, told apart by the letters in front of an allocation number.
    /// </summary>
    public enum EnumOperandTypes
    {
        Constant,
        InputRelay,
        OutputRelay,
        InternalRelay,
        SpecialInternalRelay,
        ShiftRegister,
        Timer,
        Counter,
        SetValueTimer,
        CurrentValueTimer,
        SetValueCounter,
        CurrentValueCounter,
        DataRegister,
        DataRegisterBit,
        ExtendedDataRegister,
        ExtraDataRegister,
        NonRetentiveDataRegister,
        SpecialDataRegister,
        LinkRegister,
        LinkRegisterBit,
        AnalogInput,
        IndirectionDevice,
        EventNumber,
        PointNumber,
        SpecialType
    }

    /// <summary>
    /// Display formats of an operand value. The values match EnumDataTypes DECW to BINB (1 to 8).
    /// </summary>
    public enum EnumOperandSettingDataType
    {
        DECW = 1,
        DECI = 2,
        DECD = 3,
        DECL = 4,
        DECF = 5,
        HEXW = 6,
        HEXD = 7,
        BINB = 8
    }

    /// <summary>
    /// The modules whose system program can be downloaded.
    /// </summary>
    public enum EnumModuleType
    {
        CPU,
        Digital,
        Analog,
        Communication,
        PID,
        ExpansionMaster,
        ExpansionSlave,
        BluetoothCartridge,
        HMI
    }

    public enum FT1AProgramType
    {
        LadderDiagram,
        FunctionBlockDiagram
    }

    /// <summary>
    /// The program that started this one; None when it was started on its own.
    /// </summary>
    public enum TALVINIAApplications
    {
        None,
        WindOINV2
    }

    public enum ProtectionRemovalMode
    {
        ProgramTransfer,
        OnlineEdit,
        Subroutine,
        SubroutineChangeProtection,
        VerifyPassword
    }
}
