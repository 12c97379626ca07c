/*
 * Builds register-write requests for a device's application features and input/output settings.
 * Each class derives from GeneralPurposeWrite and, in its constructor, turns the current values in
 * SessionData.DeraggerSetting into RegisterWriteInfo entries. Each entry pairs a target register
 * with the value to write and an error message. The entries are appended to the inherited
 * WriteInfo list in the order they are declared. Because the settings are read only when the
 * constructor runs, a request must be created after SessionData holds the values to be sent.
 * WriteInputOutputSettings also pulls its digital assignment entries from a separate
 * V6DigitalIOWriteAssignment request instead of declaring them itself.
 */
using System.Collections.Generic;


namespace DeraggerSoftware.Classes
{
    /// <summary>
    /// Write Dry well protection app request
    /// </summary>
    public class DryWellProtectionAppWriteRequest : GeneralPurposeWrite
    {
        /// <summary>
        /// Reads the dry well protection settings from SessionData and queues five register writes:
        /// current set point, debounce, inhibit time, allowed stops and the user enable flag.
        /// </summary>
        public DryWellProtectionAppWriteRequest()
        {
            // Each entry carries its own ErrorMsg, so a failed write can be reported against the
            // exact setting rather than the request as a whole.
            List<RegisterWriteInfo> lstWrites = new List<RegisterWriteInfo>()
            {
                new RegisterWriteInfo()
                {

                    // Only Register, ErrorMsg and Value are set here, so LoRange, HiRange and
                    // ResetRequired keep whatever defaults RegisterWriteInfo gives them.
                    Register =(ushort)(SettingsRegisters.REG_IP_DRY_WELL_PROTECTION_CURRENT_SET_POINT),
                    ErrorMsg = "Dry Well protection:Failed to write current set point.", 
                    Value=SessionData.DeraggerSetting.ApplicationsSettings.DryWellProtection.CurrentSetPoint
                },
                new RegisterWriteInfo()
                {
                    Register =(ushort)(SettingsRegisters.REG_IP_DRY_WELL_PROTECTION_DEBOUNCE),
                    ErrorMsg = "Dry Well protection:Failed to write current debounce time.", 
                    Value=SessionData.DeraggerSetting.ApplicationsSettings.DryWellProtection.Debounce
                },
                new RegisterWriteInfo()
                {
                    Register =(ushort)(SettingsRegisters.REG_IP_DRY_WELL_PROTECTION_INHUBIT_DELAY),
                    ErrorMsg = "Dry Well protection:Failed to write inhibit time.", 
                    Value=SessionData.DeraggerSetting.ApplicationsSettings.DryWellProtection.InhibitTime
                },
                new RegisterWriteInfo()
                {
                    Register =(ushort)(SettingsRegisters.REG_IP_DRY_WELL_PROTECTION_ALLOWED_STOPS),
                    ErrorMsg = "Dry Well protection:Failed to write allowed stops.", 
                    Value=SessionData.DeraggerSetting.ApplicationsSettings.DryWellProtection.AllowedStops
                },
                new RegisterWriteInfo()
                {
                    Register =(ushort)(SettingsRegisters.WRITE_SAME_ID_DRY_WELL_PROTECTION_ENABLE),
                    ErrorMsg = "Dry Well protection:Failed to write dry well protection app enable",
                    Value=SessionData.DeraggerSetting.ApplicationsSettings.DryWellProtection.UserEnable
                }
            };
            // Appends to the inherited WriteInfo list instead of replacing it, so any entries
            // already placed there by the base class are kept ahead of these.
            WriteInfo.AddRange(lstWrites);
        }
    }


