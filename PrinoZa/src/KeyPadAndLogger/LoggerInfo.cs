using PrinoZa.Versioning;

namespace PrinoZa.KeyPadAndLogger
{
    /// <summary>
    /// What a keypad or logger reports about itself.
    /// </summary>
    public class LoggerInfo
    {
        public string PartIDStr { get; set; }
        public VersionNumber FirmwareVersion { get; set; }
    }
}
