/*
 * Pairs a numeric function code with display text for a combo box list. ToString supplies the text
 * that is shown, and Equals matches the item against a plain int code, so a selection can be set
 * by code; the hash follows Function.
 */
using System;

namespace DeraggerSoftware.Classes
{
    public class DeraggerComboItem
    {
        public DeraggerComboItem(int _function, string _text)
        {
            this.Function = _function;
            this.Text = _text;
        }

        public string Text { get; set; }
        public int Function { get; set; }

        public override string ToString()
        {
            return Text;
        }

        public override bool Equals(object obj)
        {
            try
            {
                //This occurrs when trying to set currently selected item
                if (obj == null)
                {
                    return false;
                }

                // This is an unboxing cast: any object that is not a boxed int throws, is caught,
                // and yields false.
                if ((int)obj == this.Function)
                {
                    return true;
                }

                return false;
            }
            catch (Exception)
            {

            }

            return false;
        }

        public override int GetHashCode()
        {
            return Function.GetHashCode();
        }
    }
}
