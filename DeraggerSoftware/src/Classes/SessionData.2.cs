using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.OleDb;
using System.Diagnostics;
using System.Windows.Forms;
using Modbus.Device;
using DeraggerSoftware.Configuration;
using DeraggerSoftware.Controls;
using DeraggerSoftware.Dialogs;

namespace DeraggerSoftware.Classes
{
	public static class SessionData
	{
		static List<DeraggerCommsRequest> deraggerMessagesPriority01 = new List<DeraggerCommsRequest>();
		static List<DeraggerCommsRequest> deraggerMessagesPriority02 = new List<DeraggerCommsRequest>();

		public enum DynamicSetpointType
		{
			Uninitialized=0,
			Disabled,
			Frequency,
			Voltage,
			Ana01,
			Ana02
		}

		/// <summary>
		/// Defines assignment options for analogue output and other functions.
		/// Must agree with the device firmware
		/// </summary>
		public enum InputOutputFunction
		{
			Unassigned = 0,
			Reset,

			Softstart,
			PulsedEnergyOutput,
			StarDelta,

			AssignedToComms,
			DigitalFlowVolume,
			OutputAlarmAssignment,
		};

		public static String CommandLineDRGFile { get; set; }

		public static bool AutoReconnect { get; set; }		// Automatically re-open the serial port on a comms fault

		public static bool AutoReadEnabled { get; set; }

		public static BackgroundWorker DeraggerCommsManagerBGW { get; set; }

		/// <summary>
		/// Holds the highest priority queued events messages for the deragger
		/// </summary>
		public static List<DeraggerCommsRequest> DeraggerMessagesPriority01
		{
			get
			{
				return deraggerMessagesPriority01;
			}
		}

		/// <summary>
		/// Holds lower priority queued events messages for the deragger
		/// </summary>
		public static List<DeraggerCommsRequest> DeraggerMessagesPriority02
		{
			get
			{
				return deraggerMessagesPriority02;
			}
		}

		public static Dictionary<ushort, ushort> RegisterReadAllCollection { get; set; }

		/// <summary>
		/// Serial port COMMs to deragger.
		/// </summary>
		public static SerialPortIo DeraggerComms { get; set; }

		/// <summary>
		/// Mod Bus comms to Deragger.
		/// </summary>
		public static IModbusSerialMaster MBUSMasterDeragger { get; set; }

		/// <summary>
		/// Connection status between PC and Deragger device.
		/// </summary>
		public static EnumData.ConnectionStatus ConnectionStatus { get; set; }

		/// <summary>
		/// Write all settings to deragger.
		/// </summary>
		public static bool WriteAllSettingsEnabled { get; set; }

		/// <summary>
		/// Store the current control on the Main Form.
		/// </summary>
		public static Control CurrentControl { get; set; }

		/// <summary>
		/// Reference to root form that contains all tab pages
		/// </summary>
		public static Form MainForm { get; set; }

		public static DeraggerSettings DeraggerSetting { get; set; }

		/// <summary>
		/// Unique 16 bit value in flash indicating userId that is logged in.
		/// </summary>
		public static ushort LoggedInUserID { get; set; }

		public static ushort LoggedInUserPWD { get; set; }

		/// <summary>
		/// Unique 16 bit value in flash indicating the slaveAddress that is logged in. 
		/// </summary>
		public static byte LoggedInSlaveID { get; set; }
		
		// Each function will need to explicitly resume this
		public static bool SuspendCommsRequests { get; set; }

		public static InputOutputFunction OP_Assignment { get; set; }
		public static DateTime CountersSavedInFileTimeStamp { get; set; }

		public static bool RestrictedAccess { get; set; }

		public static bool OfflineLogin { get; set; }

		public static FirmwareFileVersionInfo FirmwareFileVersionInfo { get; set; }

		public static void ReInitialize()
		{
			ReadSSRAssignment = false;

			EventLogIndex = 0;
			DeraggerSetting.DeraggerEvents.EventList.Clear();

			FirmwareVersionInitialized = false;
			FirmwareFileVersionInfo = null;
			FirmwareVersion = null;

			DeraggerSetting.DeraggerTestDocumentation.FirmwareVersion = string.Empty;
		}

		public static void LoadSessionDataFromDeragger()
		{
			DeraggerSetting.LoadSessionDataFromDeragger();
		}

