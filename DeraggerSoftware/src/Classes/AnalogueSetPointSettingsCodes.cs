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

        // The monitor actions whose lines the control philosophy report words as cleans inhibited and restored.
        public enum AnalogueSetPointFunction
        {
            FunctionMinSpeed = Analogues.ACTION_SET_CLEAN_INHIBIT,
            FunctionMaxSpeed = Analogues.ACTION_CLEAR_CLEAN_INHIBIT,
        }
    }
}
