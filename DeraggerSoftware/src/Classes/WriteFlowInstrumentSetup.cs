/*
 * Queues the register writes that configure a flow instrument by adding entries to WriteInfo,
 * which it inherits from GeneralPurposeWrite. The constructor builds ten entries, each pairing a
 * register number with a value from SessionData.DeraggerSetting and a failure message. It adds two
 * more entries when its flag is set, then hands the whole list over in one AddRange. No register
 * is written in this class; it only fills the queue.
 */
using System;
using System.Collections.Generic;


namespace DeraggerSoftware.Classes
{
    /// <summary>
    /// All of this subclass's work happens in the constructor, so the entries it adds are fixed
    /// when the object is created.
    /// </summary>
    public class WriteFlowInstrumentSetup : GeneralPurposeWrite
    {
        /// <summary>
        /// With isRalvoRaSite true, the outflow monitor registers 815 and 816 are queued after the
        /// common ten. With the default false, only the common ten are queued.
        /// </summary>
        public WriteFlowInstrumentSetup(bool isRalvoRaSite = false)
        {
            // Entries are built in a local list first, so the optional ones can be added before
            // everything reaches WriteInfo in one append. Values are read from
            // SessionData.DeraggerSetting when the constructor runs, so those settings must be set
            // up before this object is created.
            List<RegisterWriteInfo> writeRegisters = new List<RegisterWriteInfo>()
            {
                new RegisterWriteInfo()
                {
                    // Registers 288 to 291 carry the analogue input 2 scaling bounds in the order
                    // InMin, InMax, OutMin, OutMax. Every common entry sets LoRange and HiRange to
                    // 0. The failure messages for 789, 790, 791, 427 and 778 mention an integrator
                    // login; the others do not.
                    Register = 288,
                    ErrorMsg = "WriteFlowInstrumentSetup:Failed to write scaling out low",
                    Value = SessionData.DeraggerSetting.ScalingSettings.AnalogueInput02.InMin,
                    LoRange=0,
                    HiRange=0,
                },
                new RegisterWriteInfo()
                {
                    Register = 289,
                    ErrorMsg = "WriteFlowInstrumentSetup:Failed to write scaling out high",
                    Value = SessionData.DeraggerSetting.ScalingSettings.AnalogueInput02.InMax,
                    LoRange=0,
                    HiRange=0,
                },
                new RegisterWriteInfo()
                {
                    Register = 290,
                    ErrorMsg = "WriteFlowInstrumentSetup:Failed to write scaling out low",
                    Value = SessionData.DeraggerSetting.ScalingSettings.AnalogueInput02.OutMin,
                    LoRange=0,
                    HiRange=0,
                },
                new RegisterWriteInfo()
                {
                    Register = 291,
                    ErrorMsg = "WriteFlowInstrumentSetup:Failed to write scaling out high",
                    Value = SessionData.DeraggerSetting.ScalingSettings.AnalogueInput02.OutMax,
                    LoRange=0,
                    HiRange=0,
                },
                new RegisterWriteInfo()
                {
                    Register = 789,
                    ErrorMsg = "WriteFlowInstrumentSetup:Failed to write outflow calibration at 0. Integrator login required.",
                    Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.CalibrationZeroFlow,
                    LoRange=0,
                    HiRange=0
                },
                new RegisterWriteInfo()
                {
                    Register = 790,
                    ErrorMsg = "WriteFlowInstrumentSetup:Failed to write outflow calibration at full flow. Integrator login required.",
                    Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.CalibrationFullFlow,
                    LoRange=0,
                    HiRange=0,
                },
                new RegisterWriteInfo()
                {
                    Register = 791,
                    ErrorMsg = "WriteFlowInstrumentSetup:Failed to write outflow calibration value at full flow. Integrator login required.",
                    Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.CalibrationValueAtFullScale,
                    LoRange=0,
                    HiRange=0,
                },
                new RegisterWriteInfo()
                {
                    Register = 270,
                    ErrorMsg = "WriteFlowInstrumentSetup:Failed to write measured flow app enable",
                    Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.MeasuredFlowUserEnable,
                    LoRange=0,
                    HiRange=0,
                },
                new RegisterWriteInfo()
                {
                    Register = 427,
                    ErrorMsg = "WriteFlowInstrumentSetup:Failed to write analogue 2 input mode. Integrator login required.",
                    Value = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput02Settings.Mode,
                    LoRange=0,
                    HiRange=0,
                },
                new RegisterWriteInfo()
                {
                    Register = 778,
                    ErrorMsg = "WriteFlowInstrumentSetup:Failed to write flowrate divider. Integrator login required.",
                    Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.FlowRateDivisorIndex,
                    LoRange=0,
                    HiRange=0,
                },
            };
            // The two extra entries set only Register, ErrorMsg and Value. LoRange and HiRange
            // therefore keep RegisterWriteInfo's own initial values, not the explicit 0 used in
            // the common entries.
            if (isRalvoRaSite)
            {
                // Register 815 takes the first outflow monitor set point from the outflow meter
                // settings.
                writeRegisters.Add(
                    new RegisterWriteInfo()
                    {
                        Register = 815,
                        ErrorMsg = "WriteFlowInstrumentSetup:Failed to write outflow setpoint 1",
                        Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.OutflowMonitorSettings.Monitor01SetPoint,
                    }
                );
                // Register 816 is given the constant 0 rather than a settings value, so this entry
                // always carries 0, whatever the session data holds.
                writeRegisters.Add(
                    new RegisterWriteInfo()
                    {
                        Register = 816,
                        ErrorMsg = "WriteFlowInstrumentSetup:Failed to write outflow Trigger & Action 1",
                        Value = 0
                    }
                );
            }
            // AddRange appends after whatever WriteInfo already holds and keeps list order: 288,
            // 289, 290, 291, 789, 790, 791, 270, 427, 778, then 815 and 816 when the flag is set.
            // For example, with the default false, exactly ten entries are added.
            WriteInfo.AddRange(writeRegisters);
        }
    }
}
