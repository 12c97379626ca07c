/*
 * Tracks how long a derager timestamp has stayed the same between checks. The object keeps the
 * last derager time it saw and the check time at which that value last changed.
 */
namespace DeraggerSoftware.UserControls.GuidedCommissioning
{
    public class DeraggerTimeStampDiff
    {
        public DeraggerTimeStampDiff (System.DateTime lastDeraggerTime, System.DateTime lastChangeTime)
        {
            LastDeraggerTime = lastDeraggerTime;
            LastChangeTime = lastChangeTime;
            TotalTimeSinceChange = 0;
        }
        public System.DateTime LastDeraggerTime { get; set; }
        public System.DateTime LastChangeTime { get; set; }
        private double TotalTimeSinceChange { get; set; }

        public double CheckIfChanged(System.DateTime dtDeragger, System.DateTime dtCheckTime)
        {
            double retValue = 0;
            try
            {
                // If the derager time is unchanged, this returns seconds elapsed since the last
                // change; otherwise it restarts the count and returns 0. For example, with a
                // change recorded at 10:00 and the same derager time checked at 10:05, it returns
                // 300.
                if (dtDeragger.Subtract(LastDeraggerTime).TotalSeconds == 0)
                {
                    retValue = dtCheckTime.Subtract(LastChangeTime).TotalSeconds;
                }
                else
                {
                    retValue = 0;
                    LastChangeTime = dtCheckTime;
                }
                LastDeraggerTime = dtDeragger;
            }
            catch(System.Exception)
            {
            }
            return retValue;
        }
    }
}
