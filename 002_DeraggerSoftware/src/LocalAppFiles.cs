using System;
using System.IO;

namespace DeraggerSoftware
{
    public static class LocalAppFiles
    {
        private static string COMPANY_FOLDER = "Lorlaro Controls Ltd";
        private static string APPLICATION_LOCAL_FILES_FOLDER = "Deragger Configuration Tool";

        /// <summary>
        /// Returns the local application-data path plus two subfolders. It does not create the
        /// folder.
        /// </summary>
        public static String GetLocation()
        {
            string pathName = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData);
            pathName = Path.Combine(Path.Combine(pathName, COMPANY_FOLDER), APPLICATION_LOCAL_FILES_FOLDER);
            return pathName;
        }
    }
    
}
