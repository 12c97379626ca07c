using System.IO;

namespace PrinoZa.FileUtils
{
    public static class CopyDir
    {
        /// <summary>
        /// Copies every file and subfolder of sourceDir into targetDir, overwriting files of the
        /// same name.
        /// </summary>
        public static void Copy(string sourceDir, string targetDir)
        {
            Directory.CreateDirectory(targetDir);
            foreach (string file in Directory.GetFiles(sourceDir))
            {
                File.Copy(file, Path.Combine(targetDir, Path.GetFileName(file)), true);
            }
            foreach (string dir in Directory.GetDirectories(sourceDir))
            {
                Copy(dir, Path.Combine(targetDir, Path.GetFileName(dir)));
            }
        }
    }
}
