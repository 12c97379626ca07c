/*
 * Queues a single write of phase C's apparent power divisor index, taken from the session scaling
 * settings, to register 255 via the inherited WriteInfo list.
 */
using System.Collections.Generic;

namespace DeraggerSoftware.Classes
{
    public class ApparentPowerPhaseCSclng : GeneralPurposeWrite
    {
        public ApparentPowerPhaseCSclng()
        {
            // The value is cast to short and then to ushort, so the register gets the low 16 bits:
            // an index of -1 would be sent as 65535.
            short appPowerDecimalPointPos = (short)SessionData.DeraggerSetting.ScalingSettings.ApparentPowerPhaseCScaling.PowerDivisorIndex;

            var registerWrites = new List<RegisterWriteInfo>
            {
                new RegisterWriteInfo()
                {
                    Register = 255,
                    ErrorMsg = "ApparentPowerPhaseCSclng:Failed to write power divisor index",
                    Value = (ushort)appPowerDecimalPointPos,
                    LoRange = 0,
                    HiRange = 0
                },
            };

            WriteInfo.AddRange(registerWrites);
        }
    }
}
