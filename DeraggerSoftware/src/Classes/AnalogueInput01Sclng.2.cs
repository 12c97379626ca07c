/*
 * Builds the write list for analogue input 01's scaling. It takes the input span (InMin, InMax)
 * and the output span (OutMin, OutMax) from SessionData.DeraggerSetting.ScalingSettings and pairs
 * them with the consecutive registers 284 to 287, each with its own error text. The constructor
 * only appends these entries to the inherited WriteInfo list.
 */
using System.Collections.Generic;

namespace DeraggerSoftware.Classes
{
    public class AnalogueInput01Sclng : GeneralPurposeWrite
    {
        public AnalogueInput01Sclng()
        {
            // Each Value is read from the session settings once, while this constructor runs, so a
            // later settings change needs a new instance.
            var registerWrites = new List<RegisterWriteInfo>
            {
                new RegisterWriteInfo()
                {
                    Register = 284,
                    ErrorMsg = "AnalogueInput01Scaling:Failed to write scaling in low",
                    Value = SessionData.DeraggerSetting.ScalingSettings.AnalogueInput01.InMin,
                    LoRange = 0,
                    HiRange = 0
                },
                new RegisterWriteInfo()
                {
                    Register = 285,
                    ErrorMsg = "AnalogueInput01Scaling:Failed to write scaling in high",
                    Value = SessionData.DeraggerSetting.ScalingSettings.AnalogueInput01.InMax,
                    LoRange = 0,
                    HiRange = 0
                },
                new RegisterWriteInfo()
                {
                    Register = 286,
                    ErrorMsg = "AnalogueInput01Scaling:Failed to write scaling out low",
                    Value = SessionData.DeraggerSetting.ScalingSettings.AnalogueInput01.OutMin,
                    LoRange = 0,
                    HiRange = 0
                },
                new RegisterWriteInfo()
                {
                    Register = 287,
                    ErrorMsg = "AnalogueInput01Scaling:Failed to write scaling out high",
                    Value = SessionData.DeraggerSetting.ScalingSettings.AnalogueInput01.OutMax,
                    LoRange = 0,
                    HiRange = 0
                },
            };

            // AddRange keeps list order, so WriteInfo receives in-low, in-high, out-low, out-high.
            WriteInfo.AddRange(registerWrites);
        }
    }
}
