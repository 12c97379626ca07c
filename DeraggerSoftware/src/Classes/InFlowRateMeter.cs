/*
 * Holds the inflow meter's analog calibration points and its monitor settings, loads them from
 * device registers and snapshots them into XmlIgnore defaults. LoadSessionDataFromDeragger first
 * has the nested InflowMonitorSettings load, then reads three calibration registers and stores
 * them through SessionData.DeraggerSetting. CopyValuesToDefaults follows the same order.
 */
namespace DeraggerSoftware.Classes {
    using System;
    using System.Xml.Serialization;

    public class InFlowRateMeter {
        
        /// <summary>
        /// Created along with the meter, so load and copy can call into it directly.
        /// </summary>
        public InflowMonitorSettings InflowMonitorSettings = new InflowMonitorSettings();
        
        public string CalibrationZeroFlowHelp = "Set the raw analog value at 0 flow";
        
        public string CalibrationFullFlowHelp = "Set the raw analog value at a known actual flow rate";
        
        public string CalibrationValueAtFullScaleHelp = "Set the actual flow rate for the raw value";
        
        public string AnalogSourceForInflowMeterHelp = "Select the analog input source for the inflow meter.";
        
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

            // Monitor settings load first. Their loader also discards exceptions, so a failure
            // there does not stop the calibration reads.
            this.InflowMonitorSettings.LoadSessionDataFromDeragger();

            #region InFlowRateMeterCalibrationZeroFlow
            {
                // The calibration registers are consecutive: 786 is zero flow, 787 is full flow
                // and 788 is the value at full scale.
                ushort rawdata = 786; // InFlowRateMeterCalibrationZeroFlow
                ushort registervalue = SessionData.GetRegisterValue(rawdata);
                SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.CalibrationZeroFlow = registervalue;
            }
            #endregion
            
            #region InFlowRateMeterCalibrationFullFlow
            {
                ushort rawdata = 787; // InFlowRateMeterCalibrationFullFlow
                ushort registervalue = SessionData.GetRegisterValue(rawdata);
                SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.CalibrationFullFlow = registervalue;
            }
            #endregion
            
            #region InFlowRateMeterCalibrationValueAtFullScale
            {
                ushort rawdata = 788; // InFlowRateMeterCalibrationValueAtFullScale
                ushort registervalue = SessionData.GetRegisterValue(rawdata);
                SessionData.DeraggerSetting.EnergyEfficiencySettings.InFlowRateMeter.CalibrationValueAtFullScale = registervalue;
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
            this.InflowMonitorSettings.CopyValuesToDefaults();

            CalibrationZeroFlowDefault = CalibrationZeroFlow;
            CalibrationFullFlowDefault = CalibrationFullFlow;
            CalibrationValueAtFullScaleDefault = CalibrationValueAtFullScale;
            } catch (Exception) {
            }             
        }
    }
}
