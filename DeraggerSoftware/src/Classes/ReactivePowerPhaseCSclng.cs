/*
 * Queues a single write of the phase C reactive power divisor index, from the session scaling
 * settings, onto the inherited WriteInfo list at construction.
 */
using System.Collections.Generic;

namespace DeraggerSoftware.Classes
{
    public class  ReactivePowerPhaseCSclng: GeneralPurposeWrite

    {
        public ReactivePowerPhaseCSclng()
        {
            var powerdIndex = (short)SessionData.DeraggerSetting.ScalingSettings.ReactivePowerPhaseCScaling.PowerDivisorIndex;
            var addWrite = new List<RegisterWriteInfo>
            {
                //reactivepowerphaseC
                new RegisterWriteInfo()
                {
                    // Phase A, B and C reactive divisors go to 256, 257 and 258 in turn, apart
                    // from the active power divisors at 250 to 252.
                    Register = 258,
                    ErrorMsg = "ReactivePowerPhaseCSclng:Failed to write power divisor index",
                    Value = unchecked((ushort)powerdIndex),
                    LoRange = 0,HiRange=0
                }
            };
            WriteInfo.AddRange(addWrite);
        }

    }
}
