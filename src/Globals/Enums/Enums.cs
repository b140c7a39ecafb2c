/*
 * Holds two enums with implicit values. ControlRelayType lists control relays for channels 0 and
 * 1, and CrossReferenceOptions picks how much the cross reference shows.
 */
# region Using Directives
# endregion
namespace DataFileManager.Globals.Enums
{
    /// <summary>
    /// Values run from 0 in declared order, so inserting a member shifts every later value.
    /// </summary>
    public enum ControlRelayType
    {
        AlwaysOn,
        ModuleToRam,
        RomToRam,
        RamToModule,
        WriteBlock2,
        WriteBlock3,
        WriteBlock4,
        WriteBlock5,
        WriteProgramBlockCh0,
        WriteProgramBlockCh1,
        AutoTuningMonitorCh0,
        AutoTuningControlCh0,
        AutoTuningMonitorCh1,
        AutoTuningControlCh1,
        ControlCh0,
        ControlCh1,
        ManualModeCh0,
        ManualModeCh1,
        ExternalSPCh0,
        ProgramModeCh0,
        ProgramModeCh1,
        HoldProgramModeCh0,
        HoldProgramModeCh1,
        AdvanceNextCh0,
        AdvanceNextCh1,
        AdvancePreviousCh0,
        AdvancePreviousCh1,
        InitializePulse,
        ExternalPVCh0,
        ExternalPVCh1
    }
    public enum CrossReferenceOptions
    {
        ShowAll,
        ShowLineAndSymbol
    }
}
