namespace PrinoZa.SMTPEmail
{
    /// <summary>
    /// A file to attach to a mail, with the MD5 hash made of it when it was attached.
    /// </summary>
    public class FileAndMD5Hash
    {
        public FileAndMD5Hash(string fileName, byte[] md5Hash)
        {
            FileName = fileName;
            MD5Hash = md5Hash;
        }

        public string FileName { get; set; }
        public byte[] MD5Hash { get; set; }
    }
}
