/*
 * Models the timed event slots and their app enable word. Loading reads the enable register, then
 * rebuilds the event list from consecutive register pairs on the shared session settings.
 * CopyValuesToDefaults keeps a separate list of the loaded entries as defaults.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace DeraggerSoftware.Classes
{
    /// <summary>
    /// A single timed event slot: its position in the list, an event code and a time value, taken
    /// from one register pair.
    /// </summary>
    public class TimedEventDefinition
    {
        public TimedEventDefinition() { }
        public TimedEventDefinition(int _index, int _eventId, int _eventTime)
        {
            Index = _index;
            EventID = _eventId;
            EventTime = _eventTime;
        }

        public int Index { get; set; }
        public int EventID { get; set; }
        public int EventTime { get; set; }
    }
    public class TimedEventSettings
    {
        //Public
        [XmlIgnore] public ushort TimedEventsUserEnableDefault;

        //START Constructor
        public TimedEventSettings()
        {
            // Both lists are created up front, so the load and copy methods can use Clear, Add and
            // ToList on them straight away.
            TimedEvents = new List<TimedEventDefinition>();
            TimedEventsDefaults = new List<TimedEventDefinition>();
        }
        //END Constructor
        public List<TimedEventDefinition> TimedEvents { get; set; }
        public List<TimedEventDefinition> TimedEventsDefaults { get; set; }
        public ushort TimedEventsUserEnable { get; set; }
        //-----------------------------
        //START Public Functions
        //-----------------------------
        public void LoadSessionDataFromDeragger()
        {
            try
            {
                // The raw value of register 222 is stored as the enable word; unlike the other
                // apps, it is not reduced to a bool.
                ushort reg = 222;
                ushort UserEnable = SessionData.GetRegisterValue(reg);
                {
                    SessionData.DeraggerSetting.ApplicationsSettings.TimedEventSettings.TimedEventsUserEnable = UserEnable;
                }
                // Reading starts at register 860 and steps by two up to 890, which gives 16 slots.
                // The event ID is at the even register and the time at the next one, so the pairs
                // run 860/861 through 890/891.
                int readRegStart = 860;
                ushort readRegEnd = 890;

                // Clearing first means each load rebuilds the list instead of appending to it.
                SessionData.DeraggerSetting.ApplicationsSettings.TimedEventSettings.TimedEvents.Clear();

                int i = 0;
                for (reg = (ushort)readRegStart; reg <= readRegEnd; reg += 2)
                {

                    TimedEventDefinition t;

                    try
                    {
                        //Get event and time and create a new cached value out of it.
                        ushort EventID = SessionData.GetRegisterValue(reg);
                        ushort EventTime = SessionData.GetRegisterValue((ushort)(reg + 1));
                        t = new TimedEventDefinition(i, EventID, EventTime);
                    }
                    catch (Exception) { t = new TimedEventDefinition(i, 0, 0); }
                    //Cached values are now loaded.
                    SessionData.DeraggerSetting.ApplicationsSettings.TimedEventSettings.TimedEvents.Add(t);

                    i++;
                }
            }
            catch (Exception) { }
        }
        public void CopyValuesToDefaults()
        {
            try
            {
                // ToList gives the defaults their own list, so a later Clear or Add on TimedEvents
                // leaves it intact. The entries themselves are the same object references.
                this.TimedEventsDefaults = this.TimedEvents.ToList();
                this.TimedEventsUserEnableDefault = this.TimedEventsUserEnable;
            }
            catch (Exception) { }
        }
        //-----------------------------
        //End Public Functions
        //-----------------------------
    }
}
