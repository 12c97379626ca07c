/*
 * Queues one write of the phase B active power divisor index to register 251 when the object is
 * constructed.
 */
using System.Collections.Generic;

namespace DeraggerSoftware.Classes
{
    public class  ActivePowerPhaseBSclng: GeneralPurposeWrite
    {
        public ActivePowerPhaseBSclng()
        {
            var powerdIndex = (short)SessionData.DeraggerSetting.ScalingSettings.ActivePowerPhaseBScaling.PowerDivisorIndex;
            var addWrite = new List<RegisterWriteInfo>
            {
                new RegisterWriteInfo()
                {
                    Register = 251,
                    ErrorMsg = "ActivePowerPhaseBSclng:Failed to write power divisor index",
                    Value = unchecked((ushort)powerdIndex),
                    LoRange = 0,HiRange=0
                }
            };
            // Appends after whatever WriteInfo already holds; the value is read once here, so a
            // later settings change needs a new object.
            WriteInfo.AddRange(addWrite);
        }

    }
}
