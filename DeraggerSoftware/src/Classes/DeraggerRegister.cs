namespace DeraggerSoftware.Classes
{
    /// <summary>
    /// Measured current and voltage registers (tenths) shown on the phase protection screen.
    /// </summary>
    public enum DeraggerRegister
    {
        L1L2L3_Average_V = 20,
        L1L2L3Average_Current_A = 21,
        L1Current_A = 56,
        L2Current_A = 57,
        L3Current_A = 58,
        L1PhaseVoltage_V = 59,
        L2PhaseVoltage_V = 60,
        L3PhaseVoltage_V = 61,
    }
}
