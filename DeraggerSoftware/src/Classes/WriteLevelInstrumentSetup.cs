/*
 * Queues eight register writes that set up the level instrument: the analogue input 1 scaling
 * range, the level meter's empty and full calibration points, the derived flow enable flag and the
 * analogue input 1 mode. Each RegisterWriteInfo pairs a UserRegisterMap register with a value read
 * from SessionData.DeraggerSetting when the constructor runs. The finished batch is appended to
 * the WriteInfo list inherited from GeneralPurposeWrite. Nothing is sent to the device from this
 * class itself.
 */
using System.Collections.Generic;

namespace DeraggerSoftware.Classes
{
    public class WriteLevelInstrumentSetup:GeneralPurposeWrite
    {
        /// <summary>
        /// Building the list is all the constructor does. Each Value is assigned here, so a later
        /// change to the session settings is not seen by an instance that already exists.
        /// </summary>
        public WriteLevelInstrumentSetup(bool isRalvoRaSite=false)
        {
            // Entries are gathered locally and handed over in one AddRange, so WriteInfo receives
            // them in exactly this order.
            List<RegisterWriteInfo> writeDatalist = new List<RegisterWriteInfo>();
            // Scaling input min and max are written only in this batch; WriteRalvoRaParameters
            // sends the output low and high pair but not these two.
            writeDatalist.Add(new RegisterWriteInfo
            {
                Register = UserRegisterMap.SCALING_IN_MIN,
                ErrorMsg = "WriteLevelInstrumentSetup:Failed to write scaling in min",
                Value = SessionData.DeraggerSetting.ScalingSettings.AnalogueInput01.InMin,
                LoRange = 0,
                HiRange = 0,
            });
            writeDatalist.Add(new RegisterWriteInfo
            {
                Register = UserRegisterMap.SCALING_IN_MAX,
                ErrorMsg = "WriteLevelInstrumentSetup:Failed to write scaling in max",
                Value = SessionData.DeraggerSetting.ScalingSettings.AnalogueInput01.InMax,
                LoRange = 0,
                HiRange = 0,
            });

            writeDatalist.Add(new RegisterWriteInfo
            {
                Register = UserRegisterMap.SCALING_OUT_LOW,
                ErrorMsg = "WriteLevelInstrumentSetup:Failed to write scaling out low",
                Value = SessionData.DeraggerSetting.ScalingSettings.AnalogueInput01.OutMin,
                LoRange = 0,
                HiRange = 0,
            });
            writeDatalist.Add(new RegisterWriteInfo
            {
                Register = UserRegisterMap.SCALING_OUT_HIGH,
                ErrorMsg = "WriteLevelInstrumentSetup:Failed to write scaling out high",
                Value = SessionData.DeraggerSetting.ScalingSettings.AnalogueInput01.OutMax,
                LoRange = 0,
                HiRange = 0,
            });

            // The empty and full calibration points are written together. The same two registers,
            // read from the same DerivedFlowMeter settings, are also in WriteRalvoRaParameters, so
            // either batch sends matching values.
            writeDatalist.Add(new RegisterWriteInfo
            {
                Register = UserRegisterMap.LEVEL_METER_CALIBRATION_EMPTY,
                ErrorMsg = "WriteLevelInstrumentSetup:Failed to write level meter calibration empty.",
                Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.LevelMeterCalibrationEmpty,
                LoRange = 0,
                HiRange = 0,
            });

            writeDatalist.Add(new RegisterWriteInfo
            {
                Register = UserRegisterMap.LEVEL_METER_CALIBRATION_FULL,
                ErrorMsg = "WriteLevelInstrumentSetup:Failed to write level meter calibration full.",
                Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowMeter.LevelMeterCalibrationFull,
                LoRange = 0,
                HiRange = 0,
            });

            // The enable flag is read from EnergyEfficiencySettings directly, not from the
            // DerivedFlowMeter object that supplies the calibration points.
            writeDatalist.Add(new RegisterWriteInfo
            {
                Register = UserRegisterMap.DERIVED_FLOW_APP_ENABLE,
                ErrorMsg = "WriteLevelInstrumentSetup:Failed to write derived flow app enable",
                Value = SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowUserEnable,
                LoRange = 0,
                HiRange = 0,
            });

            // This is the only entry in this batch whose failure message names the integrator
            // login, and it is queued last, after the scaling and calibration values.
            writeDatalist.Add(new RegisterWriteInfo
            {
                Register = UserRegisterMap.ANALOGUE_INPUT_1_MODE,
                ErrorMsg = "WriteLevelInstrumentSetup:Failed to write analogue 1 input mode. Integrator login required.",
                Value = SessionData.DeraggerSetting.AnalogueSetPointSettings.AnalogueInput01Settings.Mode,
                LoRange = 0,
                HiRange = 0,
            });
            // AddRange appends the eight entries after anything WriteInfo already holds, keeping
            // the order above. Every entry gives LoRange and HiRange as 0.
            WriteInfo.AddRange(writeDatalist);
            
        }
    }
}
