/*
 * Queues one write that sends the phase B reactive power divisor index from the session scaling
 * settings to register 257 when the object is constructed.
 */
using System.Collections.Generic;

namespace DeraggerSoftware.Classes
{
    public class  ReactivePowerPhaseBSclng: GeneralPurposeWrite
    {
        public ReactivePowerPhaseBSclng()
        {
            var powerdIndex = (short)SessionData.DeraggerSetting.ScalingSettings.ReactivePowerPhaseBScaling.PowerDivisorIndex;
            var addWrite = new List<RegisterWriteInfo>
            {
                //reactivepowerphaseb
                new RegisterWriteInfo()
                {
                    Register = 257,
                    ErrorMsg = "ReactivePowerPhaseBSclng:Failed to write power divisor index",
                    Value = unchecked((ushort)powerdIndex),
                    LoRange = 0,HiRange=0
                }
            };
            // Appended after any existing WriteInfo entries; the index is read once, so a later
            // settings change needs a new object.
            WriteInfo.AddRange(addWrite);
        }

    }
}
