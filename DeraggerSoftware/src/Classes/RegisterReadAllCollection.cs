namespace DeraggerSoftware.Classes
{
    /// <summary>
    /// Register numbers of the values held in SessionData.RegisterReadAllCollection.
    /// </summary>
    public class RegisterReadAllCollection
    {
        public static class Registers
        {
            public const ushort MeasuredCurrent = 21;
        }
    }
}
