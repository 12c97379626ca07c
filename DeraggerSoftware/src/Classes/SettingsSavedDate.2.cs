/*
 * Keeps the save time as text, starting empty rather than null.
 */
using System.Windows.Forms;

namespace DeraggerSoftware.Classes
{
    public class SettingsSavedDate 
    {
        public SettingsSavedDate()
        {
            this.TimeStamp = string.Empty;
        }

        public string TimeStamp { get; set; }
    }
}
