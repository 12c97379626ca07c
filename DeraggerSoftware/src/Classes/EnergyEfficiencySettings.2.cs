/*
 * Holds the energy, flow-rate and efficiency configuration and the three flow meter objects
 * beneath it, fills it from device registers and snapshots it into defaults.
 * LoadSessionDataFromDeragger reads each setting by register address through
 * SessionData.GetRegisterValue and stores it on the instance reached through
 * SessionData.DeraggerSetting, then asks each nested meter to load its own registers.
 * CopyValuesToDefaults then copies the loaded values into the matching Default properties and into
 * the outflow and inflow meters' defaults. The Default properties carry XmlIgnore, so XML
 * serialization keeps only the live values and help text, and defaults exist only in memory after
 * a copy.
 */
namespace DeraggerSoftware.Classes {
    using System;
    using System.Xml.Serialization;
    
    [Serializable()]
    public class EnergyEfficiencySettings {
        
        /// <summary>
        /// Each nested meter is created along with this object, so the loader and copier can call
        /// into it without a null check.
        /// </summary>
        public OutFlowRateMeter OutFlowRateMeter = new OutFlowRateMeter();
        
        public InFlowRateMeter InFlowRateMeter = new InFlowRateMeter();
        
        public DerivedFlowMeter DerivedFlowMeter = new DerivedFlowMeter();
        
        /// <summary>
        /// Help strings are public fields, so XmlSerializer writes them out with the settings.
        /// Environment.NewLine splits the longer ones over two lines.
        /// </summary>
        public string EnergyDailyLogDivisorIndexHelp = String.Concat("Daily energy consumed in kWh is divided", Environment.NewLine, "by this factor and stored in the log.");
        
        public string FlowRateVolumeUnitIndexHelp = String.Concat("Sets the volume unit for the flow rate.", Environment.NewLine, "This unit is also used for flow volume per pulse for a digital flow meter.");
        
        public string FlowRateTimeUnitIndexHelp = "Sets the time unit for the flow rate.";
        
        public string FlowRateDivisorHelp = String.Concat("The flowrate in configured units is divided", Environment.NewLine, "by this factor before being made available on the modbus register.");
        
        public string DailyLoggedVolumeSourceHelp = String.Concat("Selects between digital flowrate or measured flowrate", Environment.NewLine, "as the source for the daily volume pumped log.");
        
        public string EfficiencyVolumeUnitIndexHelp = "Set the efficiency calculation volume unit.";
        
        public string EfficiencyDivisorIndexHelp = String.Concat("The efficiency in volume/kwH is divided by this factor", Environment.NewLine, "before being made available on the modbus register.");
        
        public string DailyLogVolumeUnitIndexHelp = "Sets the unit for the volume pumped daily log.";
        
        public string DailyLogDivisorIndexHelp = String.Concat("The total volume pumped is divided by this factor", Environment.NewLine, "before being stored in the daily log.");
        
        public string MeasuredFlowUserEnableHelp = "Enable/Disable Measured Flow APP.";
        
        public string DerivedFlowUserEnableHelp = "Enable/Disable Derived Flow APP.";
        
        /// <summary>
        /// XmlIgnore keeps the default snapshots out of XML output, and they stay 0 or false until
        /// CopyValuesToDefaults runs.
        /// </summary>
        [XmlIgnore]
        public int EnergyDailyLogDivisorIndexDefault {get; set;}
        
        [XmlIgnore]
        public int FlowRateVolumeUnitIndexDefault {get; set;}
        
        [XmlIgnore]
        public int FlowRateTimeUnitIndexDefault {get; set;}
        
        [XmlIgnore]
        public int FlowRateDivisorIndexDefault {get; set;}
        
        [XmlIgnore]
        public int EfficiencyCalculationSourceDefault {get; set;}
        
        [XmlIgnore]
        public int DailyLoggedVolumeSourceDefault {get; set;}
        
        [XmlIgnore]
        public int EfficiencyVolumeUnitIndexDefault {get; set;}
        
        [XmlIgnore]
        public int EfficiencyDivisorIndexDefault {get; set;}
        
        [XmlIgnore]
        public int DailyLogVolumeUnitIndexDefault {get; set;}
        
