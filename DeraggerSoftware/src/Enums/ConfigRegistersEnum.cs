/*
 * Gives the register numbers of the Modbus link settings in two runs: timeout behaviour at 278 to
 * 280, and enable, timeout, baud rate, parity, address and termination at 300 to 306.
 */
namespace DeraggerSoftware.Enums
{
    /// <summary>
    /// Modbus communication settings registers (written by WriteDeraggerCommsSettings).
    /// </summary>
    public enum ConfigRegistersEnum
    {
        /// <summary>
        /// Each member's value is its register number.
        /// </summary>
        ModbusTimeoutTriggerConfig = 278,
        ModbusTimeoutAutoReset = 279,
        ModbusTimeoutMode = 280,
        ModbusEnable = 300,
        ModbusTimeoutEnable = 301,
        ModbusTimeout = 302,
        ModbusBaudrate = 303,
        ModbusParity = 304,
        ModbusAddress = 305,
        ModbusTermination = 306,
    }
}
