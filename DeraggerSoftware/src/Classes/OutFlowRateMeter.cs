/*
 * Holds the outflow meter's analog calibration points and its monitor settings, loads them from
 * device registers and snapshots them into XmlIgnore defaults. LoadSessionDataFromDeragger first
 * has the nested OutflowMonitorSettings load, then reads three calibration registers and stores
 * them through SessionData.DeraggerSetting. CopyValuesToDefaults follows the same order.
 */
namespace DeraggerSoftware.Classes {
    using System;
    using System.Xml.Serialization;
    
    public class OutFlowRateMeter {

    /// <summary>
    /// Created along with the meter, so load and copy can call into it directly.
    /// </summary>
    public OutflowMonitorSettings OutflowMonitorSettings = new OutflowMonitorSettings();
        
        public string CalibrationZeroFlowHelp = "Set the raw analog value at 0 flow";
        
        public string CalibrationFullFlowHelp = "Set the raw analog value at a known actual flow rate";
        
        public string CalibrationValueAtFullScaleHelp = "Set the actual flow rate for the raw value";
        
        public string AnalogSourceForOutflowMeterHelp = "Select the analog input source for the outflow meter.";
        
        /// <summary>
        /// After a load, each calibration point holds a raw ushort register value from 0 to 65535.
        /// </summary>
        public int CalibrationZeroFlow {get; set;}
        
        public int CalibrationFullFlow {get; set;}
        
        public int CalibrationValueAtFullScale {get; set;}
        
        [XmlIgnore]
        public int CalibrationZeroFlowDefault {get; set;}
        
        [XmlIgnore]
        public int CalibrationFullFlowDefault {get; set;}
        
        [XmlIgnore]
        public int CalibrationValueAtFullScaleDefault {get; set;}
        
        public void LoadSessionDataFromDeragger() {
    
            // Any exception is caught and discarded. A failure partway keeps the values stored
            // before it, leaves later ones unchanged, and gives the caller no sign that it
            // happened.
            try  {

            // Monitor settings load before the calibration registers.
            this.OutflowMonitorSettings.LoadSessionDataFromDeragger();

            #region OutFlowRateMeterCalibrationZeroFlow
            {
                // The calibration registers are consecutive: 789 is zero flow, 790 is full flow
                // and 791 is the value at full scale, just after the inflow meter's 786 to 788.
                ushort rawdata = 789; // OutFlowRateMeterCalibrationZeroFlow
                ushort registervalue = SessionData.GetRegisterValue(rawdata);
                SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.CalibrationZeroFlow = registervalue;
            }
            #endregion
            
            #region OutFlowRateMeterCalibrationFullFlow
            {
                ushort rawdata = 790; // OutFlowRateMeterCalibrationFullFlow
                ushort registervalue = SessionData.GetRegisterValue(rawdata);
                SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.CalibrationFullFlow = registervalue;
            }
            #endregion
            
            #region OutFlowRateMeterCalibrationValueAtFullScale
            {
                ushort rawdata = 791; // OutFlowRateMeterCalibrationValueAtFullScale
                ushort registervalue = SessionData.GetRegisterValue(rawdata);
                SessionData.DeraggerSetting.EnergyEfficiencySettings.OutFlowRateMeter.CalibrationValueAtFullScale = registervalue;
            }
            #endregion
            }
            catch (Exception) {
            }
        }
        
        public void CopyValuesToDefaults() {
            // As in the load, exceptions are discarded, and the nested monitor defaults are copied
            // before the calibration defaults.
            try{
            this.OutflowMonitorSettings.CopyValuesToDefaults();

            CalibrationZeroFlowDefault = CalibrationZeroFlow;
            CalibrationFullFlowDefault = CalibrationFullFlow;
            CalibrationValueAtFullScaleDefault = CalibrationValueAtFullScale;
            } catch (Exception) {
            }   
        }
    }
}
