namespace DeraggerSoftware.Classes
{
    /// <summary>
    /// Log register addresses: each index register has its entry one address above it.
    /// </summary>
    public static class Constants
    {
        public const int EVENT_LOG_READ_INDEX_REGISTER_ADDRESS = 48;
        public const int EVENT_LOG_READ_EVENT_REGISTER_ADDRESS = 49;
        public const int EVENT_LOG_INDEX_MAX = 170;
        public const int DAILY_RT_INDEX = 429;
        public const int DAILY_RT = 430;
        public const int DAILY_CUR_INDEX = 431;
        public const int DAILY_CUR = 432;
        public const int DAILY_PWR_INDEX = 433;
        public const int DAILY_PWR = 434;
    }
}
