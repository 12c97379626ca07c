using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace DeraggerSoftware.Classes
{
    /// <summary>
    /// Holds extra details about a Modbus register. This gets read from a local file on C:/AppData/Company name/app name/RegisterList.txt
    /// Usage - 
    /// [case 1]
    /// Program startup - call InitRegisterDescriptions()
    /// [case 2] 
    /// add to rebox -
    /// rebox Text = RegisterExtraDetails.GetRegisterDescription(registerAddress)
    /// </summary>
    public static class RegisterExtraDetails
    {
        private static string COMPANY_NAME = "Fabrikam Automation";
        private static string APP_FOLDER = "Deragger Configuration Tool";
        private static string REGISTER_LIST_FILE = "RegisterList.txt";
        private static Dictionary<int, string> RegisterDescription { get; set; }

        /// <summary>
        /// Called when application starts. This reads a text file which contains description of each modbus register.
        /// The file is located here C:/AppData/Company name/app name/RegisterList.txt
        /// </summary>
        public static void InitRegisterDescriptions()
        {
            //read the text file here
            //create the dictionary here
            RegisterDescription = new Dictionary<int, string>();
            string folder = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            string fullPath = Path.Combine(folder, COMPANY_NAME);
            fullPath = Path.Combine(fullPath, APP_FOLDER);
            fullPath = Path.Combine(fullPath, REGISTER_LIST_FILE);
            // A missing file leaves the dictionary empty, and every lookup then returns an empty
            // string.
            if (File.Exists(fullPath))
            {
                //read the file here
                using (StreamReader sr = new StreamReader(fullPath))
                {
                    string line = string.Empty;
                    while ((line = sr.ReadLine()) != null)
                    {
                        try
                        {
                            // Lines are "number,description", for example "40001,Pump speed". Only
                            // field 1 is kept, so text after a second comma is dropped.
                            string[] keyAndVal = line.Split(',');
                            int regNum = Int32.Parse(keyAndVal[0]);
                            string regDesc = keyAndVal[1];
                            // A line with no comma, a non-integer key or a key already seen throws
                            // and is skipped, so for a duplicate register the first line wins.
                            RegisterDescription.Add(regNum, regDesc);
                        }
                        catch(Exception)
                        {
                            //incorrectly formatted line, don't do anything
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns an empty string if the number doesn't convert, has no entry, or
        /// InitRegisterDescriptions hasn't run yet (the dictionary is still null). A null argument
        /// converts to 0 and looks up register 0.
        /// </summary>
        public static string GetRegisterDescription(object registerNumber)
        {
            string val = string.Empty;
            try
            {
                int regNum = Convert.ToInt32(registerNumber);
                val = RegisterDescription[regNum];
            }
            catch (Exception)
            {
                val = string.Empty;
            }
            return val;
        }
    }
}
