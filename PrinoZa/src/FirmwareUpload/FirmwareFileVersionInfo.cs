/*
 * Finds, fetches and checks firmware image files for several device kinds. The constructor parses
 * a name such as FF_03_010203.pnt_2 into a device type, hardware revision and version.
 * GetLatestFirmware lists candidate names from a local folder, the FTP server or both, and keeps
 * only those whose MD5 companion file is also listed. It picks the highest version from each
 * source and downloads the FTP one when it is newer than the local one or no local one exists.
 * CheckMD5HashCodes then compares the MD5 of the chosen local file with the hash stored in its
 * companion file. The LocalAppFiles branding setting decides extensions, folders and FTP area
 * throughout.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PrinoZa.Versioning;
using System.Net;
using System.IO;
using System.Text.RegularExpressions;
using System.Linq;
using PrinoZa.FileUtils;
using System.Security.Cryptography;

namespace PrinoZa.FirmwareUpload
{
    /// <summary>
    /// Each instance describes one firmware file name. IsValid is true only when the constructor
    /// parsed the whole name, and MD5FileName is filled in only by
    /// GetLatestFWFromFileNameCollection once a matching hash file is found beside it.
    /// </summary>
    public class FirmwareFileVersionInfo
    {
        /// <summary>
        /// The firmware FTP server: the appSettings entry "FirmwareFtpServer" when the program's
        /// configuration has one.
        /// </summary>
        public static string FTP_SERVER = System.Configuration.ConfigurationManager.AppSettings["FirmwareFtpServer"] ?? "ftp://ftp.firmware-host.example";
        /// <summary>
        /// Appended to FTP_SERVER for both the directory listing and the downloads when the
        /// branding is VELVIRIA.
        /// </summary>
        private const string VELVIRIA_FTP_AREA = "/Velviria";
        /// <summary>
        /// User name sent with every FTP request in this class.
        /// </summary>
        private const string ANONYMOUS_LOGIN = "anonymous@firmware-host.example";

        public VersionNumber Version { get; set; }
        /// <summary>
        /// Parsed from the second underscore-separated field of the name, so for FF_03_010203.pnt_2
        /// it becomes 3.
        /// </summary>
        public int HardwareRevision { get; set; }
        public bool IsValid { get; set; }
        public string FileName { get; set; }
        /// <summary>
        /// Name of the companion hash file; it stays empty until the file is seen in the same
        /// listing as the firmware name.
        /// </summary>
        public string MD5FileName { get; set; }

        /// <summary>
        /// On a successful parse this holds the base type decoded from the name's two-letter ID,
        /// never a Local or FTP variant, whatever was passed in.
        /// </summary>
        public DeviceType DeviceType { get; set; }

        /// <summary>
        /// A base name of 12 characters plus 6 gives 18, as for a 6-digit version; a 7-digit
        /// version gives 19, which is also accepted.
        /// </summary>
        public const int FIRMWARE_FILENAME_LENGTH = 18;

        /// <summary>
        /// Any parse failure is swallowed: the catch leaves IsValid false, the version parts zero
        /// and FileName empty, so callers must test IsValid rather than expect an exception.
        /// </summary>
        public FirmwareFileVersionInfo(string fileName, int hwRevision, DeviceType devType)
        {
            try
            {
                // Defaults are set first so the catch block always has a Version object to reset,
                // even when parsing fails early.
                FileName = fileName;
                MD5FileName = String.Empty;
                Version = new VersionNumber(0, 0, 0);
                HardwareRevision = hwRevision;
                DeviceType = devType;

                // The length counts a 6-character extension such as ".pnt_2"; ".galnozo_2" is longer.
                int nameLength = Path.GetFileNameWithoutExtension(fileName).Length + 6;
                // Worked example: Path.GetFileNameWithoutExtension("FF_03_010203.pnt_2") is
                // "FF_03_010203", 12 characters, and 12 + 6 = 18 passes. The same holds for the
                // ".galnozo_2" form, because only the text before the last dot is counted.
                if ((nameLength != FIRMWARE_FILENAME_LENGTH)
                    && (nameLength != (FIRMWARE_FILENAME_LENGTH + 1)))
                {
                    throw new Exception();
                }

                // The extension is fixed by branding, so a file of the other branding is rejected
                // even if the rest of the name is well formed.
                if (LocalAppFiles.branding == LocalAppFiles.Branding.VELVIRIA)
                {
                    if (!fileName.EndsWith(".pnt_2"))
                    {
                        throw new Exception("Invalid firmware filename");
                    }
                }
                else
                {
                    if (!fileName.EndsWith(".galnozo_2"))
                    {
                        throw new Exception("Invalid firmware filename");
                    }
                }

                // Splitting "FF_03_010203.pnt_2" on "_" gives "FF", "03", "010203.pnt" and "2";
                // only the first three parts are used.
                string[] fileNameParts = fileName.Split(new string[] { "_" }, StringSplitOptions.RemoveEmptyEntries);
                string id = fileNameParts[0];
                // The two-letter ID replaces the devType argument, so a file's own type wins over
                // the type it was looked up for.
                if (id == "FF")
                {
                    DeviceType = DeviceType.Deragger;
                }
                else if (id == "KP")
                {
                    DeviceType = DeviceType.Keypad;
                }
                else if (id == "FB")
                {
                    DeviceType = DeviceType.DeraggerBootloader;
                }
                else if (id == "KB")
                {
                    DeviceType = DeviceType.KeypadBootloader;
                }
                else if (id == "RB")
                {
                    DeviceType = DeviceType.RIOBootloader;
                }
                else if (id == "RF")
                {
                    DeviceType = DeviceType.RIOFirmware;
                }
                else if (id == "AB")
                {
                    DeviceType = DeviceType.AdvancedKeypadBootloader;
                }
                else if (id == "AK")
                {
                    DeviceType = DeviceType.AdvancedKeypad;
                }
                else
                {
                    throw new Exception("Invalid firmware ID");
                }

                // A non-numeric revision makes Int32.Parse throw, which the catch turns into an
                // invalid entry.
                HardwareRevision = Int32.Parse(fileNameParts[1]);
                if (HardwareRevision < 0 || HardwareRevision > 99)
                {
                    throw new Exception("Invalid hardware ID");
                }

                // Splitting "010203.pnt" on "." leaves "010203" as the version digits.
                string[] versionValues = fileNameParts[2].Split(new string[] { "." }, StringSplitOptions.RemoveEmptyEntries);

                // Six digits are read as two each for major, minor and micro, so "010203" becomes
                // 1.2.3.
                if (versionValues[0].Length == 6)
                {
                    string v = versionValues[0].Substring(0, 2);
                    Version.Major = Int32.Parse(v);
                    v = versionValues[0].Substring(2, 2);
                    Version.Minor = Int32.Parse(v);
                    v = versionValues[0].Substring(4, 2);
                    Version.Micro = Int32.Parse(v);

                }
                else if (versionValues[0].Length == 7)
                {

                    // Seven digits give a three-digit major, so "1010203" becomes 101.2.3.
                    string v = versionValues[0].Substring(0, 3);
                    Version.Major = Int32.Parse(v);
                    v = versionValues[0].Substring(3, 2);
                    Version.Minor = Int32.Parse(v);
                    v = versionValues[0].Substring(5, 2);
                    Version.Micro = Int32.Parse(v);
                }
                else
                {
                    throw new Exception("Invalid version number");
                }



                // Only reached when every check above passed, so IsValid is set last.
                Version = new VersionNumber(Version.Major, Version.Minor, Version.Micro);
                IsValid = true;
            }
            catch (Exception)
            {
                // The fields of whatever Version object exists at this point are zeroed, and
                // FileName is cleared so an invalid entry carries no name.
                Version.Major = 0;
                Version.Minor = 0;
                Version.Micro = 0;
                IsValid = false;
                FileName = String.Empty;
                MD5FileName = String.Empty;
            }
        }

        /// <summary>
        /// Returns the list of candidate files from the last source queried and, through
        /// latestFirmware, the file to use, which is null when nothing usable was found locally or
        /// could be downloaded. For a base device type, such as Deragger, both the local folder and
        /// FTP are queried, whereas a Local or FTP variant queries only that one source.
        /// </summary>
        public static List<FirmwareFileVersionInfo> GetLatestFirmware(string hardwareRevision, DeviceType devType, out FirmwareFileVersionInfo latestFirmware)
        {
            latestFirmware = null;
            List<FirmwareFileVersionInfo> firmwareFiles = new List<FirmwareFileVersionInfo>();

            int hwRevNumber;
            // Non-digits are stripped, so "Rev 03" becomes 3. A string with no digits, or too many
            // to fit an int, gives Int32.MinValue, and GetFilePrefix then omits the revision so
            // files of any revision match.
            if (!Int32.TryParse(Regex.Replace(hardwareRevision, @"[^\d]", ""), out hwRevNumber))
            {
                hwRevNumber = Int32.MinValue;
            }

            try
            {
                string saveTo = String.Empty;
                // saveTo is only used as the download destination below.
                if (LocalAppFiles.branding == LocalAppFiles.Branding.VELVIRIA)
                {
                    saveTo = LocalAppFiles.GetVelviriaDTCAppFilesLocation();
                }
                else
                {
                    saveTo = LocalAppFiles.GetDeraggerAppFilesLocation();
                }

                // We can now check either for the latest local firmware or the ftp firmware
                // Based on the device type, we can do the below
                FirmwareFileVersionInfo tempFirmwareLocal = null;
                FirmwareFileVersionInfo tempFirmwareOnline = null;
                if (devType == DeviceType.Deragger || devType == DeviceType.DeraggerLocal)
                {
                    firmwareFiles = GetLocalFirmwareFiles(hwRevNumber, devType, out tempFirmwareLocal);
                }
                // When a base type queries both sources this second call overwrites the local
                // list, so the returned list is the FTP one.
                if (devType == DeviceType.Deragger || devType == DeviceType.DeraggerFTP)
                {
                    firmwareFiles = GetFTPFirmwareFiles(hwRevNumber, devType, out tempFirmwareOnline);
                }

                if (devType == DeviceType.DeraggerBootloader || devType == DeviceType.DeraggerBootloaderLocal)
                {
                    firmwareFiles = GetLocalFirmwareFiles(hwRevNumber, devType, out tempFirmwareLocal);
                }
                if (devType == DeviceType.DeraggerBootloader || devType == DeviceType.DeraggerBootloaderFTP)
                {
                    firmwareFiles = GetFTPFirmwareFiles(hwRevNumber, devType, out tempFirmwareOnline);
                }

                if (devType == DeviceType.Keypad || devType == DeviceType.KeypadLocal)
                {
                    firmwareFiles = GetLocalFirmwareFiles(hwRevNumber, devType, out tempFirmwareLocal);
                }
                if (devType == DeviceType.Keypad || devType == DeviceType.KeypadFTP)
                {
                    firmwareFiles = GetFTPFirmwareFiles(hwRevNumber, devType, out tempFirmwareOnline);
                }

                if (devType == DeviceType.KeypadBootloader || devType == DeviceType.KeypadBootloaderLocal)
                {
                    firmwareFiles = GetLocalFirmwareFiles(hwRevNumber, devType, out tempFirmwareLocal);
                }
                if (devType == DeviceType.KeypadBootloader || devType == DeviceType.KeypadBootloaderFTP)
                {
                    firmwareFiles = GetFTPFirmwareFiles(hwRevNumber, devType, out tempFirmwareOnline);
                }

                if (devType == DeviceType.RIOFirmware || devType == DeviceType.RIOFirmwareLocal)
                {
                    firmwareFiles = GetLocalFirmwareFiles(hwRevNumber, devType, out tempFirmwareLocal);
                }
                if (devType == DeviceType.RIOFirmware || devType == DeviceType.RIOFirmwareFTP)
                {
                    firmwareFiles = GetFTPFirmwareFiles(hwRevNumber, devType, out tempFirmwareOnline);
                    // RIO files are saved in their own folder, which replaces the branding folder
                    // chosen above.
                    saveTo = LocalAppFiles.GetRIOAppFilesLocation();
                }

                if (devType == DeviceType.RIOBootloader || devType == DeviceType.RIOBootloaderLocal)
                {
                    firmwareFiles = GetLocalFirmwareFiles(hwRevNumber, devType, out tempFirmwareLocal);
                }
                if (devType == DeviceType.RIOBootloader || devType == DeviceType.RIOBootloaderFTP)
                {
                    firmwareFiles = GetFTPFirmwareFiles(hwRevNumber, devType, out tempFirmwareOnline);
                    saveTo = LocalAppFiles.GetRIOAppFilesLocation();
                }

                if (devType == DeviceType.AdvancedKeypad || devType == DeviceType.AdvancedKeypadLocal)
                {
                    firmwareFiles = GetLocalFirmwareFiles(hwRevNumber, devType, out tempFirmwareLocal);
                }
                if (devType == DeviceType.AdvancedKeypad || devType == DeviceType.AdvancedKeypadFTP)
                {
                    firmwareFiles = GetFTPFirmwareFiles(hwRevNumber, devType, out tempFirmwareOnline);
                }

                if (devType == DeviceType.AdvancedKeypadBootloader || devType == DeviceType.AdvancedKeypadBootloaderLocal)
                {
                    firmwareFiles = GetLocalFirmwareFiles(hwRevNumber, devType, out tempFirmwareLocal);
                }
                if (devType == DeviceType.AdvancedKeypadBootloader || devType == DeviceType.AdvancedKeypadBootloaderFTP)
                {
                    firmwareFiles = GetFTPFirmwareFiles(hwRevNumber, devType, out tempFirmwareOnline);
                }

                // Worked example: local 1.2.3 and online 1.3.0 leads to a download of 1.3.0. With
                // equal versions no download happens and the local file is kept.
                if (tempFirmwareOnline != null)
                {
                    if (tempFirmwareLocal != null)
                    {
                        // Comparison uses VersionNumber's > operator.
                        if (tempFirmwareOnline.Version > tempFirmwareLocal.Version)
                        {
                            // The FTP version is newer, download it
                            if (FTPDownLoadLatest(saveTo, tempFirmwareOnline))
                            {
                                latestFirmware = tempFirmwareOnline;
                            }
                            else
                            {
                                // Download failed, fall back to the local version
                                latestFirmware = tempFirmwareLocal;
                            }
                        }
                        else
                        {
                            latestFirmware = tempFirmwareLocal;
                        }
                    }
                    else
                    {
                        // With no local candidate, a failed download leaves latestFirmware null.
                        if (FTPDownLoadLatest(saveTo, tempFirmwareOnline))
                        {
                            latestFirmware = tempFirmwareOnline;
                        }
                    }
                }
                else if (tempFirmwareLocal != null)
                {
                    latestFirmware = tempFirmwareLocal;
                }
            }
            catch (Exception)
            {
                // Any exception here discards the chosen file but still returns whatever list was
                // built.
                latestFirmware = null;
            }

            return firmwareFiles;
        }

        /// <summary>
        /// Turns raw names into parsed entries and keeps the valid ones that match the device and
        /// revision prefix and have their MD5 companion name in the same list. The highest version
        /// among them goes out as latestFirmware, and the kept entries are returned in input order.
        /// </summary>
        private static List<FirmwareFileVersionInfo> GetLatestFWFromFileNameCollection(List<string> fileNames, int hwRev, DeviceType devType, out FirmwareFileVersionInfo latestFirmware)
        {
            List<FirmwareFileVersionInfo> firmwareFiles = new List<FirmwareFileVersionInfo>();
            latestFirmware = null;
            try
            {
                string startingID = GetFilePrefix(devType, hwRev);

                if (LocalAppFiles.branding == LocalAppFiles.Branding.VELVIRIA)
                {
                    // This edits the caller's list in place, so names listed as "Velviria/…"
                    // compare as bare names both here and in the MD5 lookup below.
                    for (int i = 0; i < fileNames.Count; i++)
                    {
                        fileNames[i] = fileNames[i].Replace("Velviria/", "");
                    }
                }

                foreach (string f in fileNames)
                {
                    // Check if file starts with the correct string
                    FirmwareFileVersionInfo firmware = new FirmwareFileVersionInfo(f, hwRev, devType);
                    // The prefix includes the revision, so with prefix "FF_03" only revision 3
                    // files pass; a bootloader file "FB_03…" parses as valid but is dropped here
                    // when firmware was asked for.
                    if (firmware.IsValid && f.StartsWith(startingID))
                    {
                        // Found a candidate, check if the MD5 hash file exists
                        string md5FileName = string.Empty;
                        if (LocalAppFiles.branding == LocalAppFiles.Branding.VELVIRIA)
                        {
                            // The companion name swaps only the extension, so FF_03_010203.pnt_2
                            // needs FF_03_010203.pd5_2 in the listing.
                            md5FileName = firmware.FileName.Replace(".pnt_2", ".pd5_2");
                        }
                        else
                        {
                            md5FileName = firmware.FileName.Replace(".galnozo_2", ".md5_2");
                        }

                        // The hash file must be listed alongside the firmware file, which is why
                        // the local search gathers both extensions into one list.
                        if (fileNames.Contains(md5FileName))
                        {
                            firmware.MD5FileName = md5FileName;
                            firmwareFiles.Add(firmware);
                        }
                    }
                }

                if (firmwareFiles.Count > 0)
                {
                    // Ascending order by major, then minor, then micro; OrderBy is stable, so
                    // among equal versions the one listed last ends up last.
                    List<FirmwareFileVersionInfo> sortedList = firmwareFiles.OrderBy(fw => fw.Version.Major).ThenBy(fw => fw.Version.Minor).ThenBy(fw => fw.Version.Micro).ToList();
                    if (sortedList.Count() > 0)
                    {
                        // The last entry is the highest version.
                        latestFirmware = sortedList[sortedList.Count() - 1];
                    }
                }
            }
            catch (Exception)
            {
                latestFirmware = null;
            }
            return firmwareFiles;
        }

        /// <summary>
        /// Maps any base, Local or FTP device type to its two-letter ID with an underscore, then
        /// adds a two-digit revision: KeypadFTP with revision 7 gives "KP_07". Unlisted types fall
        /// back to "FF_".
        /// </summary>
        private static string GetFilePrefix(DeviceType devType, int hwRev)
        {
            string prefix = "FF_";
            try
            {
                if ((devType == DeviceType.Deragger) || (devType == DeviceType.DeraggerLocal || devType == DeviceType.DeraggerFTP))
                {
                    prefix = "FF_";
                }
                else if (devType == DeviceType.Keypad || devType == DeviceType.KeypadLocal || devType == DeviceType.KeypadFTP)
                {
                    prefix = "KP_";
                }
                else if (devType == DeviceType.KeypadBootloader || devType == DeviceType.KeypadBootloaderLocal || devType == DeviceType.KeypadBootloaderFTP)
                {
                    prefix = "KB_";
                }
                else if (devType == DeviceType.DeraggerBootloader || devType == DeviceType.DeraggerBootloaderLocal || devType == DeviceType.DeraggerBootloaderFTP)
                {
                    prefix = "FB_";
                }
                else if (devType == DeviceType.RIOFirmware || devType == DeviceType.RIOFirmwareLocal || devType == DeviceType.RIOFirmwareFTP)
                {
                    prefix = "RF_";
                }
                else if (devType == DeviceType.RIOBootloader || devType == DeviceType.RIOBootloaderLocal || devType == DeviceType.RIOBootloaderFTP)
                {
                    prefix = "RB_";
                }
                else if (devType == DeviceType.AdvancedKeypad || devType == DeviceType.AdvancedKeypadLocal || devType == DeviceType.AdvancedKeypadFTP)
                {
                    prefix = "AK_";
                }
                else if (devType == DeviceType.AdvancedKeypadBootloader || devType == DeviceType.AdvancedKeypadBootloaderLocal || devType == DeviceType.AdvancedKeypadBootloaderFTP)
                {
                    prefix = "AB_";
                }
                else
                {
                    prefix = "FF_";
                }

                // Outside 0–99, including the Int32.MinValue used for an unreadable revision, no
                // digits are added, so "KP_" alone matches every revision.
                if (hwRev >= 0 && hwRev <= 99)
                {
                    prefix = prefix + String.Format("{0:00}", hwRev);
                }
            }
            catch (Exception)
            {
            }

            return prefix;
        }
        /// <summary>
        /// Lists matching firmware and hash files in the local folder for the branding, or the RIO
        /// folder for RIO types, and passes their names to GetLatestFWFromFileNameCollection. A
        /// missing folder throws inside the try, so the result is an empty list and a null
        /// latestFirmware.
        /// </summary>
        private static List<FirmwareFileVersionInfo> GetLocalFirmwareFiles(int hwRev, DeviceType devType, out FirmwareFileVersionInfo latestFirmware)
        {
            latestFirmware = null;
            List<FirmwareFileVersionInfo> firmwareFiles = new List<FirmwareFileVersionInfo>();
            try
            {
                // Check if it is a bootloader or a main firmware type
                string startingID = GetFilePrefix(devType, hwRev);

                // Worked example: prefix "FF_03" gives the patterns "FF_03*.galnozo_2" and
                // "FF_03*.md5_2", or "FF_03*.pnt_2" and "FF_03*.pd5_2" for VELVIRIA.
                string galnozoNames = startingID + @"*.galnozo_2";
                string md5Names = startingID + @"*.md5_2";
                if (LocalAppFiles.branding == LocalAppFiles.Branding.VELVIRIA)
                {
                    galnozoNames = startingID + @"*.pnt_2";
                    md5Names = startingID + @"*.pd5_2";
                }
                else
                {
                    galnozoNames = startingID + @"*.galnozo_2";
                    md5Names = startingID + @"*.md5_2";
                }

                List<string> fileNames = new List<string>();
                string saveTo = String.Empty;
                if (LocalAppFiles.branding == LocalAppFiles.Branding.VELVIRIA)
                {
                    saveTo = LocalAppFiles.GetVelviriaDTCAppFilesLocation();
                }
                else
                {
                    saveTo = LocalAppFiles.GetDeraggerAppFilesLocation();
                }

                if (devType == DeviceType.RIOBootloader ||
                    devType == DeviceType.RIOBootloaderFTP ||
                    devType == DeviceType.RIOBootloaderLocal ||
                    devType == DeviceType.RIOFirmware ||
                    devType == DeviceType.RIOFirmwareFTP ||
                    devType == DeviceType.RIOFirmwareLocal)
                {
                    saveTo = LocalAppFiles.GetRIOAppFilesLocation();
                }

                DirectoryInfo di = new DirectoryInfo(saveTo);
                // Two searches are needed because one wildcard pattern cannot match both
                // extensions.
                FileInfo[] dirFiles = di.GetFiles(galnozoNames);
                FileInfo[] dirFiles2 = di.GetFiles(md5Names);

                foreach (var item in dirFiles)
                {
                    fileNames.Add(item.Name);
                }
                foreach (var item in dirFiles2)
                {
                    fileNames.Add(item.Name);
                }

                // FileInfo.Name carries no folder, so these names parse the same way as the FTP
                // listing.
                firmwareFiles = GetLatestFWFromFileNameCollection(fileNames, hwRev, devType, out latestFirmware);
            }
            catch (Exception)
            {
                latestFirmware = null;
            }

            return firmwareFiles;
        }

        /// <summary>
        /// Reads the FTP directory listing, one name per line, and filters it exactly like a local
        /// listing. Any network or server error is caught, giving an empty list and a null
        /// latestFirmware.
        /// </summary>
        private static List<FirmwareFileVersionInfo> GetFTPFirmwareFiles(int hwRev, DeviceType devType, out FirmwareFileVersionInfo latestFirmware)
        {
            latestFirmware = null;
            List<FirmwareFileVersionInfo> firmwareFiles = new List<FirmwareFileVersionInfo>();

            List<string> fileNames = new List<string>();

            try
            {
                // List the files in the FTP folder
                FtpWebRequest request = null;
                if (LocalAppFiles.branding == LocalAppFiles.Branding.VELVIRIA)
                {
                    // VELVIRIA lists its own sub-area; other brandings list the server root.
                    request = (FtpWebRequest)WebRequest.Create(FTP_SERVER + VELVIRIA_FTP_AREA);
                }
                else
                {
                    request = (FtpWebRequest)WebRequest.Create(FTP_SERVER);
                }
                // ListDirectory returns names only, which is the form the constructor parses.
                request.Method = WebRequestMethods.Ftp.ListDirectory;
                request.Credentials = new NetworkCredential(ANONYMOUS_LOGIN, "xyz");
                FtpWebResponse response = (FtpWebResponse)request.GetResponse();
                StreamReader reader = new StreamReader(response.GetResponseStream());

                // The entire listing is read before filtering, so every hash file name is
                // available for the companion lookup.
                while (!reader.EndOfStream)
                {
                    string fName = reader.ReadLine();
                    fileNames.Add(fName);
                }

                reader.Close();
                response.Close();

                firmwareFiles = GetLatestFWFromFileNameCollection(fileNames, hwRev, devType, out latestFirmware);
            }
            catch (Exception)
            {
                latestFirmware = null;
            }

            return firmwareFiles;
        }

        /// <summary>
        /// Downloads the firmware file and then its hash file into DestinationFolder, each
        /// overwriting any file of the same name. Returns true only if both transfers finish; if
        /// the hash download throws, the firmware file already written stays on disk and the result
        /// is false.
        /// </summary>
        private static bool FTPDownLoadLatest(string DestinationFolder, FirmwareFileVersionInfo ffvi)
        {
            // A null entry simply returns false.
            bool downLoadSuccess = false;
            try
            {
                if (ffvi != null)
                {
                    string url = String.Empty;
                    if (LocalAppFiles.branding == LocalAppFiles.Branding.VELVIRIA)
                    {
                        // The server path mirrors the one used for the listing, so the name found
                        // there is the name fetched.
                        url = FTP_SERVER + VELVIRIA_FTP_AREA + "/" + ffvi.FileName;
                    }
                    else
                    {
                        url = FTP_SERVER + "/" + ffvi.FileName;
                    }
                    FtpWebRequest request = (FtpWebRequest)WebRequest.Create(url);
                    request.Credentials = new NetworkCredential(ANONYMOUS_LOGIN, "xyz");
                    request.Method = WebRequestMethods.Ftp.DownloadFile;
                    request.UseBinary = true;

                    FtpWebResponse response = (FtpWebResponse)request.GetResponse();
                    Stream responseStream = response.GetResponseStream();
                    byte[] buffer = new byte[2048];
                    // FileMode.Create replaces an existing local copy.
                    FileStream fileStream = new FileStream(DestinationFolder + @"/" + ffvi.FileName, FileMode.Create);

                    // Copies in 2048-byte chunks until Read returns 0 at the end of the stream.
                    int readCount = responseStream.Read(buffer, 0, buffer.Length);
                    while (readCount > 0)
                    {
                        fileStream.Write(buffer, 0, readCount);
                        readCount = responseStream.Read(buffer, 0, buffer.Length);
                    }

                    response.Close();
                    fileStream.Close();
                    responseStream.Close();

                    // Also download the md5 code
                    if (LocalAppFiles.branding == LocalAppFiles.Branding.VELVIRIA)
                    {
                        url = FTP_SERVER + VELVIRIA_FTP_AREA + "/" + ffvi.MD5FileName;
                    }
                    else
                    {
                        url = FTP_SERVER + "/" + ffvi.MD5FileName;
                    }
                    // The hash file uses the MD5FileName recorded during filtering, so the entry
                    // must have come from GetLatestFWFromFileNameCollection.
                    FtpWebRequest request2 = (FtpWebRequest)WebRequest.Create(url);
                    request2.Credentials = new NetworkCredential(ANONYMOUS_LOGIN, "xyz");
                    request2.Method = WebRequestMethods.Ftp.DownloadFile;
                    request2.UseBinary = true;

                    response = (FtpWebResponse)request2.GetResponse();
                    responseStream = response.GetResponseStream();
                    buffer = new byte[2048];
                    fileStream = new FileStream(DestinationFolder + @"/" + ffvi.MD5FileName, FileMode.Create);

                    readCount = responseStream.Read(buffer, 0, buffer.Length);
                    while (readCount > 0)
                    {
                        fileStream.Write(buffer, 0, readCount);
                        readCount = responseStream.Read(buffer, 0, buffer.Length);
                    }

                    response.Close();
                    fileStream.Close();
                    responseStream.Close();

                    // Both files downloaded, report true
                    downLoadSuccess = true;
                }
                else
                {
                    downLoadSuccess = false;
                }
            }
            catch (Exception)
            {
                downLoadSuccess = false;
            }

            return downLoadSuccess;
        }

        /// <summary>
        /// Reinterprets raw bytes as UTF-16 chars, two bytes per char in memory order: 36 bytes
        /// make an 18-character string. An odd byte count leaves the char array too small for
        /// BlockCopy, which then throws ArgumentException.
        /// </summary>
        private static string GetString(byte[] bytes)
        {
            // sizeof(char) is 2.
            char[] chars = new char[bytes.Length / sizeof(char)];
            System.Buffer.BlockCopy(bytes, 0, chars, 0, bytes.Length);
            return new string(chars);
        }

        /// <summary>
        /// Reads the companion file, laid out as one length byte N, then N bytes of the firmware
        /// name as UTF-16, then the stored hash. It checks that the name matches FileName ignoring
        /// case and compares the rest with the MD5 of the local firmware file. Any failure shows a
        /// message box and returns false.
        /// </summary>
        public bool CheckMD5HashCodes()
        {
            bool valid = false;
            try
            {
                byte[] computedHash = null;

                string appLocation = string.Empty;
                if (LocalAppFiles.branding == LocalAppFiles.Branding.VELVIRIA)
                {
                    appLocation = LocalAppFiles.GetVelviriaDTCAppFilesLocation();
                }
                else
                {
                    appLocation = LocalAppFiles.GetDeraggerAppFilesLocation();
                }

                // The folder must match where GetLatestFirmware saved the file, so RIO types again
                // use the RIO folder.
                if (DeviceType == DeviceType.RIOBootloader ||
                    DeviceType == DeviceType.RIOBootloaderFTP ||
                    DeviceType == DeviceType.RIOBootloaderLocal ||
                    DeviceType == DeviceType.RIOFirmware ||
                    DeviceType == DeviceType.RIOFirmwareFTP ||
                    DeviceType == DeviceType.RIOFirmwareLocal)
                {
                    appLocation = LocalAppFiles.GetRIOAppFilesLocation();
                }

                // An entry that failed parsing or never had a hash file found has an empty name
                // here and is rejected.
                if (FileName.Length == 0 || MD5FileName.Length == 0)
                {
                    throw new Exception();
                }

                string firmwareFile = appLocation + @"\" + FileName;

                // The hash file is read first because its stored name must match before the
                // firmware is hashed.
                FileStream fileStream = File.Open(appLocation + @"\" + MD5FileName, FileMode.Open, FileAccess.Read, FileShare.Read);
                Int64 length = fileStream.Length;
                byte[] allBytes = new byte[length];

                int bytesRead = 0;
                byte[] preComputedHash = null;
                int n = 0;
                // Each pass reads into the unread tail of the buffer; once n reaches the length
                // the count is 0, Read returns 0 and the loop ends.
                while ((bytesRead = fileStream.Read(allBytes, n, (int)length - n)) > 0)
                {
                    n += bytesRead;
                }

                fileStream.Close();

                if (allBytes.Length != 0)
                {
                    // One byte limits the name field to 255 bytes.
                    byte firstByte = allBytes[0];

                    // Worked example: for "FF_03_010203.pnt_2", 18 chars, the first byte is 36, so
                    // bytes 1 to 36 hold the name.
                    byte[] tempNameArray = new byte[(int)firstByte];
                    System.Buffer.BlockCopy(allBytes, 1, tempNameArray, 0, (int)firstByte);
                    // Upper-casing both sides makes the name check case-insensitive.
                    if (String.Compare(GetString(tempNameArray).ToUpper(), FileName.ToUpper()) != 0)
                    {
                        throw new Exception();
                    }
                    else
                    {
                        // OK load pre computed hash code
                        Int32 md5Size = allBytes.Length - (firstByte + 1);
                        // Everything after the name is taken as the hash: a 53-byte file with N =
                        // 36 leaves 53 − 37 = 16 bytes, the size of an MD5 digest.
                        preComputedHash = new byte[md5Size];
                        System.Buffer.BlockCopy(allBytes, firstByte + 1, preComputedHash, 0, md5Size);
                    }
                }
                else
                {
                    throw new Exception();
                }

                // The firmware is read from the same folder as its hash file.
                fileStream = File.Open(firmwareFile, FileMode.Open, FileAccess.Read, FileShare.Read);
                using (var md5 = MD5.Create())
                {
                    computedHash = md5.ComputeHash(fileStream);
                }
                fileStream.Close();

                // SequenceEqual also needs equal lengths, so any extra trailing bytes after the
                // stored 16-byte hash make the check false.
                valid = System.Linq.Enumerable.SequenceEqual(computedHash, preComputedHash);
            }
            catch (Exception e)
            {
                // The exceptions thrown above carry default messages, so the text shown depends on
                // which step failed.
                MessageBox.Show(e.Message);
                valid = false;
            }

            return valid;
        }
    }
}
