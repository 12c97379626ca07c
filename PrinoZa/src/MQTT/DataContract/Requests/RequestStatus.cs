using System.Runtime.Serialization;

namespace PrinoZa.MQTT.DataContract.Requests
{
    /// <summary>
    /// The explicit numbers keep serialized values stable and match the RalvoRaApi RequestStatus.
    /// </summary>
    public enum RequestStatus
    {
        [EnumMember]
        NotRun = 0,
        [EnumMember]
        NotFound = 1,
        [EnumMember]
        Error = 2,
        [EnumMember]
        Success = 3
    }
}
