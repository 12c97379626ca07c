/*
 * Builds four register writes that send the average RMS current percent scaling range from the
 * session settings to registers 200 to 203, input low and high first, then output low and high.
 * The entries are appended to the inherited WriteInfo list in that order when the object is
 * constructed, and each value is read at that moment.
 */
using System.Collections.Generic;

namespace DeraggerSoftware.Classes
{
    /// <summary>
    /// this class will write scaling to device 
    /// </summary>
    public class  AverageRmsCurrentPercentSclng: GeneralPurposeWrite

    {
			/// <summary>
			/// this will write scaling to device.
			/// </summary>

        public AverageRmsCurrentPercentSclng()
        {
            // Each field has its own register: InMin 200, InMax 201, OutMin 202, OutMax 203. The
            // voltage scaling block starts right after, at 204.
            var addWrite = new List<RegisterWriteInfo>
            {
           //AverageRms
                new RegisterWriteInfo()
                {
                    Register = 200,
                    ErrorMsg = "AverageRMSCurrentPercentScaling:Failed to write scaling in low",
                    Value = SessionData.DeraggerSetting.ScalingSettings.AverageRMSCurrentPercentScaling.InMin,
                    LoRange = 0,HiRange=0
                },
                new RegisterWriteInfo()
                {
                    Register = 201,
                    ErrorMsg = "AverageRMSCurrentPercentScaling:Failed to write scaling in high",
                    Value = SessionData.DeraggerSetting.ScalingSettings.AverageRMSCurrentPercentScaling.InMax,
                    LoRange = 0,HiRange=0
                },
                new RegisterWriteInfo()
                {
                    Register = 202,
                    ErrorMsg = "AverageRMSCurrentPercentScaling:Failed to write scaling out low",
                    Value = SessionData.DeraggerSetting.ScalingSettings.AverageRMSCurrentPercentScaling.OutMin,
                    LoRange = 0,HiRange=0
                },
                new RegisterWriteInfo()
                {
                    Register = 203,
                    ErrorMsg = "AverageRMSCurrentPercentScaling:Failed to write scaling out high",
                    Value = SessionData.DeraggerSetting.ScalingSettings.AverageRMSCurrentPercentScaling.OutMax,
                    LoRange = 0,HiRange=0
                }
            };
            // AddRange keeps the list order, so the in low entry lands ahead of the other three in
            // WriteInfo.
            WriteInfo.AddRange(addWrite);
        }


    }
}
