namespace PrinoZa.FirmwareUpload
{
    /// <summary>
    /// The outcome of a firmware upload. Callers test Success first; Result says why an upload
    /// did not succeed.
    /// </summary>
    public class UploadCompletionInfo
    {
        public enum UploadResult
        {
            FAILED,
            SUCCESS,
            CANCELLED,
            TIMEOUT,
            CONNECT_FAILED,
            INVALID_RCV_MESSAGE,
            NO_VALID_FIRMWARE_FILE_FOUND,
            CORRUPT_FIRMWARE_FILE,
            Firmware_version_unknown,
            Firmware_version_unknown_A,
            Uploadbut__Completion_Response_not_recieved
        }

        public UploadCompletionInfo()
        {
            Reset();
        }

        public string CompletionMessage { get; set; }
        public bool Success { get; set; }
        public UploadResult Result { get; set; }

        public void Reset()
        {
            CompletionMessage = string.Empty;
            Success = false;
            Result = UploadResult.FAILED;
        }
    }
}