		public static bool FirmwareVersionInitialized { get; set; }

		public static VersionNumber FirmwareVersion { get; set; }

		public static int HardwareRevisionNumber { get; set; }

		public static Stopwatch LoggedInStopwatch { get; set; }

		public static int CommsReadWriteTimeoutMs { get; set; }

		public static object ReadAllCollectionLock = new object();

		public static ushort GetRegisterValue(ushort register)
		{
			ushort val = 0;
			lock (ReadAllCollectionLock)
			{
				val = RegisterReadAllCollection[register];
			}
			return val;
		}

		public static bool UseMappableInputsOutputs { get; set; }

		public static bool AddCommsRequest(DeraggerCommsRequest request, bool bAllowDuplicates, int priority)
		{
			bool bAdded = true;

			if (SuspendCommsRequests && !(request is UpdateFirmwareRequest) && !(request is WriteLoginMessageToDeragger) && !(request is EnableAppRequest))
			{
				DeleteAllCommsRequests();
				return bAdded;
			}

			if (request is CancelCommsRequest)
			{
				// This is not queued, so if BGW is already running, stop it
				if (DeraggerCommsManagerBGW.IsBusy)
					DeraggerCommsManagerBGW.CancelAsync();
			}
			else if(IsConnectedToDeragger() || (request is RefreshScreenRequest) || (request is LoadDefaultsRequest) || (request is UpdateFirmwareRequest) )
			{
				if (bAllowDuplicates)
				{
					if (priority <= 1)
					{
						DeraggerMessagesPriority01.Add(request);
					}
					else
					{
						DeraggerMessagesPriority02.Add(request);
					}
				}
				else
				{
					if (priority <= 1)
					{
						if (!DeraggerMessagesPriority01.Contains(request))
						{
							DeraggerMessagesPriority01.Add(request);
						}
					}
					else
					{
						if (!DeraggerMessagesPriority02.Contains(request))
						{
							DeraggerMessagesPriority02.Add(request);
						}
					}
				}
			}
			else
			{
				if (request is DeraggerReadRequest)
				{
					if(request.ShowNoConnectionMsgBox)
						MessageBox.Show("Failed to read from deragger ! Check connection status","Connection Required");
				}
				else
				{
					// These are the write actions occurring when no comms are present
					if (request.ShowNoConnectionMsgBox)
						MessageBox.Show("Failed to write to deragger ! Check connection status", "Connection Required");

				}

				bAdded = false;
			}
			return bAdded;
		}

		/// <summary>
		/// Extract the next DeraggerCommsRequest object to be processed.
		/// 
		/// If none are available, return NULL
		/// 
		/// Priority01 are actions initiated by the USER, Priority02 are actions generated in program
		/// </summary>
		/// <returns></returns>
		public static DeraggerCommsRequest DeQueueCommsRequest()
		{
			DeraggerCommsRequest request = null;
			try
			{
				if (DeraggerCommsManagerBGW.IsBusy)
				{
					// still talking
				}
				else
				{
					if (DeraggerMessagesPriority01.Count > 0)	// assumes that DeraggerMessagesPriority01 is the HIGHER priority list
					{
						request = DeraggerMessagesPriority01[0];
						DeraggerMessagesPriority01.RemoveAt(0);
					}
					else
					{
						int count = DeraggerMessagesPriority02.Count;
						if (count > 0)
						{
							request = DeraggerMessagesPriority02[0];
							DeraggerMessagesPriority02.RemoveAt(0);
						}
					}
				}
			}
			catch (Exception)
			{
				// drop out NULL
			}
			return request;
		}

		public static void DeleteAllCommsRequests()
		{
			if (IsConnectedToDeragger() == false)
			{
				deraggerMessagesPriority01.Clear();
				deraggerMessagesPriority02.Clear();
			}
		}

		public static bool IsConnectedToDeragger()
		{
			bool bConnected = false;
			if (SessionData.ConnectionStatus == EnumData.ConnectionStatus.AttemptingConnection ||
				SessionData.ConnectionStatus == EnumData.ConnectionStatus.FileView ||
				 SessionData.ConnectionStatus == EnumData.ConnectionStatus.Disconnected)
			{
				bConnected = false;
			}
			else
			{
				bConnected = true;
			}
			return bConnected;
		}
	}
}
