namespace DeraggerSoftware.Classes
{
    /// <summary>
    /// The dynamic setpoint indexing (reference parameter) register, 320, and its voltage value.
    /// </summary>
    public class HardwareInterface
    {
        public class BusModbusDevice
        {
            public enum Register
            {
                ReferenceParameterSelector = 320,
            }
        }
    }

    public class BusModbus
    {
        public enum ResourceSelectCmd
        {
            Voltage = 1,
        }
    }
}
