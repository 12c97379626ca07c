namespace DeraggerSoftware.Enums
{
    /// <summary>
    /// Trip or alarm choice registers of the virtual digital inputs.
    /// </summary>
    public enum DigitalDataRegistersEnum
    {
        VirtualEStopTripOrAlarm = 281,
        VirtualOverTempAlarm = 282,
        VirtualSealLeakAlarm = 283,
        VirtualPressureHiTripOrAlarm = 308,
        VirtualPressureLoTripOrAlarm = 309,
        VirtualFlowHiTripOrAlarm = 798,
        VirtualFlowLoTripOrAlarm = 799,
    }
}
