/*
 * Holds a settings save time as text, starting empty, for XML serialization.
 */
using System.Xml.Serialization;

namespace DeraggerSoftware.Classes
{
    public class SettingsSavedDate
    {
        public string TimeStamp { get; set; }

        public SettingsSavedDate()
        {
            TimeStamp = string.Empty;
        }
    }
}
