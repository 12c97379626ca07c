/*
 * Wraps a SerialPort that opens with fixed 5-second read and write timeouts and shuts down without
 * leaving the framework's background event thread running. The constructor runs SerialPortFixer on
 * the port name, opens the port and clears both buffers. If a later step fails, it tears down what
 * it built and rethrows. Dispose goes through SafeDisconnect, which first uses reflection on
 * private framework fields to stop the event loop thread and wait for it, then closes the internal
 * stream and the port in that order. OpenPort retries the constructor with one-second pauses,
 * closing a previous wrapper first.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Reflection;
using System.Threading;
using log4net;

namespace PrinoZa.SerialIO
{
	/// <summary>
	/// Provide a stream connection over serial port
	/// </summary>
	public class SerialPortIo : ISerialPortIo
	{
		private readonly SerialPort _port;
		/// <summary>
		/// Captured from BaseStream during construction, because SafeDisconnect needs this stream
		/// to reach the event loop runner.
		/// </summary>
		private readonly Stream _internalSerialStream;

		/// <summary>
		/// Logger named after the runtime type, so a subclass logs under its own name. The static
		/// s_Log below serves the static helpers, which have no instance.
		/// </summary>
		protected ILog Log { get; private set; }

		private static readonly ILog s_Log = LogManager.GetLogger(typeof(SerialPortIo));

		/// <summary>
		/// Create a <see cref="SerialPortIo"/> from a <see cref="SerialPort"/> config
		/// </summary>
		/// <param name="portConfig">The port configuriation</param>
		public SerialPortIo(SerialPortConfig portConfig)
		{
			if (portConfig == null)
			{
				throw new ArgumentNullException("portConfig");
			}
			Log = LogManager.GetLogger(GetType());

			// Runs before the SerialPort object exists, so whatever it does to the named port is
			// done before Open.
			SerialPortFixer.Execute(portConfig.Name);

			// Parse the arguments
			var serialPort = new SerialPort(portConfig.Name, portConfig.BaudRate,
				portConfig.Parity, portConfig.DataBits, portConfig.StopBits)
			{
				RtsEnable = portConfig.RtsEnable,
				DtrEnable = portConfig.DtrEnable,
				ReadTimeout = 5000,
				WriteTimeout = 5000,

			};
			// Open sits outside the try below, so if Open throws, the exception leaves the
			// constructor directly and the catch cleanup does not run.
			serialPort.Open();

			try
			{
				// Extract the internal Stream for the sake of a finaliser hack in the Dispose(bool)
				_internalSerialStream = serialPort.BaseStream;
				_port = serialPort;
				// Reset all buffers to get us started
				_port.DiscardInBuffer();
				_port.DiscardOutBuffer();
			}
			catch (Exception ex)
			{
				// The field is still null here only if reading BaseStream itself threw; otherwise
				// the stream already captured is used.
				var internalSerialStream = _internalSerialStream;
				// If port failed to open retrieve stream from port object using reflection.
				// This is typically when port is not available.
				if (internalSerialStream == null)
				{
					// Reads the private field by name. If the running framework has no such field,
					// GetField returns null and the branch below gives up.
					FieldInfo fieldInfo = typeof(SerialPort).GetField("internalSerialStream", BindingFlags.Instance | BindingFlags.NonPublic);
					if (fieldInfo == null)
					{
						Log.WarnFormat("An exception occured while creating the serial port adaptor, the internal stream reference was not acquired and we were unable to get it using reflection. The serial port may not be accessible any further until the serial port object finalizer has been run: {0}", ex);
						throw;
					}
					internalSerialStream = (Stream)fieldInfo.GetValue(serialPort);
				}

				Log.DebugFormat("An error occurred while constructing the serial port adaptor: {0}", ex);
				// Closes the half-built port before rethrowing, so a failed constructor does not
				// leave the port held open for the next attempt.
				SafeDisconnect(serialPort, internalSerialStream);
				throw;
			}
		}

		public SerialPort Port
		{
			// Never null on a constructed instance, because any failure after _port is set makes
			// the constructor throw.
			get { return _port; }
		}

		public string PortName
		{
			get { return _port.PortName; }
		}

		public void Dispose()
		{
			Dispose(true);
		}

		// NOTE Acquire internalSerialStream, which is normally hidden, and
		//      dispose it before the main _port is disposed to prevent a 
		//      GC-thread lockup issue. Essentially disposing of a serial 
		//      port that is configured to listen for events will stop listening
		//      and shut down the event loop handler thread inadequately
		protected void Dispose(bool disposing)
		{
			// Runs whatever the value of disposing, so the port and stream are closed on either
			// path.
			SafeDisconnect(_port, _internalSerialStream);
			if (disposing)
			{
				GC.SuppressFinalize(this);
			}
		}

		// NOTE Interrupt the internal serial port thread that dotNet spawns
		//      to manage serial port events. I was experiencing the application
		//      randomly crashing whenever SerialPort.Dispose was called and the
		//      port was in event mode.
		private static void SafeDisconnect(SerialPort port, Stream internalSerialStream)
		{
			// NOTE Because we've done the following fix and successfully closed the port
			//      we don't need to leave this to the finaliser to tidy up.
			// See Microsoft Knowledgebase article 838059, "PRB: SerialPort Instances Continue
			// to Receive Events after the Port Is Disposed", http://support.microsoft.com/kb/838059
			GC.SuppressFinalize(port);
			// Both finalizers are suppressed before closing, so neither object is closed again by
			// finalization later.
			GC.SuppressFinalize(internalSerialStream);

			// The event loop thread must be stopped before the stream is closed, which is the
			// order the notes above describe.
			ShutdownEventLoopHandler(internalSerialStream);

			// Each close has its own try, so a failure closing the stream is logged and the port
			// still gets closed.
			try
			{
				s_Log.DebugFormat("Disposing internal serial stream");
				internalSerialStream.Close();
			}
			catch (Exception ex)
			{
				s_Log.DebugFormat("Exception in serial stream shutdown of port {0}: {1}", port.PortName, ex);
			}

			try
			{
				s_Log.DebugFormat("Disposing serial port");
				port.Close();
			}
			catch (Exception ex)
			{
				s_Log.DebugFormat("Exception in port {0} shutdown: {1}", port.PortName, ex);
			}
		}

		private static void ShutdownEventLoopHandler(Stream internalSerialStream)
		{
			try
			{
				s_Log.DebugFormat("Working around .NET SerialPort class Dispose bug");
				// Looks the field up on the stream's runtime type, since the internal stream class
				// is not public.
				var eventRunner = internalSerialStream.GetType().GetField("eventRunner", BindingFlags.Instance | BindingFlags.NonPublic);
				if (eventRunner == null)
				{
					s_Log.WarnFormat("Unable to find EventLoopRunner field. SerialPort workaround failure. Application may crash after disposing SerialPort unless .NET 1.1 unhandled exception policy is enabled from the application's config file.");
					return;
				}

				// If the field holds null, GetType throws NullReferenceException, and the outer
				// catch logs it.
				var eventRunnerInstance = eventRunner.GetValue(internalSerialStream);
				var eventRunnerType = eventRunnerInstance.GetType();
				var endEventLoopField = eventRunnerType.GetField("endEventLoop", BindingFlags.Instance | BindingFlags.NonPublic);
				var eventLoopEndedSignalField = eventRunnerType.GetField("eventLoopEndedSignal", BindingFlags.Instance | BindingFlags.NonPublic);
				var waitCommEventWaitHandleField = eventRunnerType.GetField("waitCommEventWaitHandle", BindingFlags.Instance | BindingFlags.NonPublic);
				if (endEventLoopField == null || eventLoopEndedSignalField == null || waitCommEventWaitHandleField == null)
				{
					s_Log.WarnFormat("Unable to find the EventLoopRunner internal wait handle or loop signal fields. SerialPort workaround failure. Application may crash after disposing SerialPort unless .NET 1.1 unhandled exception policy is enabled from the application's config file.");
					return;
				}

				s_Log.DebugFormat("Waiting for the SerialPort internal EventLoopRunner thread to finish...");
				var eventLoopEndedSignal = (WaitHandle)eventLoopEndedSignalField.GetValue(eventRunnerInstance);
				var waitCommEventWaitHandle = (ManualResetEvent)waitCommEventWaitHandleField.GetValue(eventRunnerInstance);
				// Setting endEventLoop asks the loop to exit. The handle set below wakes the loop
				// from its wait so it sees the flag.
				endEventLoopField.SetValue(eventRunnerInstance, true);
				// NOTE Normally wouldn't do a 'spin' here, but it doesn't work otherwise and signal
				//      endLoopHandler above is not enough
				do
				{
					// Signals again every 2000 ms until the ended signal fires. There is no limit
					// on the number of passes, so this thread waits as long as the loop keeps
					// running.
					waitCommEventWaitHandle.Set();
				} while (!eventLoopEndedSignal.WaitOne(2000));
				s_Log.DebugFormat("Wait completed. Now it is safe to continue disposal.");
			}
			catch (Exception ex)
			{
				// Errors are logged and not rethrown, so SafeDisconnect still goes on to close the
				// stream and the port.
				s_Log.ErrorFormat("SerialPort workaround failure. Application may crash after disposing SerialPort unless .NET 1.1 unhandled exception policy is enabled from the application's config file: {0}", ex);
			}
		}

		public static void ClosePort(SerialPortIo sIOPort)
		{
			if (null != sIOPort)
			{
				sIOPort.Dispose();
				sIOPort = null;
			}
		}

		/// <summary>
		/// In instances where the deragger is not yet connected to the PC it may take time for the Virtual COM port driver 
		/// to enumerate. Remote IO units are still number 1, 2, 3 whilst the deragger driver is enumerated last, maybe 
		/// 30 seconds after where it is on COM1.
		/// 
		/// If the code tries to Open the port, the driver will throw an exception. This function handles this condition
		/// by waiting for a second (to ease the processor load) between "retries" 
		/// </summary>
		/// <param name="spConfig"></param>
		/// <param name="retries"></param>
		/// <param name="oldPort"></param>
		/// <returns>Newly enumerated SerialPort, or NULL</returns>
		public static SerialPortIo OpenPort(SerialPortConfig spConfig, int retries, SerialPortIo oldPort)
		{
			// Stays null unless a constructor call succeeds, so the caller receives null after
			// every attempt fails.
			SerialPortIo sp = null;
			int retryCount = 0;

			// A do-while always makes at least one attempt, even when retries is 0 or negative.
			// With retries 2 and two failures, the sequence is: attempt, count 1, sleep; attempt,
			// count 2, sleep; then exit and return null, about 2 s in all.
			do
			{
				try
				{
					try
					{
						// oldPort is closed on every pass. Any exception from that close is
						// ignored, so the open still goes ahead.
						ClosePort(oldPort);
					}
					catch (Exception)
					{
					}

					// Any constructor failure, including a port that has not yet enumerated, is
					// swallowed and counts as one retry.
					sp = new SerialPortIo(spConfig);
					break;
				}
				catch (Exception)
				{
				}

				retryCount++;
				// The pause also runs after the last failed attempt, just before returning.
				Thread.Sleep(1000);

			} while (retryCount < retries);

			return sp;
		}
	}
}
