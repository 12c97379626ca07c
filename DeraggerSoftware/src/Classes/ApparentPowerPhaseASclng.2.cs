/*
 * Queues a single write of phase A's apparent power divisor index, taken from the session scaling
 * settings, to register 253 via the inherited WriteInfo list.
 */
using System.Collections.Generic;

namespace DeraggerSoftware.Classes
{
    public class ApparentPowerPhaseASclng : GeneralPurposeWrite
    {
        public ApparentPowerPhaseASclng()
        {
            // The value is cast to short and then to ushort, so the register gets the low 16 bits:
            // an index of -1 would be sent as 65535.
            short appPowerDecimalPointPos = (short)SessionData.DeraggerSetting.ScalingSettings.ApparentPowerPhaseAScaling.PowerDivisorIndex;

            var registerWrites = new List<RegisterWriteInfo>
            {
                new RegisterWriteInfo()
                {
                    Register = 253,
                    ErrorMsg = "ApparentPowerPhaseASclng:Failed to write power divisor index",
                    Value = (ushort)appPowerDecimalPointPos,
                    LoRange = 0,
                    HiRange = 0
                },
            };

            WriteInfo.AddRange(registerWrites);
        }
    }
}
