/*
 * Two parallel classes hold the input and output minimum and maximum scaling values for two
 * analogue inputs. LoadSessionDataFromDeragger reads four consecutive registers through
 * SessionData into the matching object under SessionData.DeraggerSetting.ScalingSettings.
 * CopyValuesToDefaults then snapshots the four current values into the Default properties. Only
 * the four non-Default properties take part in XML serialization.
 */
using System;
using System.Xml.Serialization;

namespace DeraggerSoftware.Classes
{
    public class AnalogueInput01
    {
        public AnalogueInput01()
        {
        }
        
        /// <summary>
        /// XmlIgnore keeps the Default snapshots out of XmlSerializer output, so a deserialized
        /// instance has them at 0 until CopyValuesToDefaults runs.
        /// </summary>
        [XmlIgnore]
        public int InMinDefault { get; set; }
        
        [XmlIgnore]
        public int InMaxDefault { get; set; }
        
        [XmlIgnore]
        public int OutMinDefault { get; set; }
        
        [XmlIgnore]
        public int OutMaxDefault { get; set; }

        public int InMin { get; set; }

        public int InMax { get; set; }

        public int OutMin { get; set; }
        
        public int OutMax { get; set; }
        
        /// <summary>
        /// Writes to the instance reached through SessionData.DeraggerSetting.ScalingSettings, not
        /// necessarily to this object, and each 16-bit register value widens to int. Any exception
        /// is swallowed, so a failure on a later register leaves the earlier fields already
        /// updated.
        /// </summary>
        public void LoadSessionDataFromDeragger()
        {
            try
            {
                // Registers 284 to 287 map in order to InMin, InMax, OutMin and OutMax.
                ushort reg = 284;
                ushort value = SessionData.GetRegisterValue(reg);
                SessionData.DeraggerSetting.ScalingSettings.AnalogueInput01.InMin = value;
                
                reg = 285;
                value = SessionData.GetRegisterValue(reg);
                SessionData.DeraggerSetting.ScalingSettings.AnalogueInput01.InMax = value;

                reg = 286;
                value = SessionData.GetRegisterValue(reg);
                SessionData.DeraggerSetting.ScalingSettings.AnalogueInput01.OutMin = value;

                reg = 287;
                value = SessionData.GetRegisterValue(reg);
                SessionData.DeraggerSetting.ScalingSettings.AnalogueInput01.OutMax = value;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Overwrites all four defaults with the current values, so after a load the defaults hold
        /// what was read from the registers.
        /// </summary>
        public void CopyValuesToDefaults()
        {
            try
            {
                InMinDefault = InMin;
                InMaxDefault = InMax;
                OutMinDefault = OutMin;
                OutMaxDefault = OutMax;
            }
            catch (Exception)
            {
            }
        }        
    }

    public class AnalogueInput02
    {
        public AnalogueInput02()
        {
        }

        [XmlIgnore]
        public int InMinDefault { get; set; }

        [XmlIgnore]
        public int InMaxDefault { get; set; }

        [XmlIgnore]
        public int OutMinDefault { get; set; }

        [XmlIgnore]
        public int OutMaxDefault { get; set; }

        public int InMin { get; set; }

        public int InMax { get; set; }

        public int OutMin { get; set; }

        public int OutMax { get; set; }

        /// <summary>
        /// Works like the first input's loader, but reads registers 288 to 291 and writes the
        /// AnalogueInput02 instance under ScalingSettings.
        /// </summary>
        public void LoadSessionDataFromDeragger()
        {
            try
            {
                ushort reg = 288;
                ushort value = SessionData.GetRegisterValue(reg);
                SessionData.DeraggerSetting.ScalingSettings.AnalogueInput02.InMin = value;

                reg = 289;
                value = SessionData.GetRegisterValue(reg);
                SessionData.DeraggerSetting.ScalingSettings.AnalogueInput02.InMax = value;

                reg = 290;
                value = SessionData.GetRegisterValue(reg);
                SessionData.DeraggerSetting.ScalingSettings.AnalogueInput02.OutMin = value;

                reg = 291;
                value = SessionData.GetRegisterValue(reg);
                SessionData.DeraggerSetting.ScalingSettings.AnalogueInput02.OutMax = value;
            }
            catch (Exception)
            {
            }
        }

        public void CopyValuesToDefaults()
        {
            try
            {
                InMinDefault = InMin;
                InMaxDefault = InMax;
                OutMinDefault = OutMin;
                OutMaxDefault = OutMax;
            }
            catch (Exception)
            {
            }
        }
    }
}
