using System.IO;

namespace PrinoZa.FileUtils
{
    public static class FileNamingCheck
    {
        /// <summary>
        /// The name itself when that file can be written, else the first "name (n).ext" that can.
        /// </summary>
        public static string GetNonLockedFileName(string fileName)
        {
            string candidate = fileName;
            for (int n = 1; IsLocked(candidate); n++)
            {
                candidate = NumberedName(fileName, n);
            }
            return candidate;
        }

        /// <summary>
        /// The name itself when no such file exists, else the first "name (n).ext" that does not.
        /// </summary>
        public static string GetUnusedFileName(string fileName)
        {
            string candidate = fileName;
            for (int n = 1; File.Exists(candidate); n++)
            {
                candidate = NumberedName(fileName, n);
            }
            return candidate;
        }

        /// <summary>
        /// Replaces every character a file name may not hold with replacement.
        /// </summary>
        public static string SanitizeFileName(string fileName, char replacement)
        {
            foreach (char c in Path.GetInvalidFileNameChars())
            {
                fileName = fileName.Replace(c, replacement);
            }
            return fileName;
        }

        private static string NumberedName(string fileName, int n)
        {
            string name = Path.GetFileNameWithoutExtension(fileName) + " (" + n + ")" + Path.GetExtension(fileName);
            return Path.Combine(Path.GetDirectoryName(fileName), name);
        }

        private static bool IsLocked(string fileName)
        {
            if (!File.Exists(fileName))
            {
                return false;
            }
            try
            {
                using (File.Open(fileName, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                {
                }
                return false;
            }
            catch (IOException)
            {
                return true;
            }
        }
    }
}
