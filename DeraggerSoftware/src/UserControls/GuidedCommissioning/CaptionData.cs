/*
 * Maps a JSON response into typed objects through Newtonsoft.Json attributes. A CaptionRoot holds
 * a status and a list of Datum records. Each record carries an IMEI, a last-report string and a
 * list of Epoch entries. Each epoch has a timestamp and up to five Slave readings made only of
 * string fields. CaptionDataSiteComboItem separately wraps a site details object for a combo box,
 * and its display text, equality and hash are all tied to the modem IMEI.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace DeraggerSoftware.UserControls.GuidedCommissioning
{
    /// <summary>
    /// Every field is declared as a string, so each value is kept as the text or number given in
    /// the JSON for its key.
    /// </summary>
    public class Slave
    {
        [JsonProperty("C753")]
        public string C753 { get; set; }
        [JsonProperty("C449")]
        public string C449 { get; set; }
        [JsonProperty("C438")]
        public string C438 { get; set; }
        [JsonProperty("C436")]
        public string C436 { get; set; }
        [JsonProperty("C432")]
        public string C432 { get; set; }
        [JsonProperty("C430")]
        public string C430 { get; set; }
        [JsonProperty("C272")]
        public string C272 { get; set; }
        [JsonProperty("C450")]
        public string C450 { get; set; }
        [JsonProperty("C752")]
        public string C752 { get; set; }
        [JsonProperty("C751")]
        public string C751 { get; set; }
        [JsonProperty("C748")]
        public string C748 { get; set; }
        [JsonProperty("C747")]
        public string C747 { get; set; }
        [JsonProperty("C453")]
        public string C453 { get; set; }
        [JsonProperty("C452")]
        public string C452 { get; set; }
        [JsonProperty("C107")]
        public string C107 { get; set; }
        [JsonProperty("C33")]
        public string C33 { get; set; }
        [JsonProperty("C25")]
        public string C25 { get; set; }
        [JsonProperty("C24")]
        public string C24 { get; set; }
        [JsonProperty("C18")]
        public string C18 { get; set; }
        [JsonProperty("C4")]
        public string C4 { get; set; }
        [JsonProperty("C2")]
        public string C2 { get; set; }
        [JsonProperty("C44")]
        public string C44 { get; set; }
        [JsonProperty("C106")]
        public string C106 { get; set; }
        [JsonProperty("C105")]
        public string C105 { get; set; }
        [JsonProperty("C104")]
        public string C104 { get; set; }
        [JsonProperty("C98")]
        public string C98 { get; set; }
        [JsonProperty("C97")]
        public string C97 { get; set; }
        [JsonProperty("C87")]
        public string C87 { get; set; }
        [JsonProperty("C45")]
        public string C45 { get; set; }
    }

    /// <summary>
    /// Only the keys slave_2 through slave_6 have properties here, so a slave under any other key
    /// has no place in this object.
    /// </summary>
    public class Slaves
    {
        [JsonProperty("slave_6")]
        public Slave slave_6 { get; set; }
        [JsonProperty("slave_5")]
        public Slave slave_5 { get; set; }
        [JsonProperty("slave_4")]
        public Slave slave_4 { get; set; }
        [JsonProperty("slave_3")]
        public Slave slave_3 { get; set; }
        [JsonProperty("slave_2")]
        public Slave slave_2 { get; set; }
    }

    /// <summary>
    /// The timestamp is an int, so the JSON value must be a whole number within Int32 range to fit.
    /// </summary>
    public class Epoch
    {
        [JsonProperty("timestamp")]
        public int timestamp { get; set; }
        [JsonProperty("slaves")]
        public Slaves slaves { get; set; }
    }

    /// <summary>
    /// The last report stays a raw string; nothing here parses it as a date.
    /// </summary>
    public class Datum
    {
        [JsonProperty("imei")]
        public string imei { get; set; }
        [JsonProperty("lastreport")]
        public string lastreport { get; set; }
        [JsonProperty("epochs")]
        public List<Epoch> epochs { get; set; }
    }

    /// <summary>
    /// This is the top-level type for deserialising the whole response: a status plus the list of
    /// per-device records.
    /// </summary>
    public class CaptionRoot
    {
        [JsonProperty("status")]
        public string status { get; set; }
        [JsonProperty("data")]
        public List<Datum> data { get; set; }
    }

    public class CaptionDataSiteComboItem
    {
        public override string ToString()
        {
            return Text;
        }

        /// <summary>
        /// The label is built once here in the form "SiteName ( IMEI : number )", so assigning Text
        /// or SiteDetails later does not rebuild it.
        /// </summary>
        public CaptionDataSiteComboItem(PrinoZa.DeviceUtils.CaptionDataSiteDetails siteDetails)
        {
            Text = siteDetails.SiteName + " ( IMEI : " + siteDetails.ModemIMEINumber + " )";
            SiteDetails = siteDetails;
        }

        public string Text
        {
            get;
            set;
        }

        public PrinoZa.DeviceUtils.CaptionDataSiteDetails SiteDetails
        {
            get;
            set;
        }

        //This is required for the combobox to work properly
        public override bool Equals(object obj)
        {
            try
            {
                // Items match only when their modem IMEI strings are equal, whatever their site
                // names. If obj is not a CaptionDataSiteComboItem, the cast throws and the catch
                // below returns false. A null SiteDetails or IMEI on either side ends the same
                // way.
                if (obj == null)
                {
                    return false;
                }
                else
                {
                    if(((CaptionDataSiteComboItem)obj).SiteDetails.ModemIMEINumber.Equals(this.SiteDetails.ModemIMEINumber))
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            catch (System.Exception)
            {
            }
            return false;
        }

        //This is required for the combobox to work properly
        public override int GetHashCode()
        {
            // The hash comes from the same IMEI that Equals compares, so two items that are equal
            // also hash to the same value.
            return this.SiteDetails.ModemIMEINumber.GetHashCode();
        }
    }
}
