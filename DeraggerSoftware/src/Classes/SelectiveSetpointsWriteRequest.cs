/*
 * Queues the selective setpoints settings: the high setpoint to register 293, the low setpoint to
 * 292 and the user-enable flag to 266. All three are read into locals from SessionData when the
 * constructor runs.
 */
using System.Collections.Generic;

namespace DeraggerSoftware.Classes
{
    public class SelectiveSetpointsWriteRequest : GeneralPurposeWrite
    {
        public SelectiveSetpointsWriteRequest()
        {
            int sp = SessionData.DeraggerSetting.ApplicationsSettings.SelectiveSetPoints.SetPoint;
            int lsp = SessionData.DeraggerSetting.ApplicationsSettings.SelectiveSetPoints.LowSetPoint;
            bool us = SessionData.DeraggerSetting.ApplicationsSettings.SelectiveSetPoints.SelectiveSetpointUserEnable;

            // The high setpoint comes before the low one, so WriteInfo holds 293, then 292, then
            // 266. The enable flag is queued as a bool, unlike the numeric setpoints.
            List<RegisterWriteInfo> ci = new List<RegisterWriteInfo>()
            {
                new RegisterWriteInfo()
                { Register = 293, ErrorMsg = "SelectiveSetpointsWriteRequest:Failed to write high setpoint", Value = sp, LoRange = 0, HiRange = 0},
                new RegisterWriteInfo()
                { Register = 292, ErrorMsg = "SelectiveSetpointsWriteRequest:Failed to write low setpoint", Value = lsp, LoRange = 0, HiRange = 0},

                new RegisterWriteInfo()
                { Register = 266, ErrorMsg = "SelectiveSetpointsWriteRequest:Failed to write user enable", Value = us, LoRange = 0,HiRange = 0}

            };

            WriteInfo.AddRange(ci);
        }
    }
}
