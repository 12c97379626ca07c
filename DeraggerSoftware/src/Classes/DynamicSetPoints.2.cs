/*
 * Holds the dynamic, threshold-indexed setpoint configuration. This covers voltage, frequency and
 * analog trigger threshold lists, plus high/low current setpoint pairs with an alternative set,
 * along with help text, ranges and defaults. LoadSessionDataFromDeragger reads two enable
 * registers and then each register block through SessionData.GetRegisterValue. It rebuilds the
 * lists on the instance reached through
 * SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints. Threshold blocks skip zero
 * registers and repeated thresholds and are sorted once loaded. The current blocks keep every pair
 * in register order with a running index. CopyValuesToDefaults copies the enable values and three
 * threshold lists plus Current into XmlIgnore default members of this instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace DeraggerSoftware.Classes
{
    /// <summary>
    /// Dynamic set points values
    /// </summary>
    public class DynamicSetPoints
    {
        /// <summary>
        /// Defaults are kept out of XML by XmlIgnore and replaced by CopyValuesToDefaults.
        /// </summary>
        [XmlIgnore]
        public int DynamicSetPointDefault = 0;

        [XmlIgnore]
        public bool DynamicSetPointUserEnableDefault = false;

        //---

        public int VoltageRangeLo = 0;
        /// <summary>
        /// Each RangeLo/RangeHi pair bounds one kind of editable value; the help strings state the
        /// same bounds in their units.
        /// </summary>
        public int FrequencyRangeLo = 0;
        public int CurrentRangeLo = 0;
        public int AnalogTriggerRangeLo = 0;

        public string DynamicSetPointEnableHelp = "Whether threshold based setpoints are disabled or are enabled" + Environment.NewLine + "and use Voltage, Frequency, Ana Input 1 or Ana Input 2 indexing.";

        /// <summary>
        /// Environment.NewLine splits these help strings over two lines, as the "\n" does in the
        /// others.
        /// </summary>
        public string DynamicSetPointUserEnableHelp = "Enable/Disable cleans based on Dynamic Setpoints." +  Environment.NewLine + "Dynamic setpoints take priority over selective setpoints and normal setpoints.";

        public int VoltageRangeHi = 690;

        public string VoltageHelp = "(0-690V) Voltage threshold for associated\n Anti-Ragging setpoint pair";

        public int FrequencyRangeHi = 99;

        public string FrequencyHelp = "(0-99Hz) Frequency threshold for associated\n Anti-Ragging setpoint pair";

        public int CurrentRangeHi = 900;

        public string CurrentLowHelp = "(0-900A) Low Setpoint for associated\n Anti-Ragging dynamic threshold.";

        public string CurrentHighHelp = "(0-900A) High Setpoint for associated\n Anti-Ragging dynamic threshold.";

        public string AltCurrentLowHelp = "(0-900A) Alternative Low Setpoint for associated\n Anti-Ragging dynamic threshold.";

        public string AltCurrentHighHelp = "(0-900A) Alternative High Setpoint for associated\n Anti-Ragging dynamic threshold.";


        public int AnalogTriggerRangeHi = 120;

        public string AnalogTriggerHelp = "(1-120%) Analog input threshold for associated\n Anti-Ragging setpoint pair";


        /// <summary>
        /// Constructor
        /// </summary>
        public DynamicSetPoints()
        {
            // Every list that LoadSessionDataFromDeragger clears and fills is created here, so
            // Clear and Add never meet null. AnalogTriggerDefault is not created here and stays
            // null until CopyValuesToDefaults assigns it.
            Voltage = new List<UpperRange>();
            Frequency = new List<UpperRange>();
            Current = new List<SetPointPair>();
            AltCurrent = new List<SetPointPair>();

            VoltageDefault = new List<UpperRange>();
            FrequencyDefault = new List<UpperRange>();
            CurrentDefault = new List<SetPointPair>();            
            AnalogTrigger = new List<UpperRange>();
        }


        /// <summary>
        /// Whether threshold based setpoints are disabled or are enabled
        ///  and use Voltage, Frequency, Ana Input 1 or Ana Input 2 indexing
        /// </summary>
        public int DynamicSetPointEnable { get; set; }


        /// <summary>
        /// Enable/Disable cleans based on Dynamic Setpoints.
        /// Dynamic setpoints take priority over selective setpoints and normal setpoints.
        /// </summary>
        public bool DynamicSetPointUserEnable { get; set; }

        /// <summary>
        /// List of Voltage range upper values.
        /// These are indexed based with the current setpoints.
        /// </summary>
        public List<UpperRange> Voltage { get; set; }

        /// <summary>
        /// List of Frequency range upper values.
        /// These are indexed based with the current setpoints.
        /// </summary>
        public List<UpperRange> Frequency { get; set; }

        /// <summary>
        /// List of current setpoint pairs.
        /// These entries are indexed with the range values for voltage and frequency.
        /// </summary>
        public List<SetPointPair> Current { get; set; }

        /// <summary>
        /// List of alternative current setpoint pairs.
        /// </summary>
        public List<SetPointPair> AltCurrent { get; set; }

        /// <summary>
        /// List of Analog Setpoint Entries.
        /// </summary>
        public List<UpperRange> AnalogTrigger { get; set; }

        //=============

        [XmlIgnore]
        public List<UpperRange> VoltageDefault { get; set; }

        /// <summary>
        /// The default lists are excluded from XML like the scalar defaults, so they exist only in
        /// memory.
        /// </summary>
        [XmlIgnore]
        public List<UpperRange> FrequencyDefault { get; set; }

        [XmlIgnore]
        public List<SetPointPair> CurrentDefault { get; set; }        

        [XmlIgnore]
        public List<UpperRange> AnalogTriggerDefault { get; set; }


        /// <summary>
        /// Reads values from deragger and updates
        /// the session data.
        /// </summary>
        public void LoadSessionDataFromDeragger()
        {
            // The outer catch discards any exception that escapes. On a failure part way through,
            // earlier lists are fully rebuilt, the list being filled keeps only entries added so
            // far, and later lists keep their previous contents.
            try
            {                

                ushort registerAddress = 320;

                
                ushort registerValue = SessionData.GetRegisterValue(registerAddress);                

                // DynamicSetPointEnable keeps the raw register value, which selects disabled or
                // one of the indexing sources named in its help text.
                SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.DynamicSetPointEnable = registerValue;

                registerAddress = 267;

                registerValue = SessionData.GetRegisterValue(registerAddress);

                // Any nonzero value in register 267 enables cleans on dynamic setpoints.
                SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.DynamicSetPointUserEnable = registerValue>0?true:false ;

                //-
                ushort startReg = 380;

                // Registers 380 to 398 inclusive give at most 19 frequency thresholds.
                ushort endReg = 398;

                // rangeValues serves only as a duplicate check. Dictionary.Add throws
                // ArgumentException for a Threshold already present, the inner catch swallows it,
                // and the list Add after it is skipped. For example, nonzero registers giving
                // thresholds 50, 30, 50 leave only 50 and 30 in the list.
                Dictionary<int, int> rangeValues = new Dictionary<int, int>();

                SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.Frequency.Clear();

                for( registerAddress =  startReg; registerAddress <= endReg; registerAddress++)
                {
                    registerValue = SessionData.GetRegisterValue(registerAddress);

                    UpperRange r = new UpperRange((int)registerValue);

                    try
                    {
                        // Zero registers are skipped, so the list length is the number of distinct
                        // nonzero entries, not 19, and an all-zero block leaves it empty.
                        if (registerValue != 0)
                        {
                            rangeValues.Add(r.Threshold, r.Threshold);
                            SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.Frequency.Add(r);
                        }
                    }
                    catch (Exception x)
                    { 
                    }
                }

                // Sorting runs after all reads, so list positions no longer follow register order.
                SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.Frequency.Sort();

                 //-
                startReg = 361;

                endReg = 379;

                // A fresh dictionary makes the duplicate check apply within the voltage block
                // only; a voltage equal to a frequency threshold is still kept.
                rangeValues = new Dictionary<int, int>();

                SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.Voltage.Clear();

                for( registerAddress = startReg; registerAddress <= endReg; registerAddress++)
                {
                    registerValue = SessionData.GetRegisterValue(registerAddress);

                    UpperRange r = new UpperRange((int)registerValue);

                    try
                    {
                        if (registerValue != 0)
                        {
                            rangeValues.Add(r.Threshold, r.Threshold);

                            SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.Voltage.Add(r);
                        }
                    }
                    catch (Exception x)
                    {
                    }
                }

                SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.Voltage.Sort();

                 //-
                startReg = 720;

                // Registers 720 to 738 give at most 19 analog trigger thresholds, filtered and
                // sorted the same way as frequency and voltage.
                endReg = 738;

                rangeValues = new Dictionary<int, int>();

                SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.AnalogTrigger.Clear();

                for( registerAddress = startReg; registerAddress <= endReg; registerAddress++)
                {
                    registerValue = SessionData.GetRegisterValue(registerAddress);

                    UpperRange r = new UpperRange((int)registerValue);


                    try
                    {
                        if (registerValue != 0)
                        {
                            rangeValues.Add(r.Threshold, r.Threshold);
                            SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.AnalogTrigger.Add(r);
                        }
                    }
                    catch (Exception x)
                    {
                    }
                }

                SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.AnalogTrigger.Sort();

                //---
                startReg = 321;

                endReg = 360;

                SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.Current.Clear();

                int index = 0;

                // Each pair takes two consecutive registers, high setpoint first and then low.
                // Stepping by 2 from 321 reads 20 pairs, the last at 359/360. Zero values are kept
                // and nothing is sorted, so pair i always comes from registers 321+2i and 322+2i.
                for( registerAddress = startReg; registerAddress <= endReg; registerAddress+=2)
                {
                    ushort highValue = SessionData.GetRegisterValue(registerAddress);
                    ushort lowValue = SessionData.GetRegisterValue((ushort)(registerAddress+1));

                    SetPointPair s = new SetPointPair(index, highValue, lowValue);

                    SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.Current.Add(s);

                    index++;
                }

                //---
                startReg = 460;

                endReg = 499;

                SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.AltCurrent.Clear();

                index = 0;

                // The alternative pairs use the same layout: 20 pairs from 460 to 499, the last at
                // 498/499, each indexed from 0 again.
                for (registerAddress = startReg; registerAddress <= endReg; registerAddress += 2)
                {
                    ushort highValue = SessionData.GetRegisterValue(registerAddress);
                    ushort lowValue = SessionData.GetRegisterValue((ushort)(registerAddress + 1));

                    SetPointPair s = new SetPointPair(index, highValue, lowValue);

                    SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.AltCurrent.Add(s);

                    index++;
                }

            }
            catch (Exception x)
            {
            }
        }
        

        /// <summary>
        /// Current values are copied to default
        /// settings to allow them to be restored at a later
        /// point.
        /// </summary>
        public void CopyValuesToDefaults()
        {
            // ToList builds new lists, so a later Clear and Add on the live lists, as
            // LoadSessionDataFromDeragger performs, does not change which entries the defaults
            // hold.
            try
            {
                DynamicSetPointDefault = DynamicSetPointEnable;
                DynamicSetPointUserEnableDefault = DynamicSetPointUserEnable;


                VoltageDefault = (from s in Voltage select s).ToList();
                FrequencyDefault = (from s in Frequency select s).ToList();
                CurrentDefault = (from s in Current select s).ToList();                
                AnalogTriggerDefault = (from s in AnalogTrigger select s).ToList();


            }
            catch (Exception x)
            {

            }
        }
    }
}