        [XmlIgnore]
        public int DailyLogDivisorIndexDefault {get; set;}
        
        [XmlIgnore]
        public bool MeasuredFlowUserEnableDefault {get; set;}
        
        [XmlIgnore]
        public bool DerivedFlowUserEnableDefault {get; set;}
        
        /// <summary>
        /// Live values are stored as int but loaded from ushort registers, so after a load each one
        /// lies in 0 to 65535.
        /// </summary>
        public int EnergyDailyLogDivisorIndex {get; set;}
        
        public int FlowRateVolumeUnitIndex {get; set;}
        
        public int FlowRateTimeUnitIndex {get; set;}
        
        public int FlowRateDivisorIndex {get; set;}
        
        public int EfficiencyCalculationSource {get; set;}
        
        public int DailyLoggedVolumeSource {get; set;}
        
        public int EfficiencyVolumeUnitIndex {get; set;}
        
        public int EfficiencyDivisorIndex {get; set;}
        
        public int DailyLogVolumeUnitIndex {get; set;}
        
        public int DailyLogDivisorIndex {get; set;}
        
        /// <summary>
        /// Both enable flags are set true for any nonzero register value.
        /// </summary>
        public bool MeasuredFlowUserEnable {get; set;}
        
        public bool DerivedFlowUserEnable {get; set;}
        
        /// <summary>
        /// Each region reads one register and writes its value to
        /// SessionData.DeraggerSetting.EnergyEfficiencySettings, so the settings land on this
        /// object only when it is that shared instance. The meters below are reached through this
        /// object, but their own loaders also write through the shared path. There is no catch
        /// here, so if a read throws, the later regions and all three meter loads are skipped.
        /// </summary>
        public void LoadSessionDataFromDeragger() {
            
            #region EnergyDailyLogDivisorIndex
            {
                // Each region has its own block scope, which lets the same local names be reused
                // with a different register address.
                ushort rawdata = 783; // Daily Log Kw-Hr Divisor Index
                // The ushort result widens to int on assignment without loss.
                ushort registervalue = SessionData.GetRegisterValue(rawdata);
                SessionData.DeraggerSetting.EnergyEfficiencySettings.EnergyDailyLogDivisorIndex = registervalue;
            }
            #endregion
            
            #region FlowRateVolumeUnitIndex
            {
                ushort rawdata = 776; // Flow Rate Volume Unit Index
                ushort registervalue = SessionData.GetRegisterValue(rawdata);
                SessionData.DeraggerSetting.EnergyEfficiencySettings.FlowRateVolumeUnitIndex = registervalue;
            }
            #endregion
            
            #region FlowRateTimeUnitIndex
            {
                ushort rawdata = 777; // Flow rate Time Unit Index
                ushort registervalue = SessionData.GetRegisterValue(rawdata);
                SessionData.DeraggerSetting.EnergyEfficiencySettings.FlowRateTimeUnitIndex = registervalue;
            }
            #endregion
            
            #region FlowRateDivisorIndex
            {
                ushort rawdata = 778; // Flow Rate Divisor Index
                ushort registervalue = SessionData.GetRegisterValue(rawdata);
                SessionData.DeraggerSetting.EnergyEfficiencySettings.FlowRateDivisorIndex = registervalue;
            }
            #endregion
            
            #region EfficiencyCalculationSource
            {
                // The two source selectors come from 744 and 745, apart from the unit and divisor
                // indexes that occupy 776 to 783.
                ushort rawdata = 744; // Efficiency Calculation Source:
                ushort registervalue = SessionData.GetRegisterValue(rawdata);
                SessionData.DeraggerSetting.EnergyEfficiencySettings.EfficiencyCalculationSource = registervalue;
            }
            #endregion
            
            #region DailyLoggedVolumeSource
            {
                ushort rawdata = 745; // Daily Logged Volume Source:
                ushort registervalue = SessionData.GetRegisterValue(rawdata);
                SessionData.DeraggerSetting.EnergyEfficiencySettings.DailyLoggedVolumeSource = registervalue;
            }
            #endregion
            
            #region EfficiencyVolumeUnitIndex
            {
                ushort rawdata = 779; // EfficiencyVolumeUnitIndex
                ushort registervalue = SessionData.GetRegisterValue(rawdata);
                SessionData.DeraggerSetting.EnergyEfficiencySettings.EfficiencyVolumeUnitIndex = registervalue;
            }
            #endregion
            
            #region EfficiencyDivisorIndex
            {
                ushort rawdata = 780; // Efficiency Divisor Index
                ushort registervalue = SessionData.GetRegisterValue(rawdata);
                SessionData.DeraggerSetting.EnergyEfficiencySettings.EfficiencyDivisorIndex = registervalue;
            }
            #endregion
            
            #region DailyLogVolumeUnitIndex
            {
                ushort rawdata = 781; // Daily Log Volume Unit Index
                ushort registervalue = SessionData.GetRegisterValue(rawdata);
                SessionData.DeraggerSetting.EnergyEfficiencySettings.DailyLogVolumeUnitIndex = registervalue;
            }
            #endregion
            
            #region DailyLogDivisorIndex
            {
                ushort rawdata = 782; // Daily Log Volume Unit Divisor Index
                ushort registervalue = SessionData.GetRegisterValue(rawdata);
                SessionData.DeraggerSetting.EnergyEfficiencySettings.DailyLogDivisorIndex = registervalue;
            }
            #endregion
            
            #region MeasuredFlowUserEnable
            {
                ushort rawdata = 270; // Measured Flow User Enable
                ushort registervalue = SessionData.GetRegisterValue(rawdata);
                // Any nonzero value means enabled. For example, 0 gives false, and 1 and 2 both
                // give true.
                SessionData.DeraggerSetting.EnergyEfficiencySettings.MeasuredFlowUserEnable = registervalue > 0 ? true : false;
            }
            #endregion
            
            #region DerivedFlowUserEnable
            {
                ushort rawdata = 269; // Derived Flow User Enable
                ushort registervalue = SessionData.GetRegisterValue(rawdata);
                SessionData.DeraggerSetting.EnergyEfficiencySettings.DerivedFlowUserEnable = registervalue > 0 ? true : false;
            }
            #endregion

          // Meter loads run after this class's own registers. The outflow and inflow loaders catch
          // and discard their own exceptions, so a failure inside one does not stop the next call.
          this.OutFlowRateMeter.LoadSessionDataFromDeragger();

          this.InFlowRateMeter.LoadSessionDataFromDeragger();

          this.DerivedFlowMeter.LoadSessionDataFromDeragger();
                   
        }
  
