namespace PrinoZa.FirmwareUpload
{
    /// <summary>
    /// A received bootloader message. An empty one (type 0, no arguments) stands for "nothing
    /// received".
    /// </summary>
    public class ProtocolRawRxMessage
    {
        public ProtocolRawRxMessage(byte type, ProtocolRawRxArgument[] arguments)
        {
            GetType = type;
            Raw_RX_Argument_Array = arguments;
        }

        public new byte GetType { get; private set; }

        public byte GetNumberOfArguments
        {
            get { return (byte)Raw_RX_Argument_Array.Length; }
        }

        public ProtocolRawRxArgument[] Raw_RX_Argument_Array { get; private set; }

        public ProtocolRawRxArgument GetArgument(int index)
        {
            return Raw_RX_Argument_Array[index];
        }
    }
}
