namespace DeraggerSoftware.Classes
{
    public class AppData
    {
        /// <summary>
        /// Digital input assignment (registers 701-703) of a pulse (flow meter) input.
        /// </summary>
        public enum InputMode
        {
            InputModePulse = 8,
        }
    }
}
