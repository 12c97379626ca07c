/*
 * Queues one write of the phase A active power divisor index, read from the session scaling
 * settings, onto the inherited WriteInfo list when the object is constructed.
 */
using System.Collections.Generic;

namespace DeraggerSoftware.Classes
{
    public class  ActivePowerPhaseASclng: GeneralPurposeWrite
    {
        public ActivePowerPhaseASclng()
        {
            // The unchecked ushort cast below keeps the bits of a negative index, so -1 is written
            // as 65535.
            var powerdIndex = (short)SessionData.DeraggerSetting.ScalingSettings.ActivePowerPhaseAScaling.PowerDivisorIndex;
            var addWrite = new List<RegisterWriteInfo>
            {
                //active
                new RegisterWriteInfo()
                {
                    Register = 250,
                    ErrorMsg = "ActivePowerPhaseASclng:Failed to write power divisor index",
                    Value = unchecked((ushort)powerdIndex),
                    LoRange = 0,HiRange=0
                }
            };
            WriteInfo.AddRange(addWrite);
        }
    }
}
