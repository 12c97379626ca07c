using System;

namespace DeraggerSoftware.Classes
{
    /// <summary>
    /// Any is the last member, so adding a port type before it changes its numeric value.
    /// </summary>
    public enum COMPORTTYPE
    {
        GALNOZO_KeyPad,
        GALNOZO_USB,
        Any
    }

    public interface ISerialPortIo:IDisposable
    {
        /// <summary>
        /// name of the port used for the entiere SW 
        /// </summary>
        string PortName
        {
            get;
        }
    }
}
