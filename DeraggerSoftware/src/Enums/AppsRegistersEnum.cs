namespace DeraggerSoftware.Enums
{
    /// <summary>
    /// Application settings registers of wet well clean and periodic flush.
    /// </summary>
    public enum AppsRegistersEnum
    {
        WetWellCleanPeriodicHrs = 125,
        WetWellCleanRunOnTime = 126,
        WetWellCleanUserEnable = 261,
        PeriodicFlushUserEnable = 746,
        PeriodicFlushRunOnTime = 747,
    }
}
