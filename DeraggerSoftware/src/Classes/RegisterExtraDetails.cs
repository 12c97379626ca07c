/*
 * Loads register descriptions from a text file in the user's local application data folder and
 * looks them up by register number. InitRegisterDescriptions must run first. Until it does,
 * GetRegisterDescription has no dictionary to search, catches the resulting exception and returns
 * an empty string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace DeraggerSoftware.Classes
{
    public static class RegisterExtraDetails
    {
        static string COMPANY_NAME = "Lorlaro Controls Ltd";
        static string APP_FOLDER = "Deragger Configuration Tool";
        static string REGISTER_LIST_FILE = "RegisterList.txt";

        /// <summary>
        /// Dictionary of <Register, Description>
        /// </summary>
        static Dictionary<int, string> RegisterDescription { get; set; }

        public static void InitRegisterDescriptions()
        {
            RegisterDescription = new Dictionary<int, string>();


            //get file from
            string textFile = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData), COMPANY_NAME);

            textFile = System.IO.Path.Combine(textFile, APP_FOLDER);

            textFile = System.IO.Path.Combine(textFile, REGISTER_LIST_FILE);

            if (File.Exists(textFile))
            {
                using (StreamReader sr = new StreamReader(textFile))
                {
                    string lineRead = string.Empty;
                    while ((lineRead = sr.ReadLine()) != null)
                    {
                        try
                        {
                            // Each line is "number,description", and only the text between the
                            // first and second comma is kept; for example, "12,Pump speed,rpm"
                            // stores "Pump speed".
                            string[] split = lineRead.Split(new char[] { ',' });

                            int key = int.Parse(split[0]);
                            string desc = split[1];

                            // Lines with a non-numeric key, no comma, or an already added key
                            // throw and are skipped, so the first entry for a key wins.
                            RegisterDescription.Add(key, desc);
                        }
                        catch (Exception)
                        {

                            //error reading line
                        }
                    }
                }
            }

        }



        public static string GetRegisterDescription(object registerNumber)
        {
            string desc = string.Empty;

            try
            {
                // Accepts any convertible object. A non-numeric string throws here, which gives an
                // empty result.
                int key = Convert.ToInt32(registerNumber);

                if(RegisterDescription.ContainsKey(key))
                {
                    desc = RegisterDescription[key];
                }
                else
                {
                    desc = string.Empty;
                }
                
            }
            catch (Exception)
            {
                desc = string.Empty;
            }

            return desc;
        }
    }
}
