namespace DeraggerSoftware.Classes
{
    /// <summary>
    /// Registers read by the Applications screen: the application enables (EnumData names in the
    /// comments) and the controller clock.
    /// </summary>
    public static class PumpRegisters
    {
        // Not shown by the code (only probed for an exception); the first read-only status register.
        public const ushort STATUS_REG1 = 3;
        public const ushort MACH_CFG_AR = 610;        // monitorAntiRaggingEnable
        public const ushort MACH_CFG_WWC = 611;       // monitorWetWellCleanEnable
        public const ushort MACH_CFG_ODOUR = 612;     // monitorOdourControlEnable
        public const ushort MACH_CFG_VC = 613;        // monitorVolumeControlEnable
        public const ushort MACH_CFG_DWP = 614;       // monitorDryWellEnable
        public const ushort MACH_CFG_ANALOG = 615;    // analogueSetupEnable
        public const ushort MACH_CFG_SSPs = 616;      // selectiveSetpointsEnable
        public const ushort MACH_CFG_DSPs = 617;      // dynamicSetpointsEnable
        public const ushort MACH_CFG_PAT = 1100;      // eepromPumpAnalysisEnable
        public const ushort MACH_CFG_MOF = 1102;      // eepromMeasuredFlowEnable
        public const ushort MACH_CFG_TMR = 1103;      // eepromCalendarEventsEnable
        public const ushort MACH_CFG_PF = 1104;       // eepromPeriodicFlushEnable
        public const ushort RTC_SECS1 = 1815;         // modbusRTCTimeNoOffset, four words
    }
}
