using System.Windows.Forms;

namespace DeraggerSoftware
{
    /// <summary>
    /// Dialog opened by AntiRagging.buttonSetTimings_Click. No designer in these sources wires
    /// that button (the timing tests run on the anti ragging auto-configure tab), so the dialog
    /// holds nothing but its title.
    /// </summary>
    public class AutoCleanTimings : Form
    {
        public AutoCleanTimings()
        {
            Text = "Clean Timings";
            StartPosition = FormStartPosition.CenterParent;
        }
    }
}
