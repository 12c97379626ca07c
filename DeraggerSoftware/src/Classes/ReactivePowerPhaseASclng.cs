/*
 * Queues one write of the phase A reactive power divisor index, read from the session scaling
 * settings, to register 256 when the object is constructed.
 */
using System.Collections.Generic;

namespace DeraggerSoftware.Classes
{
    public class  ReactivePowerPhaseASclng: GeneralPurposeWrite

    {
        public ReactivePowerPhaseASclng()
        {
            // A negative index keeps its bits in the unchecked ushort cast, so -3 becomes 65533.
            var powerdIndex = (short)SessionData.DeraggerSetting.ScalingSettings.ReactivePowerPhaseAScaling.PowerDivisorIndex;
            var addWrite = new List<RegisterWriteInfo>
            {
                new RegisterWriteInfo()
                {
                    Register = 256,
                    ErrorMsg = "ReactivePowerPhaseASclng:Failed to write power divisor index",
                    Value = unchecked((ushort)powerdIndex),
                    LoRange = 0,HiRange=0
                }
            };
            WriteInfo.AddRange(addWrite);
        }

    }
}
