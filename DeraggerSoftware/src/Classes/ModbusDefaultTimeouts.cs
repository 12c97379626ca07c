namespace DeraggerSoftware.Classes
{
    /// <summary>
    /// Modbus timeout modes, the value stored in CommunicationSettingsValues.ModbusTimeoutMode.
    /// </summary>
    public enum ModbusDefaultTimeouts
    {
        AlarmLatch = 0,
        PumpEnable = 1,
        PumpInhibit = 2,
        AlarmLatchRequiresStop = 3,
        PumpEnableRequiresStop = 4,
        PumpInhibitRequiresStop = 5,
    }
}
