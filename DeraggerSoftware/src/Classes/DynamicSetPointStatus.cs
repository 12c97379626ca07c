namespace DeraggerSoftware.Classes
{
    /// <summary>
    /// Dynamic setpoint indexing type, the value stored in DynamicSetPoints.DynamicSetPointEnable.
    /// </summary>
    public enum DynamicSetPointStatus
    {
        Disabled = 0,
        EnabledVoltage = 1,
        EnabledFrequency = 2,
        EnabledAna01 = 3,
        EnabledAna02 = 4,
    }
}
