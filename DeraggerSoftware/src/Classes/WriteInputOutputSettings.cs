/*
 * Defines two builders of input/output register writes, each reading SessionData when constructed.
 * OLDWriteInputOutputSettings puts a fixed set into WriteInfo, with the five digital output
 * assignments (711–715) listed inline. WriteInputOutputSettings writes the same energy, reset,
 * soft start, star/delta and input volume registers and adds the reset pulse count on firmware
 * 2.6.3 or later. Instead of listing the assignments itself, it then appends the WriteInfo built
 * by a V6DigitalIOWriteAssignment.
 */
using System.Collections.Generic;
using PrinoZa.Versioning;



namespace DeraggerSoftware.Classes
{
    public class OLDWriteInputOutputSettings : GeneralPurposeWrite
    {
        public OLDWriteInputOutputSettings()
        {
            // The assignment entries 711–715 carry ResetRequired with LoRange and HiRange 0.
            // Register 195 repeats the soft start delay taken from the anti-ragging settings, the
            // same source the anti-ragging request writes to 195.
            List<RegisterWriteInfo> lstWriteInfo = new List<RegisterWriteInfo>()
            {
                new RegisterWriteInfo() { Register = 196, ErrorMsg = "Digital OP Settings:Failed to write energy output configuration.", Value = (ushort)((SessionData.DeraggerSetting.OutputSettings.OutputHighPulseDuration) + (SessionData.DeraggerSetting.OutputSettings.OutputLowPulseDuration << 4) + (SessionData.DeraggerSetting.OutputSettings.OutputEnergyIncWh << 8)) },
                new RegisterWriteInfo() { Register = 134, ErrorMsg = "Digital OP Settings:Failed to write reset time.", Value = SessionData.DeraggerSetting.OutputSettings.OutputResetTimeDs},
                new RegisterWriteInfo() { Register = 195, ErrorMsg = "Digital OP Settings:Failed to write soft start delay time.", Value = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.SoftStartDelayTime},
                new RegisterWriteInfo() { Register = 299, ErrorMsg = "Digital OP Settings:Failed to write star/delta switchover delay time.", Value = SessionData.DeraggerSetting.OutputSettings.OutputStarDeltaSwitchDelayDs} ,
                new RegisterWriteInfo() { Register = 259, ErrorMsg = "Digital IP Settings:Failed to write volume each input pulse represents.", Value = SessionData.DeraggerSetting.InputSettings.InputVolumePerPulse },
                new RegisterWriteInfo() { Register = 711, ErrorMsg = "DigitalIOWriteAssignment:Failed to write output 1 assignment. Integrator login required.", Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.V6DigitalOutputAssignment.Output01Assignment, LoRange=0, HiRange=0, ResetRequired = true },
                new RegisterWriteInfo() { Register = 712, ErrorMsg = "DigitalIOWriteAssignment:Failed to write output 2 assignment. Integrator login required.", Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.V6DigitalOutputAssignment.Output02Assignment, LoRange=0, HiRange=0, ResetRequired = true },
                new RegisterWriteInfo() { Register = 713, ErrorMsg = "DigitalIOWriteAssignment:Failed to write output 3 assignment. Integrator login required.", Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.V6DigitalOutputAssignment.Output03Assignment, LoRange=0, HiRange=0, ResetRequired = true },
                new RegisterWriteInfo() { Register = 714, ErrorMsg = "DigitalIOWriteAssignment:Failed to write output 4 assignment. Integrator login required.", Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.V6DigitalOutputAssignment.Output04Assignment, LoRange=0, HiRange=0, ResetRequired = true },
                new RegisterWriteInfo() { Register = 715, ErrorMsg = "DigitalIOWriteAssignment:Failed to write SSR output assignment. Integrator login required.", Value = SessionData.DeraggerSetting.DigitalAssignmentSettings.V6DigitalOutputAssignment.OutputSSRAssignment, LoRange=0, HiRange=0, ResetRequired = true }           };

            WriteInfo.AddRange(lstWriteInfo);
 
        }
    }

    public class WriteInputOutputSettings : GeneralPurposeWrite
    {
        public WriteInputOutputSettings()
        {
            // Each entry gets its own RegisterWriteInfo; info is reassigned before each Add so
            // earlier list items keep their values.
            List<RegisterWriteInfo> lstWriteInfo = new List<RegisterWriteInfo>();
            RegisterWriteInfo info= new RegisterWriteInfo();
            info.Register = 196;
            info.ErrorMsg = "Digital OP Settings:Failed to write energy output configuration";
            // Register 196 packs three settings into one value: high pulse duration in the lowest
            // bits, low pulse duration shifted left 4, and energy increment shifted left 8.
            // Example: high 3, low 2 and increment 5 give 3 + 32 + 1280 = 1315. The fields stay in
            // separate bit ranges only while each duration is below 16.
            info.Value = (ushort)((SessionData.DeraggerSetting.OutputSettings.OutputHighPulseDuration) + (SessionData.DeraggerSetting.OutputSettings.OutputLowPulseDuration << 4) + (SessionData.DeraggerSetting.OutputSettings.OutputEnergyIncWh << 8));
            lstWriteInfo.Add(info);
            info = new RegisterWriteInfo();
            info.Register =  134;
            info.ErrorMsg = "Digital OP Settings:Failed to write reset time.";
            info.Value = SessionData.DeraggerSetting.OutputSettings.OutputResetTimeDs;
            lstWriteInfo.Add(info);
            info = new RegisterWriteInfo();
            // The soft start delay comes from the anti-ragging settings, so register 195 is also
            // written by the anti-ragging request from the same value.
            info.Register =  195;
            info.ErrorMsg = "Digital OP Settings:Failed to write soft start delay time.";
            info.Value = SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.SoftStartDelayTime;
            lstWriteInfo.Add(info);
            info = new RegisterWriteInfo();
            info.Register =  299;
            info.ErrorMsg = "Digital OP Settings:Failed to write star/delta switchover delay time.";
            info.Value = SessionData.DeraggerSetting.OutputSettings.OutputStarDeltaSwitchDelayDs;
            lstWriteInfo.Add(info);

            // The reset pulse count (798) is written only on 2.6.3 or later. It is added before
            // the input volume entry, so the list order differs by firmware.
            if (SessionData.FirmwareVersion >= new VersionNumber(2, 6, 3))
            {
                info = new RegisterWriteInfo();
                info.Register =  798;
                info.ErrorMsg = "Digital OP Settings:Failed to write number of reset pulses.";
                info.Value = SessionData.DeraggerSetting.OutputSettings.NumberOfResetPulses;
                lstWriteInfo.Add(info);
            }

            info = new RegisterWriteInfo();
            info.Register =  259;
            info.ErrorMsg = "Digital IP Settings:Failed to write volume each input pulse represents.";
            info.Value = SessionData.DeraggerSetting.InputSettings.InputVolumePerPulse;
            lstWriteInfo.Add(info);

            // This class's own entries go into WriteInfo first. The digital output assignment
            // entries from V6DigitalIOWriteAssignment follow, built at this point from the current
            // SessionData.
            WriteInfo.AddRange(lstWriteInfo);

            Classes.V6DigitalIOWriteAssignment obj = new V6DigitalIOWriteAssignment();
            var lst = obj.WriteInfo;
            WriteInfo.AddRange(lst);
        }    
    }

}
