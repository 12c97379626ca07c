/*
 * Queues three writes for the selective set point settings: the high set point to register 293,
 * the low set point to 292 and the user-enable flag to 266. The values are copied into locals from
 * SessionData.DeraggerSetting.ApplicationsSettings.SelectiveSetPoints when the constructor runs,
 * then appended to the inherited WriteInfo list.
 */
using System.Collections.Generic;

namespace DeraggerSoftware.Classes
{
    public class SelectiveSetpointsWriteRequest : GeneralPurposeWrite
    {
        public SelectiveSetpointsWriteRequest()
        {
            // SetPoint is sent as the high set point and LowSetPoint as the low one.
            int selectiveSetpoint = SessionData.DeraggerSetting.ApplicationsSettings.SelectiveSetPoints.SetPoint;
            int selectiveSetPointLow = SessionData.DeraggerSetting.ApplicationsSettings.SelectiveSetPoints.LowSetPoint;
            // The enable goes into Value as a bool, while both set points go in as int.
            bool selectiveSetpointEnabled = SessionData.DeraggerSetting.ApplicationsSettings.SelectiveSetPoints.SelectiveSetpointUserEnable;

            var registerWrites = new List<RegisterWriteInfo>
            {
                new RegisterWriteInfo()
                {
                    // List order puts the high register 293 before the low 292. The enable at 266
                    // comes last and, unlike register 265 in AnalogueInputSetPtsWriteRequest, sets
                    // no ResetRequired flag.
                    Register = 293,
                    ErrorMsg = "SelectiveSetpointsWriteRequest:Failed to write high setpoint",
                    Value = selectiveSetpoint,
                    LoRange = 0,
                    HiRange = 0
                },
                new RegisterWriteInfo()
                {
                    Register = 292,
                    ErrorMsg = "SelectiveSetpointsWriteRequest:Failed to write low setpoint",
                    Value = selectiveSetPointLow,
                    LoRange = 0,
                    HiRange = 0
                },
                new RegisterWriteInfo()
                {
                    Register = 266,
                    ErrorMsg = "SelectiveSetpointsWriteRequest:Failed to write user enable",
                    Value = selectiveSetpointEnabled,
                    LoRange = 0,
                    HiRange = 0
                },
            };

            WriteInfo.AddRange(registerWrites);
        }
    }
}
