/*
 * Pairs a name with a timestamp; both start at their defaults, an unset DateTime and null.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;


namespace DeraggerSoftware.Classes
{
    public class LoggedDataItem
    {
        public LoggedDataItem()
        {
        }

        public DateTime TimeStamp { get; set; }
        public string Name { get; set; }
    }
}
