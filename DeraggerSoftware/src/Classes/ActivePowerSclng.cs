using System.Collections.Generic;

namespace DeraggerSoftware.Classes
{
    /// <summary>
    /// This class is used to write the divisor for active power.
    /// </summary>
    public class  ActivePowerSclng: GeneralPurposeWrite
    {
        /// <summary>
        /// This is used to write the divisor for active power.
        /// </summary>
        public ActivePowerSclng()
        {
            // Casting to short and then, unchecked, to ushort keeps the 16-bit pattern, so -2 goes
            // out as 65534 rather than throwing.
            var powerdIndex = (short)SessionData.DeraggerSetting.ScalingSettings.ActivePowerScaling.PowerDivisorIndex;
            var addWrite = new List<RegisterWriteInfo>
            {
                new RegisterWriteInfo()
                {
                    // Register 248 is the first of the power divisor index registers, just after
                    // the voltage phase C block ends at 247.
                    Register = 248,
                    ErrorMsg = "ActivePowerScaling:Failed to write power divisor index",
                    Value = unchecked((ushort)powerdIndex),
                    LoRange = 0,HiRange=0
                }
            };
            WriteInfo.AddRange(addWrite);
        }
    }
}
