/*
 * Queues five setpoint writes for the second analogue input: the constructor builds one
 * RegisterWriteInfo per monitor setpoint and appends them all to the inherited WriteInfo list.
 * Setpoint values are read from SessionData.DeraggerSetting while the constructor runs, so the
 * session settings must already be loaded when this class is instantiated.
 */
using System.Collections.Generic;

namespace DeraggerSoftware.Classes {
    public class AnalogueInput02SetPts: GeneralPurposeWrite {
        public AnalogueInput02SetPts()
        {
            List<RegisterWriteInfo> analogueInput02SetPtsWriteForceLst = new()
            {
                new()
                {
                    // Setpoints occupy the even registers 180 to 188, one per monitor in monitor
                    // order, and each entry carries an error message naming its setpoint number.
                    Register = 180,
                    ErrorMsg = "AnalogueInput02SetPoints:Failed to write setpoint 1",
                    Value = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor01SetPoint,
                    LoRange = 0,
                    HiRange = 0
                },
                new()
                {
                    Register = 182,
                    ErrorMsg = "AnalogueInput02SetPoints:Failed to write setpoint 2",
                    Value = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor02SetPoint,
                    LoRange = 0,
                    HiRange = 0
                },
                new()
                {
                    Register = 184,
                    ErrorMsg = "AnalogueInput02SetPoints:Failed to write setpoint 3",
                    Value = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor03SetPoint,
                    LoRange = 0,
                    HiRange = 0
                },
                new()
                {
                    Register = 186,
                    ErrorMsg = "AnalogueInput02SetPoints:Failed to write setpoint 4",
                    Value = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor04SetPoint,
                    LoRange = 0,
                    HiRange = 0
                },
                new()
                {
                    Register = 188,
                    ErrorMsg = "AnalogueInput02SetPoints:Failed to write setpoint 5",
                    Value = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Monitor05SetPoint,
                    LoRange = 0,
                    HiRange = 0
                }
            };

            // Appending rather than replacing keeps any entries already present in WriteInfo ahead
            // of these five.
            WriteInfo.AddRange(analogueInput02SetPtsWriteForceLst);
        }
    }
}