    /// <summary>
    /// Write Odour App request
    /// </summary>
    public class OdourAppWriteRequest : GeneralPurposeWrite
    {
        /// <summary>
        /// Queues the odour control writes: the non-run time goes to the threshold-time register,
        /// then the run time, then the enable flag.
        /// </summary>
        public OdourAppWriteRequest()
        {
            List<RegisterWriteInfo> lstWrites = new List<RegisterWriteInfo>()
            {
                new RegisterWriteInfo()
                {
                   
                    // The model's NonRunTime property feeds the register named for threshold time,
                    // so a change to either name has to keep this pairing.
                    Register =(ushort)(SettingsRegisters.REG_IP_ODOUR_CNTL_THRESHOLD_TIME),
                    ErrorMsg = "Odour App:Failed to write threshold time.", 
                    Value=SessionData.DeraggerSetting.ApplicationsSettings.OdourControl.NonRunTime
                },
                new RegisterWriteInfo()
                {
                    Register =(ushort)(SettingsRegisters.REG_IP_ODOUR_CNTL_RUN_TIME),
                    ErrorMsg = "Odour App:Failed to write run time.", 
                    Value=SessionData.DeraggerSetting.ApplicationsSettings.OdourControl.RunTime
                },                
                new RegisterWriteInfo()
                {
                    Register =(ushort)(SettingsRegisters.WRITE_SAME_ID_ODOUR_APP_ENABLE),
                    ErrorMsg = "Volume Control:Failed to write odour control app enable",
                    Value=SessionData.DeraggerSetting.ApplicationsSettings.OdourControl.UserEnable,
                    LoRange=0,
                    HiRange=0
                }
            };
            // Appends the three odour entries to the inherited WriteInfo list in the order they
            // are declared.
            WriteInfo.AddRange(lstWrites);
        }
    }

    /// <summary>
    /// Write Volume Control App Request
    /// </summary>
    public class VolumeControlAppWriteRequest : GeneralPurposeWrite
    {
        /// <summary>
        /// Queues two volume control writes, the run time and the user enable flag, and sets
        /// LoRange and HiRange to 0 on both.
        /// </summary>
        public VolumeControlAppWriteRequest()
        {
            List<RegisterWriteInfo> lstWrites = new List<RegisterWriteInfo>()
            {
                new RegisterWriteInfo()
                {
                    // The register enum is cast to ushort because RegisterWriteInfo.Register holds
                    // the raw register address rather than the enum.
                    Register = (ushort)(SettingsRegisters.REG_IP_VOLUME_CONTROL_RUN_TIME),
                    ErrorMsg = "Volume Control:Failed to write Run time",
                    Value=SessionData.DeraggerSetting.ApplicationsSettings.VolumeControl.RunTime,
                     LoRange=0,
                    HiRange=0
                    },
                new RegisterWriteInfo()
                {
                    Register =(ushort)(SettingsRegisters.WRITE_SAME_ID_VOLUME_APP_ENABLE),
                    ErrorMsg = "Volume Control:Failed to write volume control app enable",
                    Value=SessionData.DeraggerSetting.ApplicationsSettings.VolumeControl.UserEnable,
                     LoRange=0,
                    HiRange=0
                }
            };
            // Appends both volume control entries to the inherited WriteInfo list.
            WriteInfo.AddRange(lstWrites);
        }
    }

