/*
 * Pairs the two clean alarm mode codes with display text; each item shows its text through
 * ToString and counts as equal to a boxed int holding its code.
 */
using DeraggerSoftware.Classes;
using log4net;
using System;
using System.Windows.Forms;

namespace DeraggerSoftware
{
    public partial class AntiRagging : UserControl
    {

        /// <summary>
        /// Mode codes 0 and 1 go into Function, and the matching strings are the text shown for
        /// each.
        /// </summary>
        static int ALARM_MODE_SUPPRESS = 0;
        static string ALARM_MODE_SUPPRESS_STR = "Suppress Cleans";

        static int ALARM_MODE_CONTINUE = 1;
        static string ALARM_MODE_CONTINUE_STR = "Continue Cleans";       


        class CleanAlarmModeComboItem
        {
            public CleanAlarmModeComboItem(int _function, string _text)
            {
                Function = _function;
                Text = _text;
            }
            public string Text { get; set; }

            public int Function { get; set; }

            public override string ToString()
            {
                return Text;
            }

            /// <summary>
            /// Only a boxed int can match: new CleanAlarmModeComboItem(1, "Continue
            /// Cleans").Equals(1) is true, while another item or a string fails the cast and falls
            /// through to false.
            /// </summary>
            public override bool Equals(object obj)
            {
                try
                {
                    if (obj == null)
                    {
                        return false;
                    }
                    int FunctionToCheck = (int)obj;
                    if (FunctionToCheck == Function)
                    {
                        return true;
                    }
                    return false;
                }
                catch (Exception)
                {
                    //Equals does not throw exceptions
                    //Any exception should be treated as if item is not found.
                }
                return false;
            }

            /// <summary>
            /// Hashes exactly as the int code does, so an item and the int it equals give the same
            /// hash code.
            /// </summary>
            public override int GetHashCode()
            {
                return Function.GetHashCode();
            }
        }
    }    
}
