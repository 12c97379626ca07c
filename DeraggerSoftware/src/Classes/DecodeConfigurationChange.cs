/*
 * Turns a 16-bit configuration change code into a readable message. GetTextFromCode treats the top
 * five bits as an ID. ID 31 marks an on/off change: bits 10-1 index BinaryChangeIDAndText and bit
 * 0 picks the Enabled or Disabled suffix. Any other ID looks up a ChangeLogInfo in ChangeIDAndInfo
 * and passes it the low eleven bits to format. A lookup for an ID that neither table holds throws,
 * is caught, and leaves the fallback text as the result.
 */
using System;
using System.Collections.Generic;

namespace DeraggerSoftware.Classes
{
    public static class DecodeConfigurationChange
    {
        //******************************************************
        //Changes Log ID Binary
        //******************************************************
        //  Bit:    15   14   13   12    11   10    9    8    7    6    5    4    3    2    1    0
        //        |-------------------|-----------------------------------------------------------|
        //           Change Log ID                          Change Log Value
        //

        const int BINARY_ID = 31;

        /// <summary>
        /// These suffixes are appended directly to the binary table text, which already ends in a
        /// space, so the two read as one phrase.
        /// </summary>
        const string ON_TEXT = "to Enabled";
        const string OFF_TEXT = "to Disabled";

        //**********************************************
        //  Decode this massive Reg 4174 configuration change code by changing it into a string message
        //**********************************************

        public static string GetTextFromCode(ushort code)
        {
            // The fallback is returned whenever decoding throws. For example, 0xE000 gives ID 28,
            // which ChangeIDAndInfo lacks, so the lookup throws and this text with the decimal
            // code 57344 is returned.
            string msg = "Unknown change code format : (" + Convert.ToString(code) + ")";

            try
            {
                string configChangeText = string.Empty;

                // Bits 15-11 give an ID from 0 to 31. For 0xF803, 0xF800 >> 11 = 31, so that code
                // takes the binary branch.
                byte regID = (byte)((code & 0xF800) >> 11);

                if (regID == BINARY_ID)
                {
                    // Bits 10-1 give an index from 0 to 1023, but only 0-25 have text. For 0xF803,
                    // 0x002 >> 1 = 1, which selects "User Anti-ragging app changed "; bit 0 is 1,
                    // so the message ends "to Enabled".
                    ushort bitID = (ushort)((code & 0x7FE) >> 1);

                    //BINARY change
                    configChangeText = BinaryChangeIDAndText[bitID];


                    //Bit value at position [0] - is either 0 == Disabled , 1 == Enabled
                    if ((ushort)(code & 1) != 1)
                    {
                        configChangeText += OFF_TEXT;
                    }
                    else
                    {
                        configChangeText += ON_TEXT;
                    }

                    msg = configChangeText;
                }
                else
                {
                    //setpoint change
                    ChangeLogInfo changeLogInfo = ChangeIDAndInfo[regID];

                    // The low eleven bits give a value from 0 to 2047. For 0x4805 the ID is 9 and
                    // the value is 5, which produces "CT number of turns changed 5".
                    ushort changeVal = (ushort)(code & 0x7FF);

                    // GetChangeString is virtual, so a subclass entry placed in the table would
                    // supply its own text.
                    msg = changeLogInfo.GetChangeString(changeVal);
                    
                }


            }
            catch (Exception)
            {
                //don't expect to get these.
            }

            return msg;

        }

