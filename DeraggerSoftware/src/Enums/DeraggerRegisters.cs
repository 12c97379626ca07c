/*
 * Gives the register numbers of three timed functions: wet well cleaning, odour control and volume
 * control. The timings sit at 125 to 129, the user enables at 261 to 263, and the odour control
 * mode at 711.
 */
namespace DeraggerSoftware.Enums
{
    /// <summary>
    /// Application settings registers, as ushort constants for SessionData.GetRegisterValue.
    /// </summary>
    public static class DeraggerRegisters
    {
        public const ushort A_WetWellClean_Hours = 125;
        public const ushort A_WetWellClean_RunOnTime = 126;
        public const ushort A_OdourCtrl_NonRunTime = 127;
        public const ushort A_OdourCtrl_RunTime = 128;
        public const ushort A_VolCtrl_RunTime = 129;
        /// <summary>
        /// Each function's enable sits apart from its timing registers, so its full settings span
        /// both runs.
        /// </summary>
        public const ushort A_WetWellClean_UserEnable = 261;
        public const ushort A_OdourCtrl_UserEnable = 262;
        public const ushort A_VolCtrl_UserEnable = 263;
        public const ushort A_OdourCtrl_Mode = 711;
    }
}
