/*
 * Finds the newest firmware image for a hardware revision and device type, either in the local
 * application folder or in an FTP directory listing, and can download that image together with its
 * hash file. The constructor chooses a name prefix and a source from the device type, gathers
 * candidate names, and hands them to GetLatestFromFileNameCollection. That method keeps only valid
 * images that have a matching .md5_2 name and returns the highest version. The result is held in
 * FirmwareFileVersionInfo, which FTPDownLoadLatest reads later, so construction must come first.
 * Every lookup or transfer failure yields null or false rather than an exception.
 */
using System;
using System.Collections.Generic;
using DeraggerSoftware.FirmwareUtilities;
using PrinoZa.FirmwareUpload;
using PrinoZa.FileUtils;
using System.Net;
using System.IO;
using System.Linq;
using System.Security.Cryptography;

namespace DeraggerSoftware
{
    public class FirmwareFilesPair
    {
        /// <summary>
        /// Read once when the class is first used; the config key overrides the default server
        /// root, and file names are appended to it after a slash.
        /// </summary>
        public static String FTP_SERVER = System.Configuration.ConfigurationManager.AppSettings["FirmwareFilesFtpServer"] ?? "ftp://ftp.firmware-vendor.example";
        const String ANONYMOUS_LOGIN = "anonymous@firmware-vendor.example";

        /// <summary>
        /// Null until a lookup succeeds; stays null when no valid pair is found or when the device
        /// type is neither a local nor an FTP kind.
        /// </summary>
        public FirmwareFileVersionInfo FirmwareFileVersionInfo { get; set; }
        public int HWRevision { get; set; }
        public DeviceType DevType { get; set; }

        public FirmwareFilesPair(int hwRevision, DeviceType devType)
        {
            HWRevision = hwRevision;
            DevType = devType;
            FirmwareFileVersionInfo = null;
            
            // Keypad types use KP_; derragger types and any other type fall back to FF_. Only the
            // local lookup uses the prefix, and the FTP listing is not filtered by it here.
            String filePrefix = string.Empty;
            if(devType == DeviceType.DeraggerLocal || devType == DeviceType.DeraggerFTP)
            {
                filePrefix = "FF_";
            }
            else if(devType == DeviceType.KeypadLocal || devType == DeviceType.KeypadFTP)
            {
                filePrefix = "KP_";
            }
            else
            {
                filePrefix = "FF_";
            }
            
            // Any other device type leaves FirmwareFileVersionInfo null, so FTPDownLoadLatest then
            // returns false.
            if(devType == DeviceType.DeraggerLocal || devType == DeviceType.KeypadLocal)
            {
                FirmwareFileVersionInfo = GetLatestLocalFile(filePrefix);
            }
            else if(devType == DeviceType.DeraggerFTP || devType == DeviceType.KeypadFTP)
            {
                FirmwareFileVersionInfo = GetFTPFile();
            }
        }

        /// <summary>
        /// Pairs each valid firmware name with a hash name from the same collection and returns the
        /// highest version, or null when nothing qualifies or anything throws.
        /// </summary>
        private FirmwareFileVersionInfo GetLatestFromFileNameCollection(List<String> fileNames)
        {
            List<FirmwareFileVersionInfo> matchedfileList = new List<FirmwareFileVersionInfo>();
            try
            {
                FirmwareFileVersionInfo fi;
                String md5FileName;
                foreach (string name in fileNames)
                {
                    // Validity is decided from the name, the hardware revision and the device
                    // type; invalid names, hash names included, are skipped.
                    fi = new FirmwareFileVersionInfo(name, HWRevision, DevType);
                    if (fi.IsValid)
                    {
                        // For example, FF_a.galnozo_2 needs FF_a.md5_2 in the same list; an image
                        // without its hash is dropped.
                        md5FileName = fi.FileName.Replace(".galnozo_2", ".md5_2");
                        if (fileNames.Contains(md5FileName))
                        {
                            fi.MD5FileName = md5FileName;
                            matchedfileList.Add(fi);
                        }
                    }
                }
                if (matchedfileList.Count > 0)
                {
                    // OrderBy is stable, so among equal versions the one listed last wins; 1.3.0
                    // beats 1.2.9 because Minor is compared before Micro.
                    var SelectedFW_Files = matchedfileList.OrderBy(fw => fw.Version.Major).ThenBy(fw => fw.Version.Minor).ThenBy(fw => fw.Version.Micro).ToList();
                    if (SelectedFW_Files.Count() > 0)
                    {
                        return SelectedFW_Files[SelectedFW_Files.Count() - 1];
                    }
                }
            }
            catch (Exception error)
            {
                return null;
            }
            return null;
        }

        private FirmwareFileVersionInfo GetLatestLocalFile(String filePrefix)
        {
            FirmwareFileVersionInfo latestLocalFw = null;
            try
            {
                // GetFiles takes one pattern per call, so images and hashes are listed separately
                // and merged into one list for the pairing step.
                String wildCard_Firmware = filePrefix + "*.galnozo_2";
                String wildCard_Hash = filePrefix + "*.md5_2";
                List<String> fileNames = new List<string>();
                String localFolder = LocalAppFiles.GetLocation();
                DirectoryInfo dirInfo = new System.IO.DirectoryInfo(localFolder);
                FileInfo[] _fwFilesList = dirInfo.GetFiles(wildCard_Firmware);
                FileInfo[] _hashFilesList = dirInfo.GetFiles(wildCard_Hash);
                foreach (FileInfo fi in _fwFilesList)
                {
                    fileNames.Add(fi.Name);
                }
                foreach (FileInfo fi in _hashFilesList)
                {
                    fileNames.Add(fi.Name);
                }
                latestLocalFw = GetLatestFromFileNameCollection(fileNames);
            }
            catch(Exception error)
            {
                latestLocalFw = null;
            }
            return latestLocalFw; 
        }

