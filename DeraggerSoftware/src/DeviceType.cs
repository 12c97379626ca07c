using System;
using System.IO.Ports;
using log4net;
using Modbus.Device;
using Modbus.Utility;
using DeraggerSoftware.Classes;
using DeraggerSoftware.Utilities;

namespace DeraggerSoftware
{
    /// <summary>
    /// Type of device managed by the tool
    /// </summary>
    public enum DeviceType
    {
        /// <summary>
        /// The Local and FTP members name variants of the same two devices, Deragger and Keypad.
        /// </summary>
        Deragger,
        DeraggerLocal,
        DeraggerFTP,
        Keypad,
        KeypadLocal,
        KeypadFTP,
    }
}
