/*
 * Queues one write of phase B's apparent power divisor index to register 254, between phase A's
 * 253 and phase C's 255.
 */
using System.Collections.Generic;

namespace DeraggerSoftware.Classes
{
    public class ApparentPowerPhaseBSclng : GeneralPurposeWrite
    {
        public ApparentPowerPhaseBSclng()
        {
            // The index passes through short before ushort, so an index of -1 would be sent as
            // 0xFFFF.
            short pI = (short)SessionData.DeraggerSetting.ScalingSettings.ApparentPowerPhaseBScaling.PowerDivisorIndex;

            List<RegisterWriteInfo> ci = new List<RegisterWriteInfo>()
            {
                new RegisterWriteInfo()
                { Register = 254, ErrorMsg = "ApparentPowerPhaseBSclng:Failed to write power divisor index", Value = (ushort)pI, LoRange = 0, HiRange = 0},

            };

            WriteInfo.AddRange(ci);
        }
    }
}
