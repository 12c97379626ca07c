/*
 * Packs trigger (0x0100 when exactly 1), raw-or-scaled (0x0200 when nonzero) and the added action
 * value into one ushort.
 */
namespace DeraggerSoftware.Classes
{
    public class AnalogueMonitor
    {
        public static ushort GetActionAndTrigger(ushort trigger, ushort action, ushort rawOrScaled)
        {
            ushort retValue = 0;

            if (trigger == 1) retValue = 0x0100;
            if (rawOrScaled >= 1) retValue += 0x0200;
            retValue += action;
            return retValue;
        }
    }
}
