/*
 * Queues the timed event configuration for writing: one entry for the user enable flag at register
 * 222, then an EventID and EventTime pair for each of sixteen slots, all appended to the inherited
 * WriteInfo list. Slots are filled by position from the session's TimedEvents list, and a slot is
 * written as zero when no event sits at that position. If the list is null, only the enable entry
 * is queued.
 */
using PrinoZa.Versioning;
using System.Collections.Generic;

namespace DeraggerSoftware.Classes {
    public class WriteTimedEventSettings : GeneralPurposeWrite {
        public WriteTimedEventSettings()
        {
            List<RegisterWriteInfo> timedEventSettingsLst = new()
            {
                new()
                {
                    ResetRequired = false,
                    Register = 222,
                    ErrorMsg = "WriteTimedEventSettings:Failed to write User Enable",
                    Value = SessionData.DeraggerSetting.ApplicationsSettings.TimedEventSettings.TimedEventsUserEnable
                }
            };

            ushort startRegister = 0;
            ushort endRegister = 0;
            string errorMsg = string.Empty;
            List<TimedEventDefinition> timedEvents = null;

            timedEvents = SessionData.DeraggerSetting.ApplicationsSettings.TimedEventSettings.TimedEvents;
            startRegister = 860;
            endRegister = 890;
            errorMsg = "WriteTimedEventSettings:Failed to write Timed Event register ";

            if (timedEvents != null)
            {
                int i = 0;
                // x steps through 860, 862 and on to 890, which gives sixteen slots. Slot i uses
                // register x for its EventID and x + 1 for its EventTime, so the block covers
                // registers 860 to 891. Any events past the sixteenth are ignored.
                for (int x = startRegister; x <= endRegister; x += 2)
                {
                    ushort register = (ushort)x;

                    // Only the slot entries carry VersionRequired 2.1.1; the enable entry sets no
                    // version.
                    RegisterWriteInfo regWrInfo = new()
                    {
                        Register = register,
                        ErrorMsg = $"{errorMsg}{register}",
                        VersionRequired = new VersionNumber(2, 1, 1)
                    };
                    // An index past the end of the list, or a null entry, throws here; the
                    // exception is caught and the value is left as 0.
                    try
                    {
                        var evnt = timedEvents[i];
                        regWrInfo.Value = evnt.EventID;
                    }
                    catch (System.Exception)
                    {
                        regWrInfo.Value = 0;
                    }
                    timedEventSettingsLst.Add(regWrInfo);

                    // The pre-increment runs before ErrorMsg is built, so both use x + 1. For
                    // example, x = 860 gives register 861 for the EventTime of event 0.
                    regWrInfo = new()
                    {
                        Register = ++register,
                        ErrorMsg = $"{errorMsg}{register}",
                        VersionRequired = new VersionNumber(2, 1, 1)
                    };
                    try
                    {
                        var evnt = timedEvents[i];
                        regWrInfo.Value = evnt.EventTime;
                    }
                    catch (System.Exception)
                    {
                        regWrInfo.Value = 0;
                    }
                    timedEventSettingsLst.Add(regWrInfo);
                    i++;
                }
            }

            WriteInfo.AddRange(timedEventSettingsLst);
        }
    }
}
