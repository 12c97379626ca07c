/*
 * Keeps a timestamp-sorted list of events. AddEvents merges new events under a lock, skipping any
 * already present by List.Contains equality, then replaces EventList with a newly sorted list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using log4net;

namespace DeraggerSoftware.Classes
{
    public class DeraggerEvents
    {
        [XmlIgnore] private object EventLock = new object();

        public DeraggerEvents()
        {
            EventList = new List<DeraggerEvent>();
        }

        public List<DeraggerEvent> EventList { get; set; }

        public void AddEvents(List<DeraggerEvent> newEvents)
        {
            try
            {
                List<DeraggerEvent> sortedList;
                lock (EventLock)
                {
                    foreach (var newEvent in newEvents)
                        if (!EventList.Contains(newEvent))
                            EventList.Add(newEvent);
                    // OrderBy is stable, so equal timestamps keep insertion order. EventList then
                    // points to a new list, so references to the old list see no later additions.
                    sortedList = EventList.OrderBy(o => o.TimeStamp).ToList();
                    EventList = sortedList.ToList();
                }
            }
            catch (Exception ex)
            {
            }
        }
    }
}
