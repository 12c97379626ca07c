using System.Collections.Generic;

namespace DeraggerSoftware.Classes
{
    /// <summary>
    /// this class is used to write the apparent power divisor index to its register.
    /// </summary>
    public class  ApparentPowerSclng: GeneralPurposeWrite
    {
        /// <summary>
        /// this is used to write the apparent power divisor index to its register.
        /// </summary>
        public ApparentPowerSclng()
        {
            // The index is cast to short and then reinterpreted as ushort without an overflow
            // check, so a negative index such as -1 is sent as 65535.
            var powerdIndex = (short)SessionData.DeraggerSetting.ScalingSettings.ApparentPowerScaling.PowerDivisorIndex;
            var addWrite = new List<RegisterWriteInfo>
            {
                //#Apparent Power
                new RegisterWriteInfo()
                {
                    // Register 249 sits between the total active power index at 248 and the phase
                    // A active power index at 250.
                    Register = 249,
                    ErrorMsg = "ApparentPowerScaling:Failed to write power divisor index",
                    Value = unchecked((ushort)powerdIndex),
                    LoRange = 0,HiRange=0
                }
            };
            // A single write is queued for this index.
            WriteInfo.AddRange(addWrite);
        }
    }
}