        private FirmwareFileVersionInfo GetFTPFile()
        {
            FirmwareFileVersionInfo latestFW_file = null;
            List<String> fileNames = new List<string>();
            try
            {
                // ListDirectory returns bare names, one per line, for the server root.
                FtpWebRequest ftpRequest = (FtpWebRequest)WebRequest.Create(FTP_SERVER);
                ftpRequest.Method = System.Net.WebRequestMethods.Ftp.ListDirectory;
                ftpRequest.Credentials = new NetworkCredential(ANONYMOUS_LOGIN, "xyz");
                FtpWebResponse ftpResponse = (FtpWebResponse)ftpRequest.GetResponse();
                Stream stream = ftpResponse.GetResponseStream();
                StreamReader reader = new StreamReader(stream);

                while (!reader.EndOfStream)
                {
                    String line = reader.ReadLine();
                    fileNames.Add(line);
                }
                reader.Close();
                ftpResponse.Close();
                // The reader and response are closed before the collected names are parsed.
                latestFW_file = GetLatestFromFileNameCollection(fileNames);
            }
            catch (Exception error)
            {
                latestFW_file = null;
            }
            return latestFW_file;
        }

        /// <summary>
        /// Downloads the selected image and then its hash file into DestinationFolder, and returns
        /// true only when both transfers complete; it returns false when no file was selected.
        /// </summary>
        public Boolean FTPDownLoadLatest(String DestinationFolder)
        {
            Boolean success = false;
            try
            {
                // Both names come from the server listing, so they are checked before being joined
                // into the remote URL and the local path.
                if (FirmwareFileVersionInfo != null
                    && IsPlainFileName(FirmwareFileVersionInfo.FileName)
                    && IsPlainFileName(FirmwareFileVersionInfo.MD5FileName))
                {
                    String ftpFileName = FTP_SERVER + @"/" + FirmwareFileVersionInfo.FileName;
                    FtpWebRequest ftpFWRequest = (FtpWebRequest)System.Net.WebRequest.Create(ftpFileName);
                    ftpFWRequest.Credentials = new NetworkCredential(ANONYMOUS_LOGIN, "xyz");
                    ftpFWRequest.Method = System.Net.WebRequestMethods.Ftp.DownloadFile;
                    ftpFWRequest.UseBinary = true;

                    FtpWebResponse ftpResponse = (FtpWebResponse)ftpFWRequest.GetResponse();
                    Stream receivingStream = ftpResponse.GetResponseStream();
                    byte[] buffer = new byte[2048];

                    // FileMode.Create replaces any existing file of the same name.
                    string destFileName = DestinationFolder + @"/" + FirmwareFileVersionInfo.FileName;
                    var fileStream = new FileStream(destFileName, FileMode.Create);
                    // Copies in 2048-byte chunks until Read returns 0 at the end of the stream.
                    int bytesRead = receivingStream.Read(buffer, 0, buffer.Length);
                    while (bytesRead > 0)
                    {
                        fileStream.Write(buffer, 0, bytesRead);
                        bytesRead = receivingStream.Read(buffer, 0, buffer.Length);
                    }

                    ftpResponse.Close();
                    fileStream.Close();
                    receivingStream.Close();

                    // The hash file takes the same steps; if this transfer throws, the image
                    // already written stays on disk and the method returns false.
                    ftpFileName = FTP_SERVER + @"/" + FirmwareFileVersionInfo.MD5FileName;
                    ftpFWRequest = (FtpWebRequest)System.Net.WebRequest.Create(ftpFileName);
                    ftpFWRequest.Credentials = new NetworkCredential(ANONYMOUS_LOGIN, "xyz");
                    ftpFWRequest.Method = System.Net.WebRequestMethods.Ftp.DownloadFile;
                    ftpFWRequest.UseBinary = true;

                    ftpResponse = (FtpWebResponse)ftpFWRequest.GetResponse();
                    receivingStream = ftpResponse.GetResponseStream();
                    buffer = new byte[2048];

                    destFileName = DestinationFolder + @"/" + FirmwareFileVersionInfo.MD5FileName;
                    fileStream = new FileStream(destFileName, FileMode.Create);
                    bytesRead = receivingStream.Read(buffer, 0, buffer.Length);

                    while (bytesRead > 0)
                    {
                        fileStream.Write(buffer, 0, bytesRead);
                        bytesRead = receivingStream.Read(buffer, 0, buffer.Length);
                    }

                    ftpResponse.Close();
                    fileStream.Close();
                    receivingStream.Close();
                    success = true;
                }
                else
                {
                    success = false;
                }
            }
            catch (Exception error)
            {
                success = false;
            }
            return success;
        }

        /// <summary>
        /// Rejects null or empty names, names with characters invalid in a file name (directory
        /// separators among them), and the . and .. entries.
        /// </summary>
        private static Boolean IsPlainFileName(String name)
        {
            return !String.IsNullOrEmpty(name)
                && name.IndexOfAny(Path.GetInvalidFileNameChars()) < 0
                && name != "."
                && name != "..";
        }
    }
}
