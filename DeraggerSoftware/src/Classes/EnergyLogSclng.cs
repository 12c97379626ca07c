/*
 * Queues one write of the daily energy log divisor index, taken from the energy efficiency
 * settings rather than the scaling settings, to register 783.
 */
using System.Collections.Generic;

namespace DeraggerSoftware.Classes
{
    public class  EnergyLogSclng: GeneralPurposeWrite

    {
        public EnergyLogSclng()
        {
            // Through the unchecked ushort cast, 5 is written as 5 and -1 as 65535.
            var powerdIndex = (short)SessionData.DeraggerSetting.EnergyEfficiencySettings.EnergyDailyLogDivisorIndex;
            var addWrite = new List<RegisterWriteInfo>
            {
                new RegisterWriteInfo()
                {
                    Register = 783,
                    ErrorMsg = "EnergyLogSclng:Failed to write energy log divisor index",
                    Value = unchecked((ushort)powerdIndex),
                    LoRange = 0,HiRange=0
                }
            };
            WriteInfo.AddRange(addWrite);
        }

    }
}
