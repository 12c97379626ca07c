// Stand-in for Modbus.SlaveException of the NModbus-shaped Modbus library (not served here):
// raised when the device answers a request with a Modbus exception response.
using System;

namespace Modbus
{
	public class SlaveException : Exception
	{
		public SlaveException(byte slaveAddress, byte functionCode, byte exceptionCode)
			: base(string.Format("Slave {0} answered function {1} with exception code {2}.", slaveAddress, functionCode, exceptionCode))
		{
			SlaveAddress = slaveAddress;
			FunctionCode = functionCode;
			SlaveExceptionCode = exceptionCode;
		}

		public byte SlaveAddress { get; private set; }

		public byte FunctionCode { get; private set; }

		public byte SlaveExceptionCode { get; private set; }
	}
}
