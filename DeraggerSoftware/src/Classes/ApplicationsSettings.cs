/*
 * Groups ten application settings objects into one holder so callers can act on them together.
 * Each field is created along with the holder, so none starts null, and each method passes one
 * call on to all ten in turn.
 */
namespace DeraggerSoftware.Classes
{
    public class ApplicationsSettings
    {
        /// <summary>
        /// These fields are public and can be reassigned. Replacing one changes which object the
        /// methods below reach, and a null value makes them throw.
        /// </summary>
        public AntiRagging AntiRagging = new AntiRagging();
        public WetWellCleanCycle WetWellCleanCycle = new WetWellCleanCycle();
        public DryWellProtection DryWellProtection = new DryWellProtection();
        public VolumeControl VolumeControl = new VolumeControl();
        public OdourControl OdourControl = new OdourControl();
        public SelectiveSetPoints SelectiveSetPoints = new SelectiveSetPoints();
        public DynamicSetPoints DynamicSetPoints = new DynamicSetPoints();
        public PumpAnalysis PumpAnalysis = new PumpAnalysis();
        public PeriodicFlushSettings PeriodicFlushSettings = new PeriodicFlushSettings();
        public TimedEventSettings TimedEventSettings = new TimedEventSettings();

        /// <summary>
        /// Loads the groups one after another; if one throws, the groups after it stay unloaded.
        /// </summary>
        public void LoadSessionDataFromDeragger()
        {
            this.AntiRagging.LoadSessionDataFromDeragger();
            this.WetWellCleanCycle.LoadSessionDataFromDeragger();
            this.DryWellProtection.LoadSessionDataFromDeragger();
            this.VolumeControl.LoadSessionDataFromDeragger();
            this.OdourControl.LoadSessionDataFromDeragger();
            this.SelectiveSetPoints.LoadSessionDataFromDeragger();
            this.DynamicSetPoints.LoadSessionDataFromDeragger();
            this.PeriodicFlushSettings.LoadSessionDataFromDeragger();
            this.PumpAnalysis.LoadSessionDataFromDeragger();
            this.TimedEventSettings.LoadSessionDataFromDeragger();
        }

        /// <summary>
        /// Runs each group's copy step; PumpAnalysis comes before PeriodicFlushSettings here, the
        /// reverse of the load order.
        /// </summary>
        public void CopyValuesToDefaults()
        {
            this.AntiRagging.CopyValuesToDefaults();
            this.WetWellCleanCycle.CopyValuesToDefaults();
            this.DryWellProtection.CopyValuesToDefaults();
            this.VolumeControl.CopyValuesToDefaults();
            this.OdourControl.CopyValuesToDefaults();
            this.SelectiveSetPoints.CopyValuesToDefaults();
            this.DynamicSetPoints.CopyValuesToDefaults();
            this.PumpAnalysis.CopyValuesToDefaults();
            this.PeriodicFlushSettings.CopyValuesToDefaults();
            this.TimedEventSettings.CopyValuesToDefaults();
        }
    }
}
