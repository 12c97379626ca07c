/*
 * Builds the write list for analogue input 01's five monitor set points. When the constructor
 * runs, it reads Monitor01SetPoint to Monitor05SetPoint from
 * SessionData.DeraggerSetting.AnalogueSetPointSettings and appends one RegisterWriteInfo per set
 * point to the inherited WriteInfo list. Only the set point values are covered here. Debounce,
 * trigger and scaling values are not included.
 */
using System.Collections.Generic;

namespace DeraggerSoftware.Classes
{
    public class AnalogueInput01SetPts : GeneralPurposeWrite
    {
        public AnalogueInput01SetPts()
        {
            var registerWrites = new List<RegisterWriteInfo>
            {
                new RegisterWriteInfo()
                {
                    // Set points sit on the even registers 170 to 178, two apart.
                    // AnalogueInputSetPtsWriteRequest writes the odd registers between them, 171
                    // to 179, with packed trigger-and-action words.
                    Register = 170, ErrorMsg = "AnalogueInput01SetPoints:Failed to write setpoint 1",
                    Value = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor01SetPoint,
                    LoRange = 0, HiRange = 0
                },
                new RegisterWriteInfo()
                {
                    Register = 172, ErrorMsg = "AnalogueInput01SetPoints:Failed to write setpoint 2",
                    Value = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor02SetPoint,
                    LoRange = 0, HiRange = 0
                },
                new RegisterWriteInfo()
                {
                    Register = 174, ErrorMsg = "AnalogueInput01SetPoints:Failed to write setpoint 3",
                    Value = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor03SetPoint,
                    LoRange = 0, HiRange = 0
                },
                new RegisterWriteInfo()
                {
                    Register = 176, ErrorMsg = "AnalogueInput01SetPoints:Failed to write setpoint 4",
                    Value = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor04SetPoint,
                    LoRange = 0, HiRange = 0
                },
                new RegisterWriteInfo()
                {
                    Register = 178, ErrorMsg = "AnalogueInput01SetPoints:Failed to write setpoint 5",
                    Value = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Monitor05SetPoint,
                    LoRange = 0, HiRange = 0
                },
            };

            // Entries go into WriteInfo in monitor order, 1 to 5.
            WriteInfo.AddRange(registerWrites);
        }
    }
}
