/*
 * Builds fixed lookup lists for scheduling timed events: hours, minutes, weekdays and event types,
 * each pairing a display string with an integer. The hour, minute and day values are all in
 * minutes, so one chosen entry from each list can be added into a minute-of-week count; for
 * example, Tuesday 07:30 gives 1440 + 420 + 30 = 1890. Event types pair a label with a numeric
 * code that is not always its list position. TimedEventCollection builds one of each list at once.
 */
using System.Collections.Generic;


namespace DeraggerSoftware
{
    /// <summary>
    /// AsMinuteIncrement is the minute at which this hour starts, counted from midnight.
    /// </summary>
    public class HourOfDay
    {
        public HourOfDay(string _hourStr, int _minIncrement)
        {
            AsString = _hourStr;
            AsMinuteIncrement = _minIncrement;
        }
        public string AsString { get; set; }
        public int AsMinuteIncrement { get; set; }
    }

    public class HourCollection
    {
        public HourCollection()
        {
            Hours = new List<HourOfDay>();
            // The inclusive bound gives 24 entries. "{0:00}" pads to two digits, so i = 7 becomes
            // "07" with 7 * 60 = 420 minutes.
            for (int i = 0; i <= 23; ++i)
            {
                int minuteIndex = i * 60;
                HourOfDay hour = new HourOfDay(string.Format("{0:00}", i), minuteIndex);
                Hours.Add(hour);
            }
        }

        public List<HourOfDay> Hours { get; set; }
    }

    /// <summary>
    /// AsMinuteIncrement is the minute within the hour, in the same unit as the hour and day
    /// offsets so they can be summed.
    /// </summary>
    public class MinOfDay
    {
        public MinOfDay(string _minStr, int _minIncrement)
        {
            AsString = _minStr;
            AsMinuteIncrement = _minIncrement;
        }
        public string AsString { get; set; }
        public int AsMinuteIncrement { get; set; }
    }
    public class MinuteOfDayCollection
    {
        public MinuteOfDayCollection()
        {
            Minutes = new List<MinOfDay>();
            // The loop yields 60 entries, 0 through 59; minute 5 is shown as "05" with the value
            // 5.
            for (int i = 0; i <= 59; ++i)
            { 
                MinOfDay day = new MinOfDay(string.Format("{0:00}",i), i);
                Minutes.Add(day);
            }
        }

        public List<MinOfDay> Minutes { get; set; }
    }

    public class WeekDay
    {
        public WeekDay(string _dayStr, int _minIncrement)
        {
            AsString = _dayStr;
            AsMinuteIncrement = _minIncrement;
        }
        public string AsString { get; set; }
        public int AsMinuteIncrement { get; set; }
    }

    public class DayCollection
    {
        public DayCollection()
        {
            // Each day's offset is its position times 1440 minutes per day, so the week starts on
            // Monday at 0 and Sunday starts at 6 * 1440 = 8640.
            Days = new List<WeekDay>
            {
                new WeekDay(TimedEvents.WeekDay_MONDAY, 0 * 1440),
                new WeekDay(TimedEvents.WeekDay_TUESDAY, 1 * 1440),
                new WeekDay(TimedEvents.WeekDay_WEDNESDAY, 2 * 1440),
                new WeekDay(TimedEvents.WeekDay_THURSDAY, 3 * 1440),
                new WeekDay(TimedEvents.WeekDay_FRIDAY, 4 * 1440),
                new WeekDay(TimedEvents.WeekDay_SATURDAY, 5 * 1440),
                new WeekDay(TimedEvents.WeekDay_SUNDAY, 6 * 1440)
            };
        }
        public List<WeekDay> Days { get; set; }
    }

    public class EventType
    {
        public EventType(string _eventStr, int _eventID)
        {
            EventStr = _eventStr;
            EventID = _eventID;
        }
        public string EventStr { get; set; }
        public int EventID { get; set; }
    }
    public class TypeCollection
    {
        public TypeCollection()
        {
            // The codes are not contiguous: 6, 7, 13, 14 and 21 to 26 do not appear. As a result,
            // Reset sits at list index 6 but has EventID 8, so a code must be matched against
            // EventID rather than used as an index.
            Events = new List<EventType>
            {
                new EventType(TimedEvents.EVENT_DISABLED, 0),
                new EventType(TimedEvents.EVENT_START, 1),
                new EventType(TimedEvents.EVENT_STOP, 2),
                new EventType(TimedEvents.EVENT_CLEAN, 3),
                new EventType(TimedEvents.EVENT_TRIP, 4),
                new EventType(TimedEvents.EVENT_ALARM, 5),
                new EventType(TimedEvents.EVENT_RESET, 8),
                new EventType(TimedEvents.EVENT_SET_ANTI_RAGGING_SELECTIVE_SP, 9),
                new EventType(TimedEvents.EVENT_CLEAR_ANTI_RAGGING_SELECTIVE_SP, 10),
                new EventType(TimedEvents.EVENT_SET_ANTI_RAGGING_INHIBIT,11),
                new EventType(TimedEvents.EVENT_CLEAR_ANTI_RAGGING_INHIBIT,12),
                new EventType(TimedEvents.EVENT_SET_CLEAN_INHIBIT,15),
                new EventType(TimedEvents.EVENT_CLEAR_CLEAN_INHIBIT,16),
                new EventType(TimedEvents.EVENT_SET_VOLUME_CONTROL_START,17),
                new EventType(TimedEvents.EVENT_CLEAR_VOLUME_CONTROL_START,18),
                new EventType(TimedEvents.EVENT_SET_PUMP_ON,19),
                new EventType(TimedEvents.EVENT_CLEAR_PUMP_ON,20),
                new EventType(TimedEvents.EVENT_SET_PUMP_INHIBIT,27),
                new EventType(TimedEvents.EVENT_CLEAR_PUMP_INHIBIT,28),
            };
        }
        public List<EventType> Events { get; set; }
    }

    public class TimedEventCollection
    {
        /// <summary>
        /// Each instance builds fresh lists, so changing one collection's entries does not affect
        /// another instance.
        /// </summary>
        public TimedEventCollection()
        {
            HourCollection = new HourCollection();
            MinuteOfDayCollection = new MinuteOfDayCollection();
            DayCollection = new DayCollection();
            TypeCollection = new TypeCollection();
        }
        /// <summary>
        /// All four properties have public setters, so a caller can replace any list after
        /// construction.
        /// </summary>
        public HourCollection HourCollection { get; set; }
        public MinuteOfDayCollection MinuteOfDayCollection { get; set; }
        public DayCollection DayCollection { get; set; }
        public TypeCollection TypeCollection { get; set; }
    }
}