    /// <summary>
    /// Write Input and Output settings
    /// </summary>
    public class OLDWriteInputOutputSettings : GeneralPurposeWrite
    {
        /// <summary>
        /// Builds the input/output write with all five digital assignment entries declared inline,
        /// each flagged ResetRequired with LoRange and HiRange of 0.
        /// </summary>
        public OLDWriteInputOutputSettings()
        {
            // The list starts with four output settings and the input volume-per-pulse value,
            // followed by the five digital assignment entries.
            List<RegisterWriteInfo> lstWrites = new List<RegisterWriteInfo>()
            {
                new RegisterWriteInfo()
                {
                   
                    // Packs three settings into one 16-bit word: the high pulse duration goes in
                    // bits 0-3, the low pulse duration in bits 4-7 and the energy increment in
                    // bits 8-15. For example, high 3, low 5 and increment 10 give 3 + 80 + 2560 =
                    // 2643. The parts are added rather than ORed, so the high and low durations
                    // must each stay in 0-15 and the increment in 0-255, or one field carries into
                    // the next; the cast drops anything above 65535.
                    Register =(ushort)(SettingsRegisters.REG_OP_ENERGY_ISO_CFG),
                    ErrorMsg = "Digital OP Settings:Failed to write energy output configuration.", 
                    Value=(ushort)((SessionData.DeraggerSetting.OutputSettings.OutputHighPulseDuration)+
                         (SessionData.DeraggerSetting.OutputSettings.OutputLowPulseDuration<<4)+
                        (SessionData.DeraggerSetting.OutputSettings.OutputEnergyIncWh<<8))
                },
                new RegisterWriteInfo()
                {
                    Register =(ushort)(SettingsRegisters.REG_OP_MAINT_COUNTER_RESET_DURATION),
                    ErrorMsg = "Digital OP Settings:Failed to write reset time.", 
                    Value=SessionData.DeraggerSetting.OutputSettings.OutputResetTimeDs
                },
                new RegisterWriteInfo()
                {
                    Register =(ushort)(SettingsRegisters.REG_OP_SOFT_START_DELAY_TIME),
                    ErrorMsg = "Digital OP Settings:Failed to write soft start delay time.", 
                    Value=SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.SoftStartDelayTime
                },
                new RegisterWriteInfo()
                {
                    Register =(ushort)(SettingsRegisters.REG_OP_ALARM_OUT_SW_DELAY),
                    ErrorMsg = "Digital OP Settings:Failed to write star/delta switchover delay time.", 
                    Value=SessionData.DeraggerSetting.OutputSettings.OutputStarDeltaSwitchDelayDs
                },
                new RegisterWriteInfo()
                {
                    Register =(ushort)(SettingsRegisters.REG_IP_VUN),
                    ErrorMsg = "Digital IP Settings:Failed to write volume each input pulse represents.", 
                    Value=SessionData.DeraggerSetting.InputSettings.InputVolumePerPulse
                },
                // digital assignment
                new RegisterWriteInfo()
                {
                    Register =(ushort)(SettingsRegisters.WRITE_DIGITAL_IP1_ASSIGNMENT),
                    ErrorMsg = "DigitalIOWriteAssignment:Failed to write output 1 assignment. Integrator login required.",
                    LoRange=0,
                    HiRange=0,
                    ResetRequired=true,
                    Value=SessionData.DeraggerSetting.DigitalAssignmentSettings.V6DigitalOutputAssignment.Output01Assignment
                },
                new RegisterWriteInfo()
                {
                    Register =(ushort)(SettingsRegisters.WRITE_DIGITAL_IP2_ASSIGNMENT),
                    ErrorMsg = "DigitalIOWriteAssignment:Failed to write output 2 assignment. Integrator login required.",
                    LoRange=0,
                    HiRange=0,
                    ResetRequired=true,
                    Value=SessionData.DeraggerSetting.DigitalAssignmentSettings.V6DigitalOutputAssignment.Output02Assignment
                },
                new RegisterWriteInfo()
                {
                    Register =(ushort)(SettingsRegisters.WRITE_DIGITAL_IP3_ASSIGNMENT),
                    ErrorMsg = "DigitalIOWriteAssignment:Failed to write output 3 assignment. Integrator login required.",
                    LoRange=0,
                    HiRange=0,
                    ResetRequired=true,
                    Value=SessionData.DeraggerSetting.DigitalAssignmentSettings.V6DigitalOutputAssignment.Output03Assignment
                },
                new RegisterWriteInfo()
                {
                    Register =(ushort)(SettingsRegisters.WRITE_DIGITAL_IP4_ASSIGNMENT),
                    ErrorMsg = "DigitalIOWriteAssignment:Failed to write output 4 assignment. Integrator login required.",
                    LoRange=0,
                    HiRange=0,
                    ResetRequired=true,
                    Value=SessionData.DeraggerSetting.DigitalAssignmentSettings.V6DigitalOutputAssignment.Output04Assignment
                },
                              
                new RegisterWriteInfo()
                {
                    Register =(ushort)(SettingsRegisters.WRITE_DIGITAL_IP_OP_SSR_ASSIGNMENT),
                    ErrorMsg = "DigitalIOWriteAssignment:Failed to write SSR output assignment. Integrator login required.",
                    LoRange=0,
                    HiRange=0,
                    ResetRequired=true,
                    Value=SessionData.DeraggerSetting.DigitalAssignmentSettings.V6DigitalOutputAssignment.OutputSSRAssignment
                }
            };
            // Adds all ten entries to WriteInfo in declaration order, so the digital assignment
            // writes follow the plain output and input settings.
            WriteInfo.AddRange(lstWrites);
          
        }
    }

