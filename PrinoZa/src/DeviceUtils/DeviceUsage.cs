namespace PrinoZa.DeviceUtils
{
    /// <summary>
    /// Zero is NotAllocated, so a default value reads as unallocated.
    /// </summary>
    public enum DeviceUsage : int
    {
        /// <summary>
        /// Usage: Not allocated.
        /// </summary>
        NotAllocated = 0x00,
        /// <summary>
        /// Usage: Server Data Entity Device (RalvoRa Web Service Solution).
        /// </summary>
        RalvoRa = 0x01,
        /// <summary>
        /// Usage: Deragger Pro Clone Mitigation.
        /// </summary>
        DeraggerPro = 0x02,

        // Named by the program; their values are not in the code.
        Monitoring = 0x03,
        Dragger,
        Normal,
        Deragger,
        Telemetry,
        SingleDevice
    }
}
