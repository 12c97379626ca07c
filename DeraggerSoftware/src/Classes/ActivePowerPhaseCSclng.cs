/*
 * Queues a single write of the phase C active power divisor index, from the session scaling
 * settings, onto the inherited WriteInfo list.
 */
using System.Collections.Generic;

namespace DeraggerSoftware.Classes
{
    public class  ActivePowerPhaseCSclng: GeneralPurposeWrite

    {
        public ActivePowerPhaseCSclng()
        {
            // An index of 2 is written as 2, while -2 comes out as 65534 through the unchecked
            // ushort cast.
            var powerdIndex = (short)SessionData.DeraggerSetting.ScalingSettings.ActivePowerPhaseCScaling.PowerDivisorIndex;
            var addWrite = new List<RegisterWriteInfo>
            {
                new RegisterWriteInfo()
                {
                    Register = 252,
                    ErrorMsg = "ActivePowerPhaseCSclng:Failed to write power divisor index",
                    Value = unchecked((ushort)powerdIndex),
                    LoRange = 0,HiRange=0
                }
            };
            WriteInfo.AddRange(addWrite);
        }
    }
}