        /// <summary>
        /// Copies each loaded value into its Default counterpart. It reads only this object's
        /// properties, so it reflects a load only when that load wrote into this same instance.
        /// </summary>
        public void CopyValuesToDefaults() {
            EnergyDailyLogDivisorIndexDefault = EnergyDailyLogDivisorIndex;            
            FlowRateVolumeUnitIndexDefault = FlowRateVolumeUnitIndex;            
            FlowRateTimeUnitIndexDefault = FlowRateTimeUnitIndex;            
            FlowRateDivisorIndexDefault = FlowRateDivisorIndex;            
            EfficiencyCalculationSourceDefault = EfficiencyCalculationSource;            
            DailyLoggedVolumeSourceDefault = DailyLoggedVolumeSource;  

          // The outflow and inflow meters copy their own calibration and monitor values here. No
          // value copied in this method depends on another, so placing these calls between the
          // scalar copies does not change the result.
          this.OutFlowRateMeter.CopyValuesToDefaults();

          this.InFlowRateMeter.CopyValuesToDefaults();

          EfficiencyVolumeUnitIndexDefault = EfficiencyVolumeUnitIndex;
            EfficiencyDivisorIndexDefault = EfficiencyDivisorIndex;            
            DailyLogVolumeUnitIndexDefault = DailyLogVolumeUnitIndex;            
            DailyLogDivisorIndexDefault = DailyLogDivisorIndex;            
            MeasuredFlowUserEnableDefault = MeasuredFlowUserEnable;            
            DerivedFlowUserEnableDefault = DerivedFlowUserEnable;
        }
    }
}
