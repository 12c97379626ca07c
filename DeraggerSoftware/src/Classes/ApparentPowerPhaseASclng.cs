/*
 * Queues one write of phase A's apparent power divisor index to register 253; phases B and C use
 * 254 and 255.
 */
using System.Collections.Generic;

namespace DeraggerSoftware.Classes
{
    public class ApparentPowerPhaseASclng : GeneralPurposeWrite
    {
        public ApparentPowerPhaseASclng()
        {
            // The index passes through short before ushort, so an index of -1 would be sent as
            // 0xFFFF.
            short pI = (short)SessionData.DeraggerSetting.ScalingSettings.ApparentPowerPhaseAScaling.PowerDivisorIndex;

            List<RegisterWriteInfo> ci = new List<RegisterWriteInfo>()
            {
                new RegisterWriteInfo()
                { Register = 253, ErrorMsg = "ApparentPowerPhaseASclng:Failed to write power divisor index", Value = (ushort)pI, LoRange = 0, HiRange = 0},

            };

            WriteInfo.AddRange(ci);
        }
    }
}
