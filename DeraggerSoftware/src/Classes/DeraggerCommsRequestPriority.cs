namespace DeraggerSoftware.Classes
{
    /// <summary>
    /// Named values for the priority argument of SessionData.AddCommsRequest: 1 or less goes to
    /// the priority 1 queue, anything higher to the priority 2 queue. The values follow the plain
    /// numbers the other callers pass for the same requests: 1 for firmware updates and one-off
    /// screen reads, 2 for the reads a screen timer repeats.
    /// </summary>
    public static class DeraggerCommsRequestPriority
    {
        public const int Highest = 1;
        public const int High = 1;
        public const int Polling = 2;
    }

    /// <summary>
    /// Result tags passed as the AddCommsRequest priority. ReadAllData and ReadFlowAppParameters
    /// are queued with 1 elsewhere.
    /// </summary>
    public enum CommResultActions
    {
        UPDATE_FLOW_APPLICATIONS = 1
    }
}
