using System;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using DeraggerSoftware.Classes;
using Xunit;

namespace DeraggerSoftware.Tests
{
    /// <summary>
    /// Rules of the device model that the DRG jobs rest on.
    /// </summary>
    public class ModelTests
    {
        [Fact]
        public void ShippedDefaultsFileLoads()
        {
            XmlSerializer serializer = new XmlSerializer(typeof(DeraggerSettings));
            // The program loads Defaults.DRG from beside the exe; the app project copies it there.
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Defaults.DRG");
            using (StreamReader reader = new StreamReader(file))
                Assert.NotNull(((DeraggerSettings)serializer.Deserialize(reader)).ApplicationsSettings.AntiRagging);
        }

        [Fact]
        public void ScalingWriteRequestListsRegisters284To287FromTheSettings()
        {
            SessionData.DeraggerSetting = new DeraggerSettings();
            SessionData.DeraggerSetting.ScalingSettings.AnalogueInput01.InMin = 1;
            SessionData.DeraggerSetting.ScalingSettings.AnalogueInput01.InMax = 2;
            SessionData.DeraggerSetting.ScalingSettings.AnalogueInput01.OutMin = 3;
            SessionData.DeraggerSetting.ScalingSettings.AnalogueInput01.OutMax = 4;

            AnalogueInput01Sclng request = new AnalogueInput01Sclng();

            Assert.Equal(new ushort[] { 284, 285, 286, 287 }, request.WriteInfo.Select(w => w.Register).ToArray());
            Assert.Equal(new object[] { 1, 2, 3, 4 }, request.WriteInfo.Select(w => w.Value).ToArray());
        }
    }
}
