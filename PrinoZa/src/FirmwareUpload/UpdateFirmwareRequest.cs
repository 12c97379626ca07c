using System.ComponentModel;
using System.IO.Ports;
using System.Windows.Forms;

namespace PrinoZa.FirmwareUpload
{
    /// <summary>
    /// What a firmware upload needs: the file, the port it goes through, and the flags the upload
    /// and its caller share.
    /// </summary>
    public class UpdateFirmwareRequest
    {
        /// <summary>
        /// Starts with no cancel, no update started, an empty port name and no valid firmware.
        /// IsKeyPadFirmware and DownLoadProgressBar are left at false and null.
        /// </summary>
        public UpdateFirmwareRequest(FirmwareFileVersionInfo _firmwareFileVersion)
        {
            FirmwareFileVersion = _firmwareFileVersion;
            CancelUpload = false;
            UpdateStarted = false;
            PortSelected = string.Empty;
            ValidFirmwareFound = false;
        }

        public ProgressBar DownLoadProgressBar { get; set; }

        public FirmwareFileVersionInfo FirmwareFileVersion { get; set; }

        /// <summary>
        /// This is a plain bool with no synchronisation, so a cancel set on one thread becomes
        /// visible on another only through the reader's own polling.
        /// </summary>
        public bool CancelUpload { get; set; }

        public bool UpdateStarted { get; set; }

        public string PortSelected { get; set; }

        public bool ValidFirmwareFound { get; set; }
        public bool IsKeyPadFirmware { get; set; }

        /// <summary>
        /// The open port the upload talks through.
        /// </summary>
        public SerialPort Port { get; set; }

        /// <summary>
        /// The worker the upload runs on; the upload reports its percentage through it.
        /// </summary>
        public BackgroundWorker Worker { get; set; }
    }
}
