namespace PrinoZa.SerialIO
{
    /// <summary>
    /// Called before a port is opened, to put the port into a state it can be opened in.
    /// </summary>
    public static class SerialPortFixer
    {
        /// <summary>
        /// The ports this program runs with (Mono's serial ports) keep no error state between
        /// openings, so there is nothing to clear.
        /// </summary>
        public static void Execute(string portName)
        {
        }
    }
}
