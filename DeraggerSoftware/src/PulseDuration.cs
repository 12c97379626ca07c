/*
 * Holds a display text paired with an unsigned 16-bit value, set through either constructor or
 * later.
 */
namespace DeraggerSoftware
{
    public class PulseDuration
    {
        public PulseDuration()
        {
        }

        public PulseDuration(string _text, ushort _value)
        {
            Text = _text;
            Value = _value;
        }

        public string Text { get; set; }

        public ushort Value { get; set; }
    }
}
