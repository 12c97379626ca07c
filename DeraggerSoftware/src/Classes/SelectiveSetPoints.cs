/*
 * Holds the selective setpoint option: an enable flag and an alternative low/high current pair,
 * with help texts and 0-900 ranges. LoadSessionDataFromDeragger reads registers 293 (high), 292
 * (low) and 266 (enable). CopyValuesToDefaults then copies those values into the XmlIgnore
 * defaults.
 */
using System;
using System.Xml.Serialization;

namespace DeraggerSoftware.Classes
{
    public class SelectiveSetPoints
    {  
        public bool SelectiveSetpointUserEnable { get; set; }

        /// <summary>
        /// The high setpoint, read from register 293. LowSetPoint comes from register 292.
        /// </summary>
        public int SetPoint { get; set; }

        public int LowSetPoint { get; set; }

        [XmlIgnore]
        public int SetPointDefault;

        public int SetPointRangeLo = 0;

        public string SetPointHelp = "(0-900A) Alternative fixed speed high current set point to initiate clean cycle\n" +
                                                      " when selective setpoints are enabled and assigned digital input is set.";

        public int SetPointRangeHi = 900;

        [XmlIgnore]
        public int SetPointLowDefault;

        public int SetPointLowRangeLo = 0;

        public string SetPointLowHelp = "(0-900A) Alternative fixed speed low current set point to initiate clean cycle\n" +
                                                      " when selective setpoints are enabled and assigned digital input is set.";

        public int SetPointLowRangeHi = 900;

        public string SelectiveSetpointUserEnableHelp = "If Selective setpoints are enabled then alternative setpoint pair(s) will be used when the assigned digital input is set." + 
                                                                                      System.Environment.NewLine +
                                                                                      "This applies to Fixed Speed and Dynamic Torque Monitoring™ profiles.";
        [XmlIgnore]
        public bool SelectiveSetpointUserEnableDefault;

        /// <summary>
        /// Writes to the object at
        /// SessionData.DeraggerSetting.ApplicationsSettings.SelectiveSetPoints, not to this. Any
        /// exception silently leaves the remaining fields unchanged.
        /// </summary>
        public void LoadSessionDataFromDeragger()
        {
            try
            {
                ushort regValue;
                regValue = SessionData.GetRegisterValue(293);
                SessionData.DeraggerSetting.ApplicationsSettings.SelectiveSetPoints.SetPoint = regValue;

                regValue = SessionData.GetRegisterValue(292);
                SessionData.DeraggerSetting.ApplicationsSettings.SelectiveSetPoints.LowSetPoint = regValue;

                //also need the selective setpoint enable flag
                regValue = SessionData.GetRegisterValue(266);
                // Register 266 is unsigned, so any nonzero value enables the option and only 0
                // disables it.
                SessionData.DeraggerSetting.ApplicationsSettings.SelectiveSetPoints.SelectiveSetpointUserEnable = regValue <= 0 ? false : true;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Pairs each live value with its default: SetPoint goes to SetPointDefault and LowSetPoint
        /// to SetPointLowDefault.
        /// </summary>
        public void CopyValuesToDefaults()
        {
            try
            {
                SetPointDefault = SetPoint;
                SetPointLowDefault = LowSetPoint;
                SelectiveSetpointUserEnableDefault = SelectiveSetpointUserEnable;
            }
            catch (Exception ex)
            {
            }
        }
    }
}
