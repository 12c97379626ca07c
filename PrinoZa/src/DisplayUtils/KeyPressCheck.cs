using System.Windows.Forms;

namespace PrinoZa.DisplayUtils
{
    /// <summary>
    /// KeyPress handlers that let through only the keys a number field takes.
    /// </summary>
    public static class KeyPressCheck
    {
        /// <summary>
        /// Digits, control keys and one decimal point.
        /// </summary>
        public static void Decimal(object sender, KeyPressEventArgs e)
        {
            TextBoxBase textBox = sender as TextBoxBase;
            bool secondPoint = e.KeyChar == '.' && textBox != null && textBox.Text.Contains(".");
            e.Handled = !(char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar) || e.KeyChar == '.') || secondPoint;
        }

        /// <summary>
        /// Digits and control keys.
        /// </summary>
        public static void Numeric(object sender, KeyPressEventArgs e)
        {
            e.Handled = !(char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar));
        }
    }
}