     /// <summary>
    /// Write Input and Output settings
    /// </summary>
    public class WriteInputOutputSettings : GeneralPurposeWrite
    {
        /// <summary>
        /// Builds the same five output and input writes as OLDWriteInputOutputSettings, then
        /// appends the entries produced by a V6DigitalIOWriteAssignment request instead of
        /// declaring the assignments inline.
        /// </summary>
        public WriteInputOutputSettings()
        {
            List<RegisterWriteInfo> lstWrites = new List<RegisterWriteInfo>()
            {
                new RegisterWriteInfo()
                {
                   
                    // Uses the same packing as the other input/output request: high pulse duration
                    // in bits 0-3, low pulse duration in bits 4-7 and energy increment from bit 8
                    // up. Each part must fit its field so it does not overflow into the next.
                    Register =(ushort)(SettingsRegisters.REG_OP_ENERGY_ISO_CFG),
                    ErrorMsg = "Digital OP Settings:Failed to write energy output configuration", 
                    Value=(ushort)((SessionData.DeraggerSetting.OutputSettings.OutputHighPulseDuration)+
                         (SessionData.DeraggerSetting.OutputSettings.OutputLowPulseDuration<<4)+
                        (SessionData.DeraggerSetting.OutputSettings.OutputEnergyIncWh<<8))
                },
                new RegisterWriteInfo()
                {
                    Register =(ushort)(SettingsRegisters.REG_OP_MAINT_COUNTER_RESET_DURATION),
                    ErrorMsg = "Digital OP Settings:Failed to write reset time.", 
                    Value=SessionData.DeraggerSetting.OutputSettings.OutputResetTimeDs
                },
                new RegisterWriteInfo()
                {
                    Register =(ushort)(SettingsRegisters.REG_OP_SOFT_START_DELAY_TIME),
                    ErrorMsg = "Digital OP Settings:Failed to write soft start delay time.", 
                    Value=SessionData.DeraggerSetting.ApplicationsSettings.AntiRagging.SoftStartDelayTime
                },
                new RegisterWriteInfo()
                {
                    Register =(ushort)(SettingsRegisters.REG_OP_ALARM_OUT_SW_DELAY),
                    ErrorMsg = "Digital OP Settings:Failed to write star/delta switchover delay time.", 
                    Value=SessionData.DeraggerSetting.OutputSettings.OutputStarDeltaSwitchDelayDs
                },
                new RegisterWriteInfo()
                {
                    Register =(ushort)(SettingsRegisters.REG_IP_VUN),
                    ErrorMsg = "Digital IP Settings:Failed to write volume each input pulse represents.", 
                    Value=SessionData.DeraggerSetting.InputSettings.InputVolumePerPulse
                }

            };
            // Adds the local entries first, so the five output and input writes sit ahead of the
            // assignment writes in WriteInfo.
            WriteInfo.AddRange(lstWrites);
            // A separate request object is constructed only to borrow its entry list, so its
            // constructor reads SessionData at this moment just as this one does.
            V6DigitalIOWriteAssignment ioWrites = new V6DigitalIOWriteAssignment();
            // This takes the other request's WriteInfo list itself; its items are then added to
            // this request's list.
            List<RegisterWriteInfo> ioList = ioWrites.WriteInfo;
            // Appends the assignment entries after the local ones, so any change to the assignment
            // set made in V6DigitalIOWriteAssignment is picked up here without editing this class.
            WriteInfo.AddRange(ioList);
          
        }
    }
}
