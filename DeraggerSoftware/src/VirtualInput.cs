/*
 * Holds the settings for one named input (its debounce value, which buttons and selectors it
 * enables, and whether it alarms or trips), plus fixed lists of name and ID choices.
 * AlarmOrTripCollection lists "Alarm" with ID 0 and "Trip" with ID 1, matching the codes kept in
 * TripOrAlarm.
 */
using System;
using System.Collections.Generic;

namespace DeraggerSoftware
{
    public class VirtualInput
    {
        /// <summary>
        /// The constructor does not set TripOrAlarm, so a new input starts at 0, which is Alarm,
        /// until it is assigned.
        /// </summary>
        public VirtualInput(string _name, int _debounce, bool _enableTestButton, bool _enableOnOffButton, bool _bEnableAlarmOrTripCombo)
        {
            InputName = _name;
            Debounce = _debounce;
            EnableTestButton = _enableTestButton;
            EnableOnOffButton = _enableOnOffButton;
            EnableAlarmOrTripCombo = _bEnableAlarmOrTripCombo;
        }

        public string InputName { get; set; }
        public int Debounce { get; set; }
        public bool EnableTestButton { get; set; }
        public bool EnableOnOffButton { get; set; }
        public bool EnableAlarmOrTripCombo { get; set; }
        public int TripOrAlarm { get; set; }                            // 0 = Alarm and 1 = Trip
    }



    public class ActionDefinition
    {
        public ActionDefinition(string _name, int _id)
        {
            this.Name = _name;
            this.ID = _id;
        }

        public string Name { get; set; }
        public int ID { get; set;}
    }
    public class AlarmOrTripCollection
    {
        public AlarmOrTripCollection()
        {
            this.Action = new List<ActionDefinition>() {
                new ActionDefinition("Alarm", 0),
                new ActionDefinition("Trip", 1)
            };
        }

        public List<ActionDefinition> Action { get; set; }
    }


    public class NotApplicableCollection
    {
        public NotApplicableCollection()
        {
            // "n/a" shares ID 0 with "Alarm", so an ID alone does not show which list a choice
            // came from.
            this.Action = new List<ActionDefinition>() {
                new ActionDefinition("n/a", 0)
            };
        }

        public List<ActionDefinition> Action { get; set; }
    }
}
