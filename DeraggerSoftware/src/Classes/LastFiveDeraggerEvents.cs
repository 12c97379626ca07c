/*
 * Holds five event slots, Event05 down to Event01; they start null and nothing here fills or
 * orders them.
 */
using System.Windows.Forms;
using System.Xml.Serialization;


namespace DeraggerSoftware.Classes
{
    public class LastFiveDeraggerEvents 
    {
        public LastFiveDeraggerEvents()
        {

        }

        public DeraggerEvent Event05 { get; set; }
        public DeraggerEvent Event04 { get; set; }
        public DeraggerEvent Event03 { get; set; }
        public DeraggerEvent Event02 { get; set; }
        public DeraggerEvent Event01 { get; set; }
    }
}
