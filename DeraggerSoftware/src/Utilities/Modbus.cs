namespace DeraggerSoftware.Utilities
{
    public class Modbus
    {
        public Modbus()
        {
        }

        /// <summary>
        /// Utility to convert a Modbus Register Number into a Modbus address.
        /// </summary>
        /// <param name="theRegister">The Modbus Register to convert</param>
        /// <returns>The Modbus address to use</returns>
        public static ushort GetAddress(ushort theRegister)
        {
            ushort address = 0;

            // Register numbers are 1-based and addresses 0-based, so register 1 gives address 0.
            // Register 0 wraps to 65535.
            address = (ushort)(theRegister - 1);

            return address;
        }
    }
}