        /// <summary>
        /// Holds the setpoint change texts keyed by the five-bit ID; each entry also stores a units
        /// string and a multiplier.
        /// </summary>
        static Dictionary<int, ChangeLogInfo> ChangeIDAndInfo = new Dictionary<int, ChangeLogInfo>()
        {
            { 0,  new ChangeLogInfo("Anti-ragging setpoint low changed  ",  "", 0.5) },
            { 1,  new ChangeLogInfo("Anti-ragging setpoint high changed  ",  "", 0.5) },
            { 2,  new ChangeLogInfo("Anti-ragging debounce time changed ",  "", 1) },
            { 3, new ChangeLogInfo("Anti-ragging stop time changed ", "", 1) },
            { 4, new ChangeLogInfo("Anti-ragging forward time changed ", "", 1) },
            { 5, new ChangeLogInfo("Anti-ragging reverse time changed ", "", 1) },
            { 6, new ChangeLogInfo("Anti-ragging direction changes changed ", "", 1) },
            { 7, new ChangeLogInfo("Anti-ragging dynamic setpoints changed ", "", 0.5) },
            { 8, new ChangeLogInfo("Motor rated current changed  ", "", 0.5) },
            { 9, new ChangeLogInfo("CT number of turns changed ", " Turns", 50) },
            { 10, new ChangeLogInfo("CT primary changed ", " ", 50) },
            { 11, new ChangeLogInfo("CT secondary changed ", " ", 50) },
            { 12, new ChangeLogInfo("Digital input 1 association changed ", "", 1) },
            { 13, new ChangeLogInfo("Digital input 2 association changed ", "", 1) },
            { 14, new ChangeLogInfo("Digital input 3 association changed ", "", 1) },
            { 15, new ChangeLogInfo("Digital output 1 association changed ", "", 1) },
            { 16, new ChangeLogInfo("Digital output 2 association changed ", "", 1) },
            { 17, new ChangeLogInfo("Digital output 3 association changed ", "", 1) },
            { 18, new ChangeLogInfo("Digital output 4 association changed ", "", 1) },
            { 19, new ChangeLogInfo("Digital output 5 association changed ", "", 1) },
            { 20, new ChangeLogInfo("Clean on start stop time changed ", "", 0.5) },
            { 21, new ChangeLogInfo("Clean on start forward time changed ", "s", 0.5) },
            { 22, new ChangeLogInfo("Clean on start reverse time changed ", "s", 0.5) },
            { 23, new ChangeLogInfo("Clean on start direction changes changed ", "", 0.5) },
            { 24, new ChangeLogInfo("Dynamic setpoints change 2 changed ", "", 0.5) },
            { 25, new ChangeLogInfo("Dynamic setpoints change 3 changed ", "", 0.5) },
            { 26, new ChangeLogInfo("Antiragging no of direction changes changed ", "", 0.5) },
        };

        /// <summary>
        /// Holds the texts for binary (ID 31) changes keyed by the ten-bit index. Each text ends in
        /// a space so the Enabled/Disabled suffix follows on.
        /// </summary>
        static Dictionary<int, string> BinaryChangeIDAndText = new Dictionary<int, string>()
        {
            { 0,  "Anti-ragging app changed "},
            { 1,  "User Anti-ragging app changed "},
            { 2,  "Anti-ragging inhibited changed "},
            { 3,  "Wet well clean app changed "},
            { 4,  "User wet well clean app changed "},
            { 5,  "Odour control app changed "},
            { 6,  "User odour control app changed "},
            { 7,  "Volume control app changed "},
            { 8,  "User volume control app changed "},
            { 9,  "Dry well app changed "},
            { 10, "User dry well app changed "},
            { 11, "Analog input app changed "},
            { 12, "User analog input app changed "},
            { 13, "Selective setpoints app changed "},
            { 14, "User selective setpoints app changed "},
            { 15, "Dynamic setpoints app changed "},
            { 16, "User dynamic setpoints app changed "},
            { 17, "Pump analysis app changed "},
            { 18, "User pump analysis app changed "},
            { 19, "Derived flow app changed "},
            { 20, "User derived flow app changed "},
            { 21, "Measured flow app changed "},
            { 22, "User measured flow app changed "},
            { 23, "Clean on start changed "},
            { 24, "Timed clean changed "},
            { 25, "Clean inhibit changed "},
        };

        /// <summary>
        /// Holds the text for one setpoint change ID; GetChangeString appends the value passed in
        /// to that text.
        /// </summary>
        public class ChangeLogInfo
        {

            public ChangeLogInfo(string _changeText, string _unitsText, double _multiplier)
            {
                this.ChangeText = _changeText;
                this.UnitsText = _unitsText;
                this.Multiplier = _multiplier;
            }

            string ChangeText { get; set; }
            string UnitsText { get; set; }
            double Multiplier { get; set; }

            public virtual string GetChangeString(ushort value)
            {
                string msg = string.Empty;

                try
                {
                    msg = this.ChangeText;

                    // The value is written as a plain decimal integer.
                    string val = string.Format("{0}", value);


                    msg += val;
                }
                catch (Exception)
                {

                }

                return msg;

            }

        }

        public class SPChangeInfo : ChangeLogInfo
        {
            public SPChangeInfo(string _changeText, string _unitsText, double _multiplier)
                : base(_changeText, _unitsText, _multiplier)
            {
            }

            /// <summary>
            /// Returns the same fixed text whatever value is passed.
            /// </summary>
            public override string GetChangeString(ushort value)
            {
                return "SPChangeInfo:Base";
            }
        }


    }
}
