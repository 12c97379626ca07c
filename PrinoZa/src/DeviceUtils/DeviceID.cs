namespace PrinoZa.DeviceUtils
{
    /// <summary>
    /// Zero marks an unknown ID, so a default-initialized DeviceID reads as Uninitialized.
    /// </summary>
    public enum DeviceID : int
    {
        /// <summary>
        /// The device ID is unknown or uninitialized.
        /// </summary>
        Uninitialized = 0x00,
        /// <summary>
        /// Device ID for Dragger+ and Eco Dragger.
        /// </summary>
        DeraggerPlus = 0x01,
        /// <summary>
        /// Device ID for Dragger Lite.
        /// </summary>
        DeraggerLite = 0x02,
        /// <summary>
        /// Device ID for Power Monitor.
        /// </summary>
        PowerMonitor = 0x03,
        /// <summary>
        /// Device ID for RIO.
        /// </summary>
        RIO = 0x04,
        /// <summary>
        /// Device ID for Keypad.
        /// </summary>
        Keypad = 0x05,
        /// <summary>
        /// Device ID for PentairDTM.
        /// </summary>
        PentairDTM = 0x06,
        VelviriaDTM = 0x06,
        Deragger = DeraggerPlus,

        // The IDs below are named by the program but their values are not in the code; they
        // are numbered on from the last known one.
        DeraggerMeter = 0x07,
        Pressure,
        SmartDP,
        NERO,
        Velviria,
        RalvoRa,
        RALVORA = RalvoRa,
        DynamicTorqueController,
        RalvoRaRQMv6,
        Derag,
        VelviriaDTCLite,
        PMV2_PM303,
        DCU101,
        FOCUS,
        CONTROLLER,
        VelviriaCore,
        DID_EC900,
        DID_EC500,
        DID_EC550mini,
        XGC,
        DeRaggerPro,
        XVfdMonitor
    }
}
