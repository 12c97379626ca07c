using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using PrinoZa.FileUtils;

namespace PrinoZa.DeviceUtils
{
    public static class DeviceUtils
    {
        /// <summary>
        /// One file per device ID in the program's local folder, for example
        /// "DeraggerLite_SiteDetails.json".
        /// </summary>
        private static string SiteDetailsFileName(DeviceID deviceID)
        {
            return Path.Combine(LocalAppFiles.GetLocation(), deviceID.ToString() + "_SiteDetails.json");
        }

        /// <summary>
        /// The site details kept for the devices of this ID, by serial number; empty when none are
        /// kept.
        /// </summary>
        public static Dictionary<string, DeviceSiteDetails> GetSiteDetailsCollection(DeviceID deviceID)
        {
            string fileName = SiteDetailsFileName(deviceID);
            if (!File.Exists(fileName))
            {
                return new Dictionary<string, DeviceSiteDetails>();
            }
            return JsonConvert.DeserializeObject<Dictionary<string, DeviceSiteDetails>>(File.ReadAllText(fileName)) ?? new Dictionary<string, DeviceSiteDetails>();
        }

        public static void WriteSiteDetailsCollection(DeviceID deviceID, Dictionary<string, DeviceSiteDetails> collection)
        {
            Directory.CreateDirectory(LocalAppFiles.GetLocation());
            File.WriteAllText(SiteDetailsFileName(deviceID), JsonConvert.SerializeObject(collection));
        }
    }
}
