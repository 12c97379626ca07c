/*
 * Queues one write of phase C's apparent power divisor index to register 255, after phase A's 253
 * and phase B's 254.
 */
using System.Collections.Generic;

namespace DeraggerSoftware.Classes
{
    public class ApparentPowerPhaseCSclng : GeneralPurposeWrite
    {
        public ApparentPowerPhaseCSclng()
        {
            // The index passes through short before ushort, so an index of -1 would be sent as
            // 0xFFFF.
            short pI = (short)SessionData.DeraggerSetting.ScalingSettings.ApparentPowerPhaseCScaling.PowerDivisorIndex;

            List<RegisterWriteInfo> ci = new List<RegisterWriteInfo>()
            {
                new RegisterWriteInfo()
                { Register = 255, ErrorMsg = "ApparentPowerPhaseCSclng:Failed to write power divisor index", Value = (ushort)pI, LoRange = 0, HiRange = 0},

            };

            WriteInfo.AddRange(ci);
        }
    }
}
