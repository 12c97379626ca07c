using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace DeraggerSoftware.Classes
{
    /// <summary>
    /// /::========================================================::\\
    /// <!--       Entity Class DeraggerCommsRequest        -->
    /// \\::========================================================::/
    /// </summary>
    /// <remarks>
    /// This class defines the Deragger Communications Request entity and the relationship(s) that it has with other entities.
    /// </remarks>
    public class DeraggerCommsRequest : IEquatable<DeraggerCommsRequest>
    {
        public DeraggerCommsRequest()
        {
            // A new request defaults to showing the no-connection message box, so each caller has
            // to opt out explicitly.
            ShowNoConnectionMsgBox = true;
        }

        /// <summary>
        /// /::========================================================::\\
        /// <!--       Class Member Definitions        -->
        /// \\::========================================================::/
        /// </summary>
        public bool Success { get; set; }

        public bool ShowNoConnectionMsgBox { get; set; }

        /// <summary>
        /// Two requests count as equal whenever they are non-null and of exactly the same runtime
        /// type; no property values are compared. For example, two WriteRTC objects holding
        /// different times are equal. A subclass object is never equal to a base-class object,
        /// because GetType gives the most derived type.
        /// </summary>
        public bool Equals(DeraggerCommsRequest other)
        {
            if (other != null && this.GetType() == other.GetType())
                return true;
            else
                return false;
        }
    }

    /// <summary>
    /// /::========================================================::\\
    /// <!--       Entity Class DeraggerReadRequest        -->
    /// \\::========================================================::/
    /// </summary>
    /// <remarks>
    /// This class defines the Deragger Read Request entity and the relationship(s) that it has with other entities.
    /// </remarks>
    public class DeraggerReadRequest : DeraggerCommsRequest
    {
    }

    /// <summary>
    /// /::========================================================::\\
    /// <!--       Entity Class DeraggerWriteRequest        -->
    /// \\::========================================================::/
    /// </summary>
    /// <remarks>
    /// This class defines the Deragger Write Request entity and the relationship(s) that it has with other entities.
    /// </remarks>
    public class DeraggerWriteRequest : DeraggerCommsRequest
    {
    }

    /// <summary>
    /// /::========================================================::\\
    /// <!--       Entity Class CancelCommsRequest        -->
    /// \\::========================================================::/
    /// </summary>
    /// <remarks>
    /// This class defines the Cancel Communications Request entity and the relationship(s) that it has with other entities.
    /// </remarks>
    public class CancelCommsRequest : DeraggerCommsRequest
    {

    }

    /// <summary>
    /// /::========================================================::\\
    /// <!--       Entity Class WriteLoginMessageToDeragger        -->
    /// \\::========================================================::/
    /// </summary>
    /// <remarks>
    /// This class defines the Write Login message to Deragger entity and the relationship(s) that it has with other entities.
    /// </remarks>
    public class WriteLoginMessageToDeragger : DeraggerWriteRequest
    {
        /// <summary>
        /// User name and password are each held as a single UInt16 word, so each ranges from 0 to
        /// 65535.
        /// </summary>
        public WriteLoginMessageToDeragger(UInt16 _userName, UInt16 _password)
        {
            UserName = _userName;
            Password = _password;
        }

        /// <summary>
        /// /::========================================================::\\
        /// <!--       Class Member Definitions        -->
        /// \\::========================================================::/
        /// </summary>
        public UInt16 UserName { get; set; }
        
        public UInt16 Password { get; set; }            
    }

    /// <summary>
    /// /::========================================================::\\
    /// <!--       Entity Class WriteLogoutMessageToDeragger        -->
    /// \\::========================================================::/
    /// </summary>
    /// <remarks>
    /// This class defines the Write Logout message to Deragger entity and the relationship(s) that it has with other entities.
    /// </remarks>
    public class WriteLogoutMessageToDeragger : DeraggerWriteRequest
    {
        public WriteLogoutMessageToDeragger()
        {
        }        
    }

    /// <summary>
    /// /::========================================================::\\
    /// <!--       Entity Class RefreshScreenRequest        -->
    /// \\::========================================================::/
    /// </summary>
    /// <remarks>
    /// This class defines the Refresh Screen Request entity and the relationship(s) that it has with other entities.
    /// </remarks>
    public class RefreshScreenRequest : DeraggerCommsRequest
    {
        /// <summary>
        /// OpenedDRG starts false, so a refresh is treated as not coming from an opened file unless
        /// the caller sets it.
        /// </summary>
        public RefreshScreenRequest()
        {
            OpenedDRG = false;
        }

        /// <summary>
        /// /::========================================================::\\
        /// <!--       Class Member Definitions        -->
        /// \\::========================================================::/
        /// </summary>
        public Boolean OpenedDRG { get; set; }
    }

    /// <summary>
    /// /::========================================================::\\
    /// <!--       Entity Class LoadDefaultsRequest        -->
    /// \\::========================================================::/
    /// </summary>
    /// <remarks>
    /// This class defines the Load Defaults Request entity and the relationship(s) that it has with other entities.
    /// </remarks>
    public class LoadDefaultsRequest : DeraggerCommsRequest
    {
    }

    /// <summary>
    /// /::========================================================::\\
    /// <!--       Entity Class ReadAllSessionData        -->
    /// \\::========================================================::/
    /// </summary>
    /// <remarks>
    /// This class defines the Read All Session Data entity and the relationship(s) that it has with other entities.
    /// </remarks>
    public class ReadAllSessionData : DeraggerReadRequest
    {
    }

    /// <summary>
    /// /::========================================================::\\
    /// <!--       Entity Class FirmwareUpdateDoBackup        -->
    /// \\::========================================================::/
    /// </summary>
    /// <remarks>
    /// This class defines the Firmware Update Do Backup entity and the relationship(s) that it has with other entities.
    /// </remarks>
    public class FirmwareUpdateDoBackup : DeraggerReadRequest
    {
    }

    /// <summary>
    /// /::========================================================::\\
    /// <!--       Entity Class ReadAllData        -->
    /// \\::========================================================::/
    /// </summary>
    /// <remarks>
    /// This class defines the Read All Data entity and the relationship(s) that it has with other entities.
    /// </remarks>
    public class ReadAllData : DeraggerReadRequest
    {
    }

    /// <summary>
    /// /::========================================================::\\
    /// <!--       Entity Class ReadSingleRegister        -->
    /// \\::========================================================::/
    /// </summary>
    /// <remarks>
    /// This class defines the Read Single Register entity and the relationship(s) that it has with other entities.
    /// </remarks>
    public class ReadSingleRegister : DeraggerReadRequest
    {
        /// <summary>
        /// With this constructor Register and Value stay 0 until set.
        /// </summary>
        public ReadSingleRegister()
        {
        }

        /// <summary>
        /// /::========================================================::\\
        /// <!--       ReadSingleRegister        -->
        /// \\::========================================================::/
        /// ReadSingleRegister
        /// </summary>
        public ReadSingleRegister(UInt16 _register)
        {
            Register = _register;
        }

        /// <summary>
        /// /::========================================================::\\
        /// <!--       Class Member Definitions        -->
        /// \\::========================================================::/
        /// </summary>
        public UInt16 Register { get; set; }

        public UInt16 Value { get; set; }

        /// <summary>
        /// This Success is declared again here, separate from the inherited
        /// DeraggerCommsRequest.Success. Code that holds the object through a base-class reference
        /// reads and writes the inherited one, not this one.
        /// </summary>
        public bool Success { get; set; }
    }
   
    /// <summary>
    /// /::========================================================::\\
    /// <!--       Entity Class ReadCurrentLogin        -->
    /// \\::========================================================::/
    /// </summary>
    /// <remarks>
    /// This class defines the Read Current Login entity and the relationship(s) that it has with other entities.
    /// </remarks>
    public class ReadCurrentLogin : ReadSingleRegister
    {
        public ReadCurrentLogin()
        {
            // Fixes the register at 2, so every login read targets the same register without the
            // caller passing it.
            Register = 2;
        }
    }

    /// <summary>
    /// /::========================================================::\\
    /// <!--       Entity Class ReadAlarmOutputStatus        -->
    /// \\::========================================================::/
    /// </summary>
    /// <remarks>
    /// This class defines the Read Alarm Output Status entity and the relationship(s) that it has with other entities.
    /// </remarks>
    public class ReadAlarmOutputStatus : ReadSingleRegister
    {
        /// <summary>
        /// The register is supplied by the caller and not checked.
        /// </summary>
        public ReadAlarmOutputStatus(UInt16 _register)
        {
            Register = _register;
        }
    }

    /// <summary>
    /// /::========================================================::\\
    /// <!--       Entity Class ReadRegisterContinueOnFail        -->
    /// \\::========================================================::/
    /// </summary>
    /// <remarks>
    /// This class defines the Read Register Continue On Fail entity and the relationship(s) that it has with other entities.
    /// </remarks>
    public class ReadRegisterContinueOnFail : ReadSingleRegister
    {
        /// <summary>
        /// Behaves like ReadSingleRegister with a caller-supplied register. Its distinct type is
        /// what marks it, since Equals compares only types.
        /// </summary>
        public ReadRegisterContinueOnFail(UInt16 _register)
        {
            Register = _register;
        }
    }

    /// <summary>
    /// /::========================================================::\\
    /// <!--       Entity Class RegisterDataValue        -->
    /// \\::========================================================::/
    /// </summary>
    /// <remarks>
    /// This class defines the Register Data Value entity and the relationship(s) that it has with other entities.
    /// </remarks>
    public class RegisterDataValue
    {
        public RegisterDataValue()
        {
        }

        /// <summary>
        /// Timestamp and Value are private properties, so they can only be set through this
        /// constructor or read from inside the class.
        /// </summary>
        public RegisterDataValue(DateTime _timestamp, ushort _value)
        {
            Timestamp = _timestamp;
            Value = _value;
        }

        /// <summary>
        /// /::========================================================::\\
        /// <!--       Class Member Definitions        -->
        /// \\::========================================================::/
        /// </summary>
        private DateTime Timestamp { get; set; }

        private ushort Value { get; set; }
    }

    /// <summary>
    /// /::========================================================::\\
    /// <!--       Entity Class MultiRegisterDataRead        -->
    /// \\::========================================================::/
    /// </summary>
    /// <remarks>
    /// This class defines the Multi Register Data Read entity and the relationship(s) that it has with other entities.
    /// </remarks>
    public class MultiRegisterDataRead : DeraggerReadRequest
    {
        /// <summary>
        /// Registers starts as an empty dictionary, so callers can add entries without a null
        /// check. Each register number can appear only once; adding a duplicate key throws
        /// ArgumentException.
        /// </summary>
        public MultiRegisterDataRead()
        {
            Registers = new Dictionary<ushort, RegisterDataValue>();
        }   

        /// <summary>
        /// /::========================================================::\\
        /// <!--       Class Member Definitions        -->
        /// \\::========================================================::/
        /// </summary>
        public Dictionary<UInt16,RegisterDataValue> Registers { get; set; }
    }

    /// <summary>
    /// /::========================================================::\\
    /// <!--       Entity Class FastScanRead        -->
    /// \\::========================================================::/
    /// </summary>
    /// <remarks>
    /// This class defines the Fast Scan Read entity and the relationship(s) that it has with other entities.
    /// </remarks>
    public class FastScanRead : DeraggerReadRequest
    {
        /// <summary>
        /// Wraps the single register in a one-item list, so both constructors present
        /// RegistersToLog the same way. StopSample starts false, so sampling runs until a caller
        /// sets it.
        /// </summary>
        public FastScanRead(UInt16 _register, int _timeInterval, int _maxSampleTime)
        {
            RegistersToLog = new List<ushort>();
            RegistersToLog.Add(_register);

            TimeInterval = _timeInterval;

            MaxSampleTime = _maxSampleTime;

            StopSample = false;
        }

        /// <summary>
        /// The registers are copied into a new list, so later changes to the caller's list do not
        /// affect this request. A null list throws from AddRange.
        /// </summary>
        public FastScanRead(List<UInt16> _registers, int _timeInterval, int _maxSampleTime)
        {
            RegistersToLog = new List<ushort>();
            RegistersToLog.AddRange(_registers);

            TimeInterval = _timeInterval;

            MaxSampleTime = _maxSampleTime;

            StopSample = false;
        }

        public List<UInt16> RegistersToLog { get; set; }

        /// <summary>
        /// Neither constructor assigns Values, so it stays null until someone sets it. Because it
        /// is keyed by DateTime, two samples with the same timestamp cannot both be stored.
        /// </summary>
        public Dictionary<DateTime, UInt16> Values { get; set; }

        /// <summary>
        /// TimeInterval and MaxSampleTime are stored exactly as given; no unit or range is checked
        /// here.
        /// </summary>
        public int TimeInterval { get; set; }

        public int MaxSampleTime { get; set; }

        public Boolean StopSample { get; set; }
    }

    public class DynamicSPDataRead : DeraggerReadRequest
    {
        /// <summary>
        /// StopSample starts false, so reading continues until a caller sets it.
        /// </summary>
        public DynamicSPDataRead(UInt16 _registerX, UInt16 _registerY)
        {
            XAxisRegister = _registerX;
            YAxisRegister = _registerY;
            StopSample = false;
        }

        public UInt16 XAxisRegister { get; set; }

        public UInt16 YAxisRegister { get; set; }

        public Boolean StopSample { get; set; }
    }

    /// <summary>
    /// /::========================================================::\\
    /// <!--       Entity Class DeraggerEvent        -->
    /// \\::========================================================::/
    /// </summary>
    /// <remarks>
    /// This class defines the Deragger Event entity and the relationship(s) that it has with other entities.
    /// </remarks>
    public class DeraggerEvent : IEquatable<DeraggerEvent>
    {
        public DeraggerEvent()
        {
        }

        public DeraggerEvent(Int32 _code, string _text, DateTime _timeStamp)
        {
            Code = _code;
            Text = _text;
            TimeStamp = _timeStamp;
        }

        /// <summary>
        /// This copies the three fields into a new instance. Passing null throws
        /// NullReferenceException on the first property read.
        /// </summary>
        public DeraggerEvent(DeraggerEvent _deraggerError)
        {
            Code = _deraggerError.Code;
            Text = _deraggerError.Text;
            TimeStamp = _deraggerError.TimeStamp;
        }

        /// <summary>
        /// /::========================================================::\\
        /// <!--       Class Member Definitions        -->
        /// \\::========================================================::/
        /// </summary>
        public Int32 Code { get; set; }

        public string Text { get; set; }

        public DateTime TimeStamp { get; set; }

        /// <summary>
        /// Any object that is null or not a DeraggerEvent compares unequal. Otherwise this hands
        /// over to the typed Equals, so both overloads share one rule.
        /// </summary>
        public override bool Equals(object obj)
        {
            DeraggerEvent objAsDeraggerEvent = obj as DeraggerEvent;
            if (objAsDeraggerEvent == null)
                return false;
            else
                return Equals(objAsDeraggerEvent);
        }

        /// <summary>
        /// Events match when both TimeStamp and Code are equal; Text is ignored. Two entries with
        /// the same code and time but different text are therefore treated as the same event.
        /// </summary>
        public bool Equals(DeraggerEvent other)
        {
            bool isEqual = false;

            if (other == null)
                return false;

            if (TimeStamp.Equals(other.TimeStamp))
            {
                if (Code.Equals(other.Code))
                {
                    isEqual = true;
                }
            }

            return isEqual;
        }
    }

    /// <summary>
    /// /::========================================================::\\
    /// <!--       Entity Class ReadLoggedEventEntries        -->
    /// \\::========================================================::/
    /// </summary>
    /// <remarks>
    /// This class defines the Read Logged Event Entries entity and the relationship(s) that it has with other entities.
    /// </remarks>
    public class ReadLoggedEventEntries : DeraggerReadRequest
    {
        /// <summary>
        /// NumberOfEventsToRead is a UInt16, so at most 65535 entries can be requested. A request
        /// of 0 is accepted as is.
        /// </summary>
        public ReadLoggedEventEntries(UInt16 _numEntries)
        {
            NumberOfEventsToRead = _numEntries;
        }

        /// <summary>
        /// /::========================================================::\\
        /// <!--       Class Member Definitions        -->
        /// \\::========================================================::/
        /// </summary>
        public List<DeraggerEvent> EventList
        {
            get { return eventList;}
            set { eventList = value;}
            
        }
        /// <summary>
        /// The list starts empty rather than null, so a read that returns nothing still gives a
        /// list with Count 0.
        /// </summary>
        private List<DeraggerEvent> eventList = new List<DeraggerEvent>();

        public UInt16 NumberOfEventsToRead { get; set; }
    }

    /// <summary>
    /// /::========================================================::\\
    /// <!--       Entity Class ReadLogsToSerialize        -->
    /// \\::========================================================::/
    /// </summary>
    /// <remarks>
    /// This class defines the Read Logs To Serialize entity and the relationship(s) that it has with other entities.
    /// </remarks>
    public class ReadLogsToSerialize : DeraggerReadRequest
    {        
    }

    /// <summary>
    /// /::========================================================::\\
    /// <!--       Entity Class ReadUserAndConfigurationChangeLog        -->
    /// \\::========================================================::/
    /// </summary>
    /// <remarks>
    /// This class defines the Read User And Configuration Change Log entity and the relationship(s) that it has with other entities.
    /// </remarks>
    public class ReadUserAndConfigurationChangeLog : ReadLoggedEventEntries
    {
        /// <summary>
        /// Passes the count to ReadLoggedEventEntries, so it reuses the same EventList and count
        /// handling. Its distinct type is what marks it.
        /// </summary>
        public ReadUserAndConfigurationChangeLog(ushort numEntries)
            : base(numEntries)
        {
        }
    }

    /// <summary>
    /// /::========================================================::\\
    /// <!--       Entity Class DailyCounterValues        -->
    /// \\::========================================================::/
    /// </summary>
    /// <remarks>
    /// This class defines the Daily Counter Values entity and the relationship(s) that it has with other entities.
    /// </remarks>
    public class DailyCounterValues
    {
        public DailyCounterValues()
        {
        }

        /// <summary>
        /// /::========================================================::\\
        /// <!--       Class Member Definitions        -->
        /// \\::========================================================::/
        /// </summary>
        public DateTime Date { get; set; }

        /// <summary>
        /// Each numeric field has a matching string; the two are set independently, and nothing
        /// here keeps them in step.
        /// </summary>
        public string DateStr { get; set; }

        public int RunTime { get; set; }

        public string RunTimeStr { get; set; }

        public string CurrentStr { get; set; }

        public double Current { get; set; }
        
        public double Power { get; set; }
        
        public string PowerStr { get; set; }

        public double TotalizedOutFlow { get; set; }

        public string TotalizedOutFlowStr { get; set; }

        public double TotalizedOutFlowWhilstPumpRunning { get; set; }

        public string TotalizedOutFlowWhilstPumpRunningStr { get; set; }

        public double EnergyConsumed { get; set; }

        public string EnergyConsumedStr { get; set; }
        
    }

    /// <summary>
    /// /::========================================================::\\
    /// <!--       Entity Class ReadDailyCounters        -->
    /// \\::========================================================::/
    /// </summary>
    /// <remarks>
    /// This class defines the Read Daily Counters entity and the relationship(s) that it has with other entities.
    /// </remarks>
    public class ReadDailyCounters : DeraggerReadRequest
    {
        /// <summary>
        /// The number of days is a UInt16 and is not checked here; 0 is accepted.
        /// </summary>
        public ReadDailyCounters(UInt16 numberOfDaysToRead)
        {
            NumberOfDaysToRead = numberOfDaysToRead;
        }

        /// <summary>
        /// /::========================================================::\\
        /// <!--       Class Member Definitions        -->
        /// \\::========================================================::/
        /// </summary>
        public List<DailyCounterValues> DailyCounterCollection
        {
            get { return dailyCounterCollection; }
            set { dailyCounterCollection = value; }
        }
        /// <summary>
        /// Starts as an empty list so that callers can iterate without a null check.
        /// </summary>
        private List<DailyCounterValues> dailyCounterCollection = new List<DailyCounterValues>();

        public UInt16 NumberOfDaysToRead { get; set; }

        /// <summary>
        /// VolumeUnits stays null until assigned.
        /// </summary>
        public string VolumeUnits { get; set; }
    }

    /// <summary>
    /// /::========================================================::\\
    /// <!--       Entity Class DailyLogsErase        -->
    /// \\::========================================================::/
    /// </summary>
    /// <remarks>
    /// This class defines the Daily Logs Erase entity and the relationship(s) that it has with other entities.
    /// </remarks>
    public class DailyLogsErase : DeraggerWriteRequest
    {
        /// <summary>
        /// The log to erase is chosen by an EraseLog.LogID value held as given.
        /// </summary>
        public DailyLogsErase(EraseLog.LogID _logID)
        {
            LogID = _logID;
        }

        /// <summary>
        /// /::========================================================::\\
        /// <!--       Class Member Definitions        -->
        /// \\::========================================================::/
        /// </summary>
        public EraseLog.LogID LogID { get; set; }
    }

    /// <summary>
    /// /::========================================================::\\
    /// <!--       Entity Class DailyEnergyLogValues        -->
    /// \\::========================================================::/
    /// </summary>
    /// <remarks>
    /// This class defines the Daily Energy Log Values entity and the relationship(s) that it has with other entities.
    /// </remarks>
    public class DailyEnergyLogValues
    {
        public DailyEnergyLogValues()
        {
        }

        /// <summary>
        /// /::========================================================::\\
        /// <!--       Class Member Definitions        -->
        /// \\::========================================================::/
        /// </summary>
        public string DateStr { get; set; }

        public DateTime Date { get; set; }

        /// <summary>
        /// In this class TotalizedOutFlow and EnergyConsumed are ints, while in DailyCounterValues
        /// they are doubles, so values copied from there are truncated.
        /// </summary>
        public int TotalizedOutFlow { get; set; }

        public string TotalizedOutFlowStr { get; set; }

        public int EnergyConsumed { get; set; }

        public string EnergyConsumedStr { get; set; }
    }

    /// <summary>
    /// /::========================================================::\\
    /// <!--       Entity Class ReadDailyEnergyLogs        -->
    /// \\::========================================================::/
    /// </summary>
    /// <remarks>
    /// This class defines the Read Daily Energy Logs entity and the relationship(s) that it has with other entities.
    /// </remarks>
    public class ReadDailyEnergyLogs : DeraggerReadRequest
    {
        public ReadDailyEnergyLogs(UInt16 numberOfDaysToRead)
        {
            NumberOfDaysToRead = numberOfDaysToRead;
        }

        /// <summary>
        /// /::========================================================::\\
        /// <!--       Class Member Definitions        -->
        /// \\::========================================================::/
        /// </summary>
        public List<DailyEnergyLogValues> DailyEnergyLogCollection
        {
            get { return dailyEnergyLogCollection; }
            set { dailyEnergyLogCollection = value; }
        }
        /// <summary>
        /// Starts as an empty list, which is never null unless a caller assigns null.
        /// </summary>
        private List<DailyEnergyLogValues> dailyEnergyLogCollection = new List<DailyEnergyLogValues>();

        public UInt16 NumberOfDaysToRead { get; set; }
    }

    /// <summary>
    /// /::========================================================::\\
    /// <!--       Entity Class ReadMotorProtectionCurrentData        -->
    /// \\::========================================================::/
    /// </summary>
    /// <remarks>
    /// This class defines the Read Motor Protection Current Data entity and the relationship(s) that it has with other entities.
    /// </remarks>
    public class ReadMotorProtectionCurrentData : DeraggerReadRequest
    {
    }
        
    /// <summary>
    /// /::========================================================::\\
    /// <!--       Entity Class ReadMeasuredAndMotorRatedCurrent        -->
    /// \\::========================================================::/
    /// </summary>
    /// <remarks>
    /// This class defines the Read Measured And Motor Rated Current entity and the relationship(s) that it has with other entities.
    /// </remarks>
    public class ReadMeasuredAndMotorRatedCurrent : DeraggerReadRequest
    {
    }

    /// <summary>
    /// /::========================================================::\\
    /// <!--       Entity Class ReadMotorProtectionVoltageData        -->
    /// \\::========================================================::/
    /// </summary>
    /// <remarks>
    /// This class defines the Read Motor Protection Voltage Data entity and the relationship(s) that it has with other entities.
    /// </remarks>
    public class ReadMotorProtectionVoltageData : DeraggerReadRequest
    {
    }

    /// <summary>
    /// /::========================================================::\\
    /// <!--       Entity Class ReadMeasuredAndMotorRatedVoltage        -->
    /// \\::========================================================::/
    /// </summary>
    /// <remarks>
    /// This class defines the Read Measured And Motor Rated Voltage entity and the relationship(s) that it has with other entities.
    /// </remarks>
    public class ReadMeasuredAndMotorRatedVoltage : DeraggerReadRequest
    {
    }

    /// <summary>
    /// /::========================================================::\\
    /// <!--       Entity Class ReadMotorProtectionFrequencyData        -->
    /// \\::========================================================::/
    /// </summary>
    /// <remarks>
    /// This class defines the Read Motor Protection Frequency Data entity and the relationship(s) that it has with other entities.
    /// </remarks>
    public class ReadMotorProtectionFrequencyData : DeraggerReadRequest
    {
    }

    /// <summary>
    /// /::========================================================::\\
    /// <!--       Entity Class ReadMotorProtectionVirtualDigitalData        -->
    /// \\::========================================================::/
    /// </summary>
    /// <remarks>
    /// This class defines the Read Motor Protection Virtual Digital Data entity and the relationship(s) that it has with other entities.
    /// </remarks>
    public class ReadMotorProtectionVirtualDigitalData : DeraggerReadRequest
    {
    }

    /// <summary>
    /// /::========================================================::\\
    /// <!--       Entity Class ReadMeasuredAndMotorRatedFrequency        -->
    /// \\::========================================================::/
    /// </summary>
    /// <remarks>
    /// This class defines the Read Measured And Motor Rated Frequency entity and the relationship(s) that it has with other entities.
    /// </remarks>
    public class ReadMeasuredAndMotorRatedFrequency : DeraggerReadRequest
    {
        
    }
    /// <summary>
    /// /::========================================================::\\
    /// <!--       Entity Class ReadMotorProtectionPhaseData        -->
    /// \\::========================================================::/
    /// </summary>
    /// <remarks>
    /// This class defines the Read Motor Protection Phase Data entity and the relationship(s) that it has with other entities.
    /// </remarks>
    public class ReadMotorProtectionPhaseData : DeraggerReadRequest
    {
    }

    /// <summary>
    /// /::========================================================::\\
    /// <!--       Entity Class ReadL1L2L3Current        -->
    /// \\::========================================================::/
    /// </summary>
    /// <remarks>
    /// This class defines the Read L1 L2 L3 Current entity and the relationship(s) that it has with other entities.
    /// </remarks>
    public class ReadL1L2L3Current : DeraggerReadRequest
    {
    }

    /// <summary>
    /// /::========================================================::\\
    /// <!--       Entity Class ReadDiagnosticInformation        -->
    /// \\::========================================================::/
    /// </summary>
    /// <remarks>
    /// This class defines the Read Diagnostic Information entity and the relationship(s) that it has with other entities.
    /// </remarks>
    public class ReadDiagnosticInformation : DeraggerReadRequest
    {

    }

    /// <summary>
    /// /::========================================================::\\
    /// <!--       Entity Class ReadRawAndScaledValues        -->
    /// \\::========================================================::/
    /// </summary>
    /// <remarks>
    /// This class defines the Read Raw And Scaled Values entity and the relationship(s) that it has with other entities.
    /// </remarks>
    public class ReadRawAndScaledValues : DeraggerReadRequest
    {
    }

    /// <summary>
    /// /::========================================================::\\
    /// <!--       Entity Class ReadScalingValues        -->
    /// \\::========================================================::/
    /// </summary>
    /// <remarks>
    /// This class defines the Read Scaling Values entity and the relationship(s) that it has with other entities.
    /// </remarks>
    public class ReadScalingValues : DeraggerReadRequest
    {
    }

    /// <summary>
    /// /::========================================================::\\
    /// <!--       Entity Class SendScalingInfo        -->
    /// \\::========================================================::/
    /// </summary>
    /// <remarks>
    /// This class defines the Send Scaling Info entity and the relationship(s) that it has with other entities.
    /// </remarks>
    public class SendScalingInfo : DeraggerWriteRequest
    {
    }

    /// <summary>
    /// /::========================================================::\\
    /// <!--       Entity Class ReadTemperatureSettings        -->
    /// \\::========================================================::/
    /// </summary>
    /// <remarks>
    /// This class defines the Read Temperature Settings entity and the relationship(s) that it has with other entities.
    /// </remarks>
    public class ReadTemperatureSettings : DeraggerReadRequest
    {
    }

    /// <summary>
    /// /::========================================================::\\
    /// <!--       Entity Class ReadMeasuredTemperature        -->
    /// \\::========================================================::/
    /// </summary>
    /// <remarks>
    /// This class defines the Read Measured Temperature entity and the relationship(s) that it has with other entities.
    /// </remarks>
    public class ReadMeasuredTemperature : DeraggerReadRequest
    {

    }

    /// <summary>
    /// /::========================================================::\\
    /// <!--       Entity Class ReadProfibusSettings        -->
    /// \\::========================================================::/
    /// </summary>
    /// <remarks>
    /// This class defines the Read Profibus Settings entity and the relationship(s) that it has with other entities.
    /// </remarks>
    public class ReadProfibusSettings : DeraggerReadRequest
    {
    }

    /// <summary>
    /// /::========================================================::\\
    /// <!--       Entity Class UpdateFirmwareRequest        -->
    /// \\::========================================================::/
    /// </summary>
    /// <remarks>
    /// This class defines the Update Firmware Request entity and the relationship(s) that it has with other entities.
    /// </remarks>
    public class UpdateFirmwareRequest : DeraggerWriteRequest
    {
        /// <summary>
        /// /::========================================================::\\
        /// <!--       Class Member Definitions        -->
        /// \\::========================================================::/
        /// </summary>
    }

    /// <summary>
    /// /::========================================================::\\
    /// <!--       Entity Class ReadInputOutputSettings        -->
    /// \\::========================================================::/
    /// </summary>
    /// <remarks>
    /// This class defines the Read Input Output Settings entity and the relationship(s) that it has with other entities.
    /// </remarks>
    public class ReadInputOutputSettings : DeraggerReadRequest
    {
    }

    /// <summary>
    /// /::========================================================::\\
    /// <!--       Entity Class ReadDigitalIOAssignment        -->
    /// \\::========================================================::/
    /// </summary>
    /// <remarks>
    /// This class defines the Read Digital IO Assignment entity and the relationship(s) that it has with other entities.
    /// </remarks>
    public class ReadDigitalIOAssignment : DeraggerReadRequest
    {
    }

    /// <summary>
    /// /::========================================================::\\
    /// <!--       Entity Class ReadFlowAppParameters        -->
    /// \\::========================================================::/
    /// </summary>
    /// <remarks>
    /// This class defines the Read Flow App Parameters entity and the relationship(s) that it has with other entities.
    /// </remarks>
    public class ReadFlowAppParameters : DeraggerReadRequest
    {
    }

    /// <summary>
    /// /::========================================================::\\
    /// <!--       Entity Class ReadFlowAppValues        -->
    /// \\::========================================================::/
    /// </summary>
    /// <remarks>
    /// This class defines the Read Flow App Values entity and the relationship(s) that it has with other entities.
    /// </remarks>
    public class ReadFlowAppValues : DeraggerReadRequest
    {
    }
    /// <summary>
    /// /::========================================================::\\
    /// <!--       Entity Class ReadAnalogInputs        -->
    /// \\::========================================================::/
    /// </summary>
    /// <remarks>
    /// This class defines the Read Analog Inputs entity and the relationship(s) that it has with other entities.
    /// </remarks>
    public class ReadAnalogInputs : DeraggerReadRequest
    {
    }

    /// <summary>
    /// /::========================================================::\\
    /// <!--       Entity Class ReadAnalogSetpointConfig        -->
    /// \\::========================================================::/
    /// </summary>
    /// <remarks>
    /// This class defines the Read Analog Setpoint Config entity and the relationship(s) that it has with other entities.
    /// </remarks>
    public class ReadAnalogSetpointConfig : DeraggerReadRequest
    {
    }

    /// <summary>
    /// /::========================================================::\\
    /// <!--       Entity Class ModbusPollRequest        -->
    /// \\::========================================================::/
    /// </summary>
    /// <remarks>
    /// This class defines the Modbus Poll Request entity and the relationship(s) that it has with other entities.
    /// </remarks>
    public class ModbusPollRequest : DeraggerReadRequest
    {
    }

    /// <summary>
    /// /::========================================================::\\
    /// <!--       Entity Class ReadDeraggercommsSettings        -->
    /// \\::========================================================::/
    /// </summary>
    /// <remarks>
    /// This class defines the Read Deraggercomms Settings entity and the relationship(s) that it has with other entities.
    /// </remarks>
    public class ReadDeraggercommsSettings : DeraggerReadRequest
    {
    }

    /// <summary>
    /// /::========================================================::\\
    /// <!--       Entity Class ReadRTC        -->
    /// \\::========================================================::/
    /// </summary>
    /// <remarks>
    /// This class defines the Read Time of Day entity and the relationship(s) that it has with other entities.
    /// </remarks>
    public class ReadRTC : DeraggerReadRequest
    {
        /// <summary>
        /// RTC stays DateTime.MinValue until a read fills it in.
        /// </summary>
        public ReadRTC()
        {
        }

        /// <summary>
        /// /::========================================================::\\
        /// <!--       Class Member Definitions        -->
        /// \\::========================================================::/
        /// </summary>
        public DateTime RTC { get; set; }
    }

    /// <summary>
    /// /::========================================================::\\
    /// <!--       Entity Class WriteRTC        -->
    /// \\::========================================================::/
    /// </summary>
    /// <remarks>
    /// This class defines the Write Time of Day entity and the relationship(s) that it has with other entities.
    /// </remarks>
    public class WriteRTC : DeraggerWriteRequest
    {
        public WriteRTC()
        {
        }

        /// <summary>
        /// The DateTime is stored as given, including its Kind; no time zone conversion is done
        /// here.
        /// </summary>
        public WriteRTC(DateTime _RTC)
        {
            RTC = _RTC;
        }

        /// <summary>
        /// /::========================================================::\\
        /// <!--       Class Member Definitions        -->
        /// \\::========================================================::/
        /// </summary>
        public DateTime RTC { get; set; }
    }

    /// <summary>
    /// /::========================================================::\\
    /// <!--       Entity Class HardwareReset        -->
    /// \\::========================================================::/
    /// </summary>
    /// <remarks>
    /// This class defines the Hardware Reset entity and the relationship(s) that it has with other entities.
    /// </remarks>
    public class HardwareReset : DeraggerWriteRequest
    {
        /// <summary>
        /// By default a reset shows a message box and does not log back on; callers change these
        /// per request.
        /// </summary>
        public HardwareReset()
        {
            ShowMessageBox = true;
            AutoLogBackOn = false;
        }

        public bool ShowMessageBox { get; set; }

        public bool AutoLogBackOn { get; set; }
    }

    /// <summary>
    /// /::========================================================::\\
    /// <!--       Entity Class AppInfo        -->
    /// \\::========================================================::/
    /// </summary>
    /// <remarks>
    /// This class defines the App Info entity and the relationship(s) that it has with other entities.
    /// </remarks>
    public class AppInfo
    {
        /// <summary>
        /// An app starts disabled until the flag is set from the controller.
        /// </summary>
        public AppInfo()
        {
            IsEnabled = false;
        }

        /// <summary>
        /// /::========================================================::\\
        /// <!--       Class Member Definitions        -->
        /// \\::========================================================::/
        /// </summary>
        public bool IsEnabled { get; set; }

        /// <summary>
        /// Subclasses set this to GetType(), so it holds the concrete subclass, for example
        /// OdourControlAppInfo, not AppInfo.
        /// </summary>
        public Type RequestType { get; set; }

        public UInt16 Register { get; set; }

        public string Title { get; set; }

        public UInt16 UserID { get; set; }

        public string AppDescription { get; set; }
    }

    /// <summary>
    /// /::========================================================::\\
    /// <!--       Entity Class OdourControlAppInfo        -->
    /// \\::========================================================::/
    /// </summary>
    /// <remarks>
    /// This class defines the Odour Control App Info entity and the relationship(s) that it has with other entities.
    /// </remarks>
    public class OdourControlAppInfo : AppInfo
    {
        public OdourControlAppInfo()
        {
            // GetType runs on the constructed object, so it gives the runtime type even though it
            // is called from this constructor.
            RequestType = GetType();
            // Register 612 and UserID 63002 go together for this app. Each app below uses its own
            // register and its own UserID, and no two shown apps share either value.
            Register = 612;
            Title = "Odour control";
            UserID = 63002;
            AppDescription = "This application will allow the pump to run if it has not run for a while. This prevents stagnation and settling in the well. This reduction of settling or stagnation prevents the well from producing odours.";    
        }
    }

    /// <summary>
    /// /::========================================================::\\
    /// <!--       Entity Class WWCleanCycleAppInfo        -->
    /// \\::========================================================::/
    /// </summary>
    /// <remarks>
    /// This class defines the WW Clean Cycle App Info entity and the relationship(s) that it has with other entities.
    /// </remarks>
    public class WWCleanCycleAppInfo : AppInfo
    {
        public WWCleanCycleAppInfo()
        {
            // Register 611 and UserID 63001 go with the wet well clean cycle.
            RequestType = GetType();
            Register = 611;
            Title = "Wet well clean cycle";
            UserID = 63001;
            AppDescription = "This application will perform a clean of the wet well every user defined number of hours.The Deragger II will allow the pump to pump the well down below its normal stop level for a predetermined period of time. This will pass the rags gathered at the bottom of the well forward.";
        }
    }

    /// <summary>
    /// /::========================================================::\\
    /// <!--       Entity Class VolumeControlAppInfo        -->
    /// \\::========================================================::/
    /// </summary>
    /// <remarks>
    /// This class defines the Volume Control App Info entity and the relationship(s) that it has with other entities.
    /// </remarks>
    public class VolumeControlAppInfo : AppInfo
    {
        public VolumeControlAppInfo()
        {
            // Register 613 and UserID 63003 go with volume control.
            RequestType = GetType();
            Register = 613;
            Title = "Volume control";
            UserID = 63003;
            AppDescription = "On a start command the pump will run for a user adjustable period of time to pump the well down.";
        }
    }

    /// <summary>
    /// /::========================================================::\\
    /// <!--       Entity Class DryWellAppInfo        -->
    /// \\::========================================================::/
    /// </summary>
    /// <remarks>
    /// This class defines the Dry Well App Info entity and the relationship(s) that it has with other entities.
    /// </remarks>
    public class DryWellAppInfo : AppInfo
    {
        public DryWellAppInfo()
        {
            // Register 614 and UserID 63004 go with dry well protection.
            RequestType = GetType();
            Register = 614;
            Title = "Dry well protection";
            UserID = 63004;
            AppDescription = "This application monitors the pumps power and on low torque will inhibit the pump.This provides dry run protection. If this happens regularly the device can be set up to trip the pump.";
        }
    }

    /// <summary>
    /// /::========================================================::\\
    /// <!--       Entity Class AnalogueSetupInfo        -->
    /// \\::========================================================::/
    /// </summary>
    /// <remarks>
    /// This class defines the Analogue Setup Info entity and the relationship(s) that it has with other entities.
    /// </remarks>
    public class AnalogueSetupInfo : AppInfo
    {
        public AnalogueSetupInfo()
        {
            // Register 615 and UserID 63005 go with analogue setpoints.
            RequestType = GetType();
            Register = 615;
            Title = "Analogue Setpoints";
            UserID = 63005;
            AppDescription = "This application allows the configuration of up to 5 separate setpoints on each of the 2 analogue inputs. The setpoints can trigger a Deragger action on either rising above or falling below the setpoint threshold. The available Deragger actions are: None, Start, Stop, Clean, Trip or Alarm.";
        }
    }

    /// <summary>
    /// /::========================================================::\\
    /// <!--       Entity Class PumpAnalysisSetupInfo        -->
    /// \\::========================================================::/
    /// </summary>
    /// <remarks>
    /// This class defines the Pump Analysis Setup Info entity and the relationship(s) that it has with other entities.
    /// </remarks>
    public class PumpAnalysisSetupInfo : AppInfo
    {
        public PumpAnalysisSetupInfo()
        {
            // This app uses register 1100 rather than the 611 to 617 run, with UserID 63008.
            RequestType = GetType();
            Register = 1100;
            Title = "Pump Analysis";
            UserID = 63008;
            AppDescription = "This application enables the logging of the following parameters to aid pump analysis.Pump run time, Average current, Average power, Totalized outflow, Totalized outflow whilst pump running and Energy consumed.  These daily logs are made available to view and save in the Diagnostics page.";
        }
    }

    /// <summary>
    /// /::========================================================::\\
    /// <!--       Entity Class SelectiveSetpointSetupInfo        -->
    /// \\::========================================================::/
    /// </summary>
    /// <remarks>
    /// This class defines the Selective Setpoint Setup Info entity and the relationship(s) that it has with other entities.
    /// </remarks>
    public class SelectiveSetpointSetupInfo : AppInfo
    {
        public SelectiveSetpointSetupInfo()
        {
            // Register 616 and UserID 63006 go with selective setpoints.
            RequestType = GetType();
            Register = 616;
            Title = "Selective Setpoints";
            UserID = 63006;
            AppDescription = "This application allows the configuration of 2 new Anti-Ragging setpoints. The Anti-Ragging application will switch to these Setpoints when assigned Digital Input is set.";
        }
    }

    /// <summary>
    /// /::========================================================::\\
    /// <!--       Entity Class DynamicSetpointSetupInfo        -->
    /// \\::========================================================::/
    /// </summary>
    /// <remarks>
    /// This class defines the Dynamic Setpoint Setup Info entity and the relationship(s) that it has with other entities.
    /// </remarks>
    public class DynamicSetpointSetupInfo : AppInfo
    {
        public DynamicSetpointSetupInfo()
        {
            // Register 617 and UserID 63007 go with dynamic setpoints. The description text
            // contains a literal "&&" and "\n\n" line breaks, which are shown exactly as written.
            RequestType = GetType();
            Register = 617;
            Title = "Dynamic Setpoints";
            UserID = 63007;
            AppDescription = "This application allows the configuration of 20 Hi && Lo Anti-Ragging setpoint pairs.\n\nWhich of these setpoint pairs is used by the Anti-Ragging app is based a set of 20 user defined input frequency or voltage ranges.";
        }
    }

    /// <summary>
    /// /::========================================================::\\
    /// <!--       Entity Class MeasuredFlowSetupInfo        -->
    /// \\::========================================================::/
    /// </summary>
    /// <remarks>
    /// This class defines the Measured Flow Setup Info entity and the relationship(s) that it has with other entities.
    /// </remarks>
    public class MeasuredFlowSetupInfo : AppInfo
    {
        public MeasuredFlowSetupInfo()
        {
            // Register 1102 and UserID 63010 go with measured flow.
            RequestType = GetType();
            Register = 1102;
            Title = "Measured Flow";
            UserID = 63010;
            AppDescription = "If the analog app is enabled and a flow meter is installed an analog input can be assigned as a measured flow input. This enables the daily logging of pumped volume.Alternatively a digital input can be set up as a digital flow input and a volume per pulse configured.The measured flow app can then be configured to use this to log flow volume.";
        }
    }

    public class ReadMainAPPSettings : DeraggerReadRequest
    {
    }    

    public class ReadWWCleanCycleAPPSettings : DeraggerReadRequest
    {
    }

    public class ReadAntiRaggingAPPSettings : DeraggerReadRequest
    {
    }

    public class ReadDailyLogMonitorSettings : DeraggerReadRequest
    {
    }

    public class ReadDryWellProtectionAPPSettings : DeraggerReadRequest
    {
    }

    public class ReadVolumeControlSettings : DeraggerReadRequest
    {
    }

    public class ReadOdourAPPSettings : DeraggerReadRequest
    {
    }

    public class ReadDynamicSetPointAPPSettings : DeraggerReadRequest
    {
    }

    public class ReadSelectiveSetPointAPPSettings : DeraggerReadRequest
    {
    }

    /// <summary>
    /// /::========================================================::\\
    /// <!--       Entity Class EnableAppRequest        -->
    /// \\::========================================================::/
    /// </summary>
    /// <remarks>
    /// This class defines the Enable App Request entity and the relationship(s) that it has with other entities.
    /// </remarks>
    public class EnableAppRequest : DeraggerWriteRequest
    {
        /// <summary>
        /// RetryRequestCount starts at 0, and IsEnabled stays false until the caller sets it.
        /// </summary>
        public EnableAppRequest(UInt16 _register)
        {
            Register = _register;
            RetryRequestCount = 0;
        }

        /// <summary>
        /// /::========================================================::\\
        /// <!--       Class Member Definitions        -->
        /// \\::========================================================::/
        /// </summary>
        public UInt16 Register { get; set; }

        public bool IsEnabled { get; set; }

        /// <summary>
        /// Holds how many times this request has been retried; nothing here raises or limits it.
        /// </summary>
        public int RetryRequestCount { get; set; }
    }

    /// <summary>
    /// /::========================================================::\\
    /// <!--       Entity Class RegisterWriteInfo        -->
    /// \\::========================================================::/
    /// </summary>
    /// <remarks>
    /// This class defines the Register Write Info entity and the relationship(s) that it has with other entities.
    /// </remarks>
    public class RegisterWriteInfo
    {
        /// <summary>
        /// ResetRequired starts false, so a write is assumed not to need a reset unless flagged.
        /// </summary>
        public RegisterWriteInfo()
        {
            ResetRequired = false;
        }

        /// <summary>
        /// /::========================================================::\\
        /// <!--       Class Member Definitions        -->
        /// \\::========================================================::/
        /// </summary>
        public UInt16 Register { get; set; }

        public string ErrorMsg { get; set; }

        /// <summary>
        /// Value is typed object, so an int placed here is boxed. A reader must unbox it to the
        /// same type it was stored as, or a cast exception follows.
        /// </summary>
        public object Value { get; set; }

        /// <summary>
        /// LoRange and HiRange are UInt16 limits and stay 0 unless set. Nothing in this class
        /// checks Value against them.
        /// </summary>
        public UInt16 LoRange { get; set; }

        public UInt16 HiRange { get; set; }

        /// <summary>
        /// VersionRequired stays null unless assigned.
        /// </summary>
        public VersionNumber VersionRequired { get; set; }

        public bool ResetRequired { get; set; }
        
    }

    /// <summary>
    /// /::========================================================::\\
    /// <!--       Entity Class GeneralPurposeWrite        -->
    /// \\::========================================================::/
    /// </summary>
    /// <remarks>
    /// This class defines the General Purpose Write entity and the relationship(s) that it has with other entities.
    /// </remarks>
    public class GeneralPurposeWrite : DeraggerWriteRequest
    {
        /// <summary>
        /// WriteInfo starts as an empty list, so subclass constructors can call AddRange on it; the
        /// base constructor runs before theirs.
        /// </summary>
        public GeneralPurposeWrite()
        {
            WriteInfo = new List<RegisterWriteInfo>();
        }

        /// <summary>
        /// /::========================================================::\\
        /// <!--       Class Member Definitions        -->
        /// \\::========================================================::/
        /// </summary>
        public List<RegisterWriteInfo> WriteInfo { get; set; }

        /// <summary>
        /// This Success is declared again here, separate from the inherited
        /// DeraggerCommsRequest.Success. Which one is read depends on the reference type the caller
        /// holds.
        /// </summary>
        public bool Success { get; set; }
    }

    public class SetOutput01 : GeneralPurposeWrite
    {
        /// <summary>
        /// Queues one write of the given value to register 15. The value is passed through without
        /// a range check.
        /// </summary>
        public SetOutput01(int _value)
        {
            var Output1WriteInfo = new List<RegisterWriteInfo>() 
            {
                new RegisterWriteInfo { Register = 15, ErrorMsg = "Output 1: Failed to set output ", Value=_value} 
            };
            WriteInfo.AddRange(Output1WriteInfo);
        }
    }

    public class SetOutput02 : GeneralPurposeWrite
    {
        /// <summary>
        /// Queues one write of the given value to register 16.
        /// </summary>
        public SetOutput02(int _value)
        {
            var Output2WriteInfo = new List<RegisterWriteInfo>() 
            {
                new RegisterWriteInfo { Register = 16, ErrorMsg = "Output 2: Failed to set output ", Value=_value} 
            };
            WriteInfo.AddRange(Output2WriteInfo);
        }
    }

    public class SetOutput03 : GeneralPurposeWrite
    {
        /// <summary>
        /// Queues one write of the given value to register 17.
        /// </summary>
        public SetOutput03(int _value)
        {
            var Output3WriteInfo = new List<RegisterWriteInfo>() 
            {
                new RegisterWriteInfo { Register = 17, ErrorMsg = "Output 3: Failed to set output ", Value=_value} 
            };
            WriteInfo.AddRange(Output3WriteInfo);
        }
    }

    public class SetOutput04 : GeneralPurposeWrite
    {
        /// <summary>
        /// Queues one write of the given value to register 18.
        /// </summary>
        public SetOutput04(int _value)
        {
            var Output4WriteInfo = new List<RegisterWriteInfo>() 
            {
                new RegisterWriteInfo { Register = 18, ErrorMsg = "Output 4: Failed to set output ", Value=_value} 
            };
            WriteInfo.AddRange(Output4WriteInfo);
        }
    }

    public class SetOutputSSR: GeneralPurposeWrite
    {
        /// <summary>
        /// Queues one write to register 93. Its message names it as output 5 even though the class
        /// is named SSR.
        /// </summary>
        public SetOutputSSR(int _value)
        {
            var SSRWriteInfo = new List<RegisterWriteInfo>()
            {
                new RegisterWriteInfo { Register = 93, ErrorMsg = "Output 5: Failed to set output ", Value=_value}
            };
            WriteInfo.AddRange(SSRWriteInfo);
        }
    }    

    /// <summary>
    /// /::========================================================::\\
    /// <!--       Entity Class ResetCounters        -->
    /// \\::========================================================::/
    /// </summary>
    /// <remarks>
    /// This class defines the Reset Counters entity and the relationship(s) that it has with other entities.
    /// </remarks>
    public class ResetCounters : GeneralPurposeWrite
    {
        /// <summary>
        /// Queues writes of zero to sixteen counter registers. Each entry carries its own ErrorMsg,
        /// so a failed entry can be reported on its own.
        /// </summary>
        public ResetCounters()
        {
            var ResetCounterWriteInfo = new List<RegisterWriteInfo>() 
                        {
                            new RegisterWriteInfo { Register = 34, ErrorMsg = "Reset Counters:Failed to reset number of starts.", Value=0}, 
                            new RegisterWriteInfo { Register = 35, ErrorMsg = "Reset Counters:Failed to reset number of overload trips.", Value=0},
                            new RegisterWriteInfo { Register = 36, ErrorMsg = "Reset Counters:Failed to reset number of current imbalance trips.", Value=0},
                            new RegisterWriteInfo { Register = 37, ErrorMsg = "Reset Counters:Failed to reset number of phase loss trips.", Value=0},
                            new RegisterWriteInfo { Register = 38, ErrorMsg = "Reset Counters:Failed to reset number of over current trips.", Value=0},
                            new RegisterWriteInfo { Register = 39, ErrorMsg = "Reset Counters:Failed to reset number of under current trips.", Value=0},                           
                            new RegisterWriteInfo { Register = 40, ErrorMsg = "Reset Counters:Failed to reset number of frequency out of range trips.", Value=0},
                            new RegisterWriteInfo { Register = 41, ErrorMsg = "Reset Counters:Failed to reset number of under voltage trips.", Value=0},
                            new RegisterWriteInfo { Register = 42, ErrorMsg = "Reset Counters:Failed to reset number of over voltage trips.", Value=0},
                            new RegisterWriteInfo { Register = 43, ErrorMsg = "Reset Counters:Failed to reset number of anti ragging trips.", Value=0},
                            new RegisterWriteInfo { Register = 44, ErrorMsg = "Reset Counters:Failed to reset number of dry well trips.", Value=0},
                            new RegisterWriteInfo { Register = 198, ErrorMsg = "Reset Counters:Failed to reset number of dry well pauses.", Value=0},
                            new RegisterWriteInfo { Register = 45, ErrorMsg = "Reset Counters:Failed to reset number of anti ragging cleans.", Value=0},
                            new RegisterWriteInfo { Register = 99, ErrorMsg = "Reset Counters:Failed to reset overload accumulator.", Value=0},
                            new RegisterWriteInfo { Register = 26, ErrorMsg = "Reset Counters:Failed to reset run time accumulator.", Value=0},
                            new RegisterWriteInfo { Register = 25, ErrorMsg = "Reset Counters:Failed to reset total energy.", Value=0},
                        };
            WriteInfo.AddRange(ResetCounterWriteInfo);
        }
    }
}
