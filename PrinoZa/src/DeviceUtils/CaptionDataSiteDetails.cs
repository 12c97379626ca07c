namespace PrinoZa.DeviceUtils
{
    /// <summary>
    /// A site reached through a modem, known by the modem's IMEI number.
    /// </summary>
    public class CaptionDataSiteDetails
    {
        public string SiteName { get; set; }
        public string ModemIMEINumber { get; set; }
    }
}
