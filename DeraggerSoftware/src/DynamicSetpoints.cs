using System.Windows.Forms;

namespace DeraggerSoftware
{
    /// <summary>
    /// The former dynamic setpoints application page. Its Applications button is hidden and reads
    /// "Dynamic Setpoints (Moved to Anti Ragging )": the set-up now lives on the anti ragging
    /// page, so this page only says so.
    /// </summary>
    public class DynamicSetpoints : UserControl
    {
        public DynamicSetpoints(Panel panel)
        {
            Label labelMoved = new Label();
            labelMoved.AutoSize = true;
            labelMoved.Location = new System.Drawing.Point(15, 15);
            labelMoved.Text = "Dynamic setpoints are set up on the Anti Ragging page.";
            Controls.Add(labelMoved);
            Size = panel.ClientSize;
        }
    }
}
