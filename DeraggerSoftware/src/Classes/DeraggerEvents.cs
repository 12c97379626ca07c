/*
 * Merges batches of events into one list kept ordered by TimeStamp, adding under a lock only items
 * the list does not already Contain, and swallowing any exception so a bad batch never reaches the
 * caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace DeraggerSoftware.Classes
{
    public class DeraggerEvents
    {
        public DeraggerEvents()
        {
            EventList = new List<DeraggerEvent>();
        }

        [XmlIgnore]
        private object EventLock = new object();

        public List<DeraggerEvent> EventList { get; set; }

        public void AddEvents(List<DeraggerEvent> newEvents)
        {
            try
            {
                // Lock covers both the add loop and the list swap, so two concurrent AddEvents
                // calls cannot interleave.
                lock (EventLock)
                {
                    foreach (var item in newEvents)
                    {
                        if (!EventList.Contains(item))
                        {
                            EventList.Add(item);
                        }
                    }

                    // OrderBy is stable, so events with equal TimeStamp keep their insertion
                    // order.
                    var sortedList = EventList.OrderBy(o => o.TimeStamp).ToList();

                    // EventList becomes a new list instance, so code holding the old reference
                    // will not see later additions.
                    EventList = sortedList.ToList();
                }
            }
            catch (Exception)
            {

            }        
        }
    }
}
