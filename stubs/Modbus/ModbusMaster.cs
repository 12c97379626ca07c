// Stand-in for the masters of the NModbus-shaped Modbus library (not served here): Modbus.Device.ModbusDevice,
// ModbusMaster, IModbusSerialMaster, ModbusSerialMaster (RTU over a SerialPort) and ModbusIpMaster (TCP),
// with Read Holding Registers (FC 03) and Write Multiple Registers (FC 16).
using System;
using System.IO;
using System.IO.Ports;
using System.Net.Sockets;
using System.Threading.Tasks;
using Modbus.IO;

namespace Modbus.Device
{
	public abstract class ModbusDevice : IDisposable
	{
		protected ModbusDevice(ModbusTransport transport)
		{
			Transport = transport;
		}

		public ModbusTransport Transport { get; private set; }

		public void Dispose()
		{
			Transport.Dispose();
		}
	}

	public abstract class ModbusMaster : ModbusDevice
	{
		protected ModbusMaster(ModbusTransport transport)
			: base(transport)
		{
		}

		/// <summary>FC 03: reads numberOfPoints (1-125) holding registers from startAddress.</summary>
		public ushort[] ReadHoldingRegisters(byte slaveAddress, ushort startAddress, ushort numberOfPoints)
		{
			if (numberOfPoints < 1 || numberOfPoints > 125)
				throw new ArgumentOutOfRangeException("numberOfPoints");
			byte[] reply = Transport.UnicastMessage(slaveAddress, new byte[]
			{
				3, (byte)(startAddress >> 8), (byte)startAddress, (byte)(numberOfPoints >> 8), (byte)numberOfPoints
			});
			if (reply[1] != numberOfPoints * 2)
				throw new IOException("Reply holds " + reply[1] + " bytes instead of " + numberOfPoints * 2 + ".");
			ushort[] registers = new ushort[numberOfPoints];
			for (int i = 0; i < numberOfPoints; i++)
				registers[i] = (ushort)(reply[2 + 2 * i] << 8 | reply[3 + 2 * i]);
			return registers;
		}

		/// <summary>FC 16: writes data (1-123 registers) from startAddress.</summary>
		public void WriteMultipleRegisters(byte slaveAddress, ushort startAddress, ushort[] data)
		{
			if (data == null || data.Length < 1 || data.Length > 123)
				throw new ArgumentOutOfRangeException("data");
			byte[] pdu = new byte[6 + 2 * data.Length];
			pdu[0] = 16;
			pdu[1] = (byte)(startAddress >> 8);
			pdu[2] = (byte)startAddress;
			pdu[4] = (byte)data.Length;
			pdu[5] = (byte)(2 * data.Length);
			for (int i = 0; i < data.Length; i++)
			{
				pdu[6 + 2 * i] = (byte)(data[i] >> 8);
				pdu[7 + 2 * i] = (byte)data[i];
			}
			byte[] reply = Transport.UnicastMessage(slaveAddress, pdu);
			if ((reply[1] << 8 | reply[2]) != startAddress || (reply[3] << 8 | reply[4]) != data.Length)
				throw new IOException("Write reply does not echo the start address and quantity.");
		}

		public Task WriteMultipleRegistersAsync(byte slaveAddress, ushort startAddress, ushort[] data)
		{
			return Task.Run(() => WriteMultipleRegisters(slaveAddress, startAddress, data));
		}
	}

	public interface IModbusSerialMaster : IDisposable
	{
		ModbusSerialTransport Transport { get; }

		ushort[] ReadHoldingRegisters(byte slaveAddress, ushort startAddress, ushort numberOfPoints);

		void WriteMultipleRegisters(byte slaveAddress, ushort startAddress, ushort[] data);
	}

	public class ModbusSerialMaster : ModbusMaster, IModbusSerialMaster
	{
		private ModbusSerialMaster(ModbusSerialTransport transport)
			: base(transport)
		{
		}

		ModbusSerialTransport IModbusSerialMaster.Transport
		{
			get { return (ModbusSerialTransport)Transport; }
		}

		/// <summary>An RTU master over a port the caller has opened and configured.</summary>
		public static ModbusSerialMaster CreateRtu(SerialPort serialPort)
		{
			return new ModbusSerialMaster(new ModbusSerialTransport(serialPort));
		}
	}

	public class ModbusIpMaster : ModbusMaster
	{
		private ModbusIpMaster(ModbusTransport transport)
			: base(transport)
		{
		}

		/// <summary>A Modbus TCP master over a connected client.</summary>
		public static ModbusIpMaster CreateIp(TcpClient tcpClient)
		{
			return new ModbusIpMaster(new ModbusIpTransport(tcpClient));
		}
	}
}
