/*
 * Queues four scaling writes for analogue input 02 into the inherited WriteInfo list. Input low
 * and high go to registers 288 and 289, and output low and high go to 290 and 291.
 */
using System.Collections.Generic;

namespace DeraggerSoftware.Classes
{
    public class AnalogueInput02Sclng : GeneralPurposeWrite
    {
        public AnalogueInput02Sclng()
        {
            // These registers follow straight on from input 01's 284 to 287.
            // AnalogueInputSetPtsWriteRequest writes the same registers from the same settings, so
            // change both together.
            List<RegisterWriteInfo> ci = new List<RegisterWriteInfo>()
            {
                // Analogue input 02 scaling
                new RegisterWriteInfo()
                { Register = 288, ErrorMsg = "AnalogueInput02Scaling:Failed to write scaling in low", Value = SessionData.DeraggerSetting.ScalingSettings.AnalogueInput02.InMin, LoRange = 0, HiRange = 0},
                new RegisterWriteInfo()
                { Register = 289, ErrorMsg = "AnalogueInput02Scaling:Failed to write scaling in high", Value = SessionData.DeraggerSetting.ScalingSettings.AnalogueInput02.InMax, LoRange = 0, HiRange = 0},
                new RegisterWriteInfo()
                { Register = 290, ErrorMsg = "AnalogueInput02Scaling:Failed to write scaling out low", Value = SessionData.DeraggerSetting.ScalingSettings.AnalogueInput02.OutMin, LoRange = 0, HiRange = 0},
                new RegisterWriteInfo()
                { Register = 291, ErrorMsg = "AnalogueInput02Scaling:Failed to write scaling out high", Value = SessionData.DeraggerSetting.ScalingSettings.AnalogueInput02.OutMax, LoRange = 0, HiRange = 0},

            };
            WriteInfo.AddRange(ci);
        }
    }
}
