using System.Windows.Forms;

namespace DeraggerSoftware.UserControls
{
    /// <summary>
    /// Text box for whole-number entry (counts of records to read, measured values). Only digits
    /// and control keys (backspace, copy, paste) are taken; the screens that use it check the
    /// range in their own KeyPress and TextChanged handlers, which run first.
    /// </summary>
    public class NumericTextBox : TextBox
    {
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }
    }
}
