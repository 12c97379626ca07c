namespace DeraggerSoftware.Classes
{
    /// <summary>
    /// Trigger and function codes of an analogue input monitor (AnalogueMonitor.GetActionAndTrigger).
    /// </summary>
    public class AnalogueSetPointSettings
    {
        public enum AnalogueMonitorTrigger
        {
            FallingEdge = 0,
            RisingEdge = 1,
        }

        // Not shown by the code: numbers outside the monitor actions 0-8 the screens list.
        public enum AnalogueSetPointFunction
        {
            FunctionMinSpeed = 9,
            FunctionMaxSpeed = 10,
        }
    }
}
