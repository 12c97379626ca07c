/*
 * Holds the dynamic torque profile, made of threshold lists for frequency, voltage and analog
 * input, low/high current setpoint pairs and alternative pairs, plus the input selector and enable
 * flag. LoadSessionDataFromDeragger rebuilds every list from device registers through SessionData.
 * When the firmware is 2.2.3 or newer, it also reads a second register block for each list.
 * Threshold lists drop zero values and repeats within a block and are then sorted. The current
 * lists keep every pair read, zero or not, with running indices. CopyValuesToDefaults afterwards
 * copies the lists into the XmlIgnore default properties.
 */
using PrinoZa.Versioning;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace DeraggerSoftware.Classes
{
    public class DynamicSetPoints
    {
        /// <summary>
        /// Every live list starts empty and non-null, so the loader can call Clear and Add on it
        /// directly. AnalogTriggerDefault is not created here and stays null until
        /// CopyValuesToDefaults runs.
        /// </summary>
        public DynamicSetPoints()
        {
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
        /// Raw selector from register 320 for the input that indexes the profile. It is stored
        /// without checking it against the choices named in the help text.
        /// </summary>
        public int DynamicSetPointEnable { get; set; }

        public string DynamicSetPointEnableHelp = "Usually Voltage or Frequency." +
                                               Environment.NewLine +
                                               "Select Voltage, Frequency, Ana Input 1 or Ana Input 2." +
                                               Environment.NewLine +
                                               "The selected input is used to index through the torque profile.";

        [XmlIgnore]
        public int DynamicSetPointDefault;

        /// <summary>
        /// Set true for any nonzero value in register 267.
        /// </summary>
        public bool DynamicSetPointUserEnable { get; set; }

        public string DynamicSetPointUserEnableHelp = "Enable/Disable cleans based on Dynamic Torque Monitoring™ setpoints." +
                                 Environment.NewLine +
                                 "If enabled, Dynamic Torque Monitoring™ setpoints take priority over Fixed speed torque profile setpoints.";
        [XmlIgnore]
        public bool DynamicSetPointUserEnableDefault;

        /// <summary>
        /// After a load, holds only the nonzero thresholds in sorted order. Its length varies with
        /// how many registers were nonzero.
        /// </summary>
        public List<UpperRange> Voltage { get; set; }

        public string VoltageHelp = "(0-690V) Voltage threshold for associated\n Anti-Ragging setpoint pair";

        public int VoltageRangeLo = 0;

        public int VoltageRangeHi = 690;

        public List<UpperRange> Frequency { get; set; }

        public string FrequencyHelp = "(0-99Hz) Frequency threshold for associated\n Anti-Ragging setpoint pair";

        public int FrequencyRangeLo = 0;

        public int FrequencyRangeHi = 99;

        /// <summary>
        /// One entry per register pair, in register order. Unlike the threshold lists, pairs are
        /// never filtered or sorted.
        /// </summary>
        public List<SetPointPair> Current { get; set; }

        public string CurrentLowHelp = "(0-900A) Low Setpoint for associated\n Anti-Ragging dynamic threshold.";
        public string CurrentHighHelp = "(0-900A) High Setpoint for associated\n Anti-Ragging dynamic threshold.";
        public string AltCurrentLowHelp = "(0-900A) Alternative Low Setpoint for associated\n Anti-Ragging dynamic threshold.";
        public string AltCurrentHighHelp = "(0-900A) Alternative High Setpoint for associated\n Anti-Ragging dynamic threshold.";

        public int CurrentRangeLo = 0;

        public int CurrentRangeHi = 900;

        public List<SetPointPair> AltCurrent { get; set; }

        public List<UpperRange> AnalogTrigger { get; set; }

        public string AnalogTriggerHelp = "(1-120%) Analog input threshold for associated\n Anti-Ragging setpoint pair";

        /// <summary>
        /// A threshold of 0 never reaches AnalogTrigger, because the loader skips zero registers.
        /// </summary>
        public int AnalogTriggerRangeLo = 0;

        public int AnalogTriggerRangeHi = 120;

        /// <summary>
        /// The default lists are XmlIgnore, so only the live lists are written to saved settings.
        /// </summary>
        [XmlIgnore]
        public List<UpperRange> VoltageDefault { get; set; }

        [XmlIgnore]
        public List<UpperRange> FrequencyDefault { get; set; }

        [XmlIgnore]
        public List<SetPointPair> CurrentDefault { get; set; }

        [XmlIgnore]
        public List<UpperRange> AnalogTriggerDefault { get; set; }

        /// <summary>
        /// Rebuilds all profile data from registers. The base blocks are frequency 380-398, voltage
        /// 361-379, analog trigger 720-738, current pairs 321-360 and alternative pairs 460-499.
        /// Firmware 2.2.3 or newer adds 2700-2719, 2680-2699, 2720-2739, 2600-2639 and 2640-2679
        /// respectively. The results go to the object at
        /// SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints rather than to this.
        /// </summary>
        public void LoadSessionDataFromDeragger()
        {
            // An exception that the inner handlers do not catch ends the whole load silently. A
            // list cleared before that point keeps only what was added so far, and lists not yet
            // reached keep their old contents.
            try
            {
                ushort address = 320;
                ushort regValue;
                regValue = SessionData.GetRegisterValue(address);
                SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.DynamicSetPointEnable = regValue;

                //now for the monitoring enable
                address = 267;
                regValue = SessionData.GetRegisterValue(address);
                // Register 267 is unsigned, so only 0 gives false.
                SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.DynamicSetPointUserEnable = regValue <= 0 ? false : true;

                // Covers 19 registers, 380 to 398 inclusive. start is an int and is cast to ushort
                // when the loop begins.
                int start = 380;
                ushort end = 398;

                // Its keys record the thresholds already taken from this block.
                Dictionary<int, int> checkForDups = new Dictionary<int, int>();
                SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.Frequency.Clear();
                for (address = (ushort)start; address <= end; address++)
                {
                    regValue = SessionData.GetRegisterValue(address);
                    // Built before the zero check, so a zero register still creates an object,
                    // which is then discarded.
                    UpperRange threshold = new UpperRange((int)regValue);
                    try
                    {
                        //only add if threshold non-zero and no dups
                        if (regValue != 0)
                        {
                            // The dictionary Add comes before the list Add. For thresholds 10, 20,
                            // 10, the second 10 throws ArgumentException here, the catch skips it,
                            // and the list gets only 10 and 20.
                            checkForDups.Add(threshold.Threshold, threshold.Threshold);
                            SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.Frequency.Add(threshold);
                        }
                    }
                    catch (Exception ex)
                    {
                        //non load / fail silently. The actual value of the threshold here will be checked in the maintenance form
                    }
                }

                // Newer firmware adds 20 more thresholds at 2700-2719. They are appended to the
                // same list, so the list can reach 39 entries before sorting.
                if (SessionData.FirmwareVersion >= new VersionNumber(2, 2, 3))
                {
                    start = 2700;
                    end = 2719;

                    checkForDups = new Dictionary<int, int>();
                    for (address = (ushort)start; address <= end; address++)
                    {
                        regValue = SessionData.GetRegisterValue(address);
                        UpperRange threshold = new UpperRange((int)regValue);
                        try
                        {
                            //only add if threshold non-zero and no dups
                            if (regValue != 0)
                            {
                                checkForDups.Add(threshold.Threshold, threshold.Threshold);
                                SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.Frequency.Add(threshold);
                            }
                        }
                        catch (Exception ex)
                        {
                            //non load / fail silently. The actual value of the threshold here will be checked in the maintenance form
                        }
                    }
                }

                // Sorting after both blocks orders the thresholds by UpperRange's comparison,
                // whatever register they came from.
                SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.Frequency.Sort();

                // The voltage block, 361-379, is also 19 registers and sits directly below the
                // frequency block.
                start = 361;
                end = 379;
                checkForDups = new Dictionary<int, int>();
                SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.Voltage.Clear();
                for (address = (ushort)start; address <= end; address++)
                {
                    regValue = SessionData.GetRegisterValue(address);
                    UpperRange threshold = new UpperRange((int)regValue);
                    try
                    {
                        //only add if threshold non-zero and no dups
                        if (regValue != 0)
                        {
                            checkForDups.Add(threshold.Threshold, threshold.Threshold);
                            SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.Voltage.Add(threshold);
                        }
                    }
                    catch (Exception ex)
                    {
                        //non load / fail silently. The actual value of the threshold here will be checked in the maintenance form
                    }
                }

                // The extra voltage thresholds, 2680-2699, sit directly below the extra frequency
                // block.
                if (SessionData.FirmwareVersion >= new VersionNumber(2, 2, 3))
                {
                    start = 2680;
                    end = 2699;

                    checkForDups = new Dictionary<int, int>();
                    for (address = (ushort)start; address <= end; address++)
                    {
                        regValue = SessionData.GetRegisterValue(address);
                        UpperRange threshold = new UpperRange((int)regValue);
                        try
                        {
                            //only add if threshold non-zero and no dups
                            if (regValue != 0)
                            {
                                checkForDups.Add(threshold.Threshold, threshold.Threshold);
                                SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.Voltage.Add(threshold);
                            }
                        }
                        catch (Exception ex)
                        {
                            //non load / fail silently. The actual value of the threshold here will be checked in the maintenance form
                        }
                    }
                }

                SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.Voltage.Sort();

                // The analog trigger thresholds follow the same skip-zero, skip-repeat and sort
                // rules as frequency and voltage.
                start = 720;
                end = 738;

                checkForDups = new Dictionary<int, int>();
                SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.AnalogTrigger.Clear();
                for (address = (ushort)start; address <= end; address++)
                {
                    regValue = SessionData.GetRegisterValue(address);
                    UpperRange threshold = new UpperRange((int)regValue);
                    try
                    {
                        //only add if threshold non-zero and no dups
                        if (regValue != 0)
                        {
                            checkForDups.Add(threshold.Threshold, threshold.Threshold);
                            SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.AnalogTrigger.Add(threshold);
                        }
                    }
                    catch (Exception ex)
                    {
                        //non load / fail silently. The actual value of the threshold here will be checked in the maintenance form

                    }
                }

                if (SessionData.FirmwareVersion >= new VersionNumber(2, 2, 3))
                {
                    start = 2720;
                    end = 2739;

                    checkForDups = new Dictionary<int, int>();
                    for (address = (ushort)start; address <= end; address++)
                    {
                        regValue = SessionData.GetRegisterValue(address);
                        UpperRange threshold = new UpperRange((int)regValue);
                        try
                        {
                            //only add if threshold non-zero and no dups
                            if (regValue != 0)
                            {
                                checkForDups.Add(threshold.Threshold, threshold.Threshold);
                                SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.AnalogTrigger.Add(threshold);
                            }
                        }
                        catch (Exception ex)
                        {
                            //non load / fail silently. The actual value of the threshold here will be checked in the maintenance form

                        }
                    }
                }

                SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.AnalogTrigger.Sort();

                // Gives 20 pairs. address steps by 2 from 321 to 359, and each step reads itself
                // as the low setpoint and the next register as the high one, so 360 is the last
                // high setpoint read.
                start = 321;
                end = 360;

                // Pairs are kept even when both registers are 0. The list length therefore depends
                // only on firmware: 20 pairs, or 40 with the extra block.
                SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.Current.Clear();

                // Continues across both blocks, so the pairs from 2600 onward get indices 20-39
                // after the first block's 0-19.
                int setpointIndex = 0;
                for (address = (ushort)start; address <= end; address += 2)
                {
                    ushort loset = SessionData.GetRegisterValue(address);
                    ushort hiset = SessionData.GetRegisterValue((ushort)(address + 1));

                    SetPointPair setpointPair = new SetPointPair(setpointIndex, loset, hiset);
                    SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.Current.Add(setpointPair);
                    setpointIndex++;
                }

                // Extra pairs come from 2600-2639: 20 more, read two registers at a time as in the
                // first block.
                if (SessionData.FirmwareVersion >= new VersionNumber(2, 2, 3))
                {
                    start = 2600;
                    end = 2639;

                    for (address = (ushort)start; address <= end; address += 2)
                    {
                        ushort loset = SessionData.GetRegisterValue(address);
                        ushort hiset = SessionData.GetRegisterValue((ushort)(address + 1));

                        SetPointPair setpointPair = new SetPointPair(setpointIndex, loset, hiset);
                        SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.Current.Add(setpointPair);
                        setpointIndex++;
                    }
                }


                //note alt currents are after the other current setpoints
                start = 460;
                // Alternative pairs 460-499 are counted separately, so their indices start again
                // at 0.
                end = 499;

                SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.AltCurrent.Clear();

                // Reset so that AltCurrent indices run 0-19, then 20-39 for the extra block,
                // independently of Current.
                setpointIndex = 0;
                for (address = (ushort)start; address <= end; address += 2)
                {
                    ushort loset = SessionData.GetRegisterValue(address);
                    ushort hiset = SessionData.GetRegisterValue((ushort)(address + 1));

                    SetPointPair setpointPair = new SetPointPair(setpointIndex, loset, hiset);
                    SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.AltCurrent.Add(setpointPair);
                    setpointIndex++;
                }

                if (SessionData.FirmwareVersion >= new VersionNumber(2, 2, 3))
                {
                    start = 2640;
                    end = 2679;

                    for (address = (ushort)start; address <= end; address += 2)
                    {
                        ushort loset = SessionData.GetRegisterValue(address);
                        ushort hiset = SessionData.GetRegisterValue((ushort)(address + 1));

                        SetPointPair setpointPair = new SetPointPair(setpointIndex, loset, hiset);
                        SessionData.DeraggerSetting.ApplicationsSettings.DynamicSetPoints.AltCurrent.Add(setpointPair);
                        setpointIndex++;
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// ToList gives each default a new list object. Later Clear and Add calls on the live lists
        /// during a reload therefore leave the defaults' membership unchanged.
        /// </summary>
        public void CopyValuesToDefaults()
        {
            try
            {
                // Copies the raw input selector, so the default holds the same register value that
                // was read from register 320.
                DynamicSetPointDefault = DynamicSetPointEnable;
                DynamicSetPointUserEnableDefault = DynamicSetPointUserEnable;
                VoltageDefault = this.Voltage.ToList();
                FrequencyDefault = this.Frequency.ToList();
                CurrentDefault = this.Current.ToList();
                AnalogTriggerDefault = AnalogTrigger.ToList();

            }
            catch (Exception ex)
            {
            }
        }
    }
}
