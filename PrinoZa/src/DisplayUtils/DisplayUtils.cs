using System.Drawing;
using System.Windows.Forms;

namespace PrinoZa.DisplayUtils
{
    public static class DisplayUtils
    {
        /// <summary>
        /// Places container inside owner: left and top are pixel offsets; an empty one centres the
        /// container on that axis.
        /// </summary>
        public static void PositionContainer(Control container, Control owner, string left, string top)
        {
            int x = left.Length == 0 ? (owner.Width - container.Width) / 2 : int.Parse(left);
            int y = top.Length == 0 ? (owner.Height - container.Height) / 2 : int.Parse(top);
            container.Location = new Point(x, y);
        }
    }
}
