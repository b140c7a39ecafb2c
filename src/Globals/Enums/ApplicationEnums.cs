namespace DataFileManager.Globals.Enums
{
    /// <summary>
    /// UI languages; the names are what the language settings store (Languages.X.ToString()).
    /// </summary>
    public enum Languages
    {
        English,
        Japanese,
        German,
        Spanish,
        Chinese
    }

    /// <summary>
    /// The device kind the program works with. PLC is 0, as the MachineType key of Preference.ini
    /// stores it; PD is the HMI panel.
    /// </summary>
    public enum MachineType
    {
        PLC,
        PD,
        SERIS
    }

    /// <summary>
    /// The parts of a control's Tag text (see GlobalFunctions.GetTextPart).
    /// </summary>
    public enum TextPart
    {
        DISPLAY_TEXT,
        TOOLTIP_TEXT,
        CURSORNAME_TEXT,
        DATA_TEXT
    }

    public enum HelpFileType
    {
        WindLDR,
        FC6A
    }

    /// <summary>
    /// Kind of an error log entry.
    /// </summary>
    public enum ErrorType
    {
        Exception,
        Developer
    }
}
