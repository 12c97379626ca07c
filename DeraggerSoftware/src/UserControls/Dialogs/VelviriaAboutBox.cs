using DeraggerSoftware.Properties;

namespace DeraggerSoftware.UserControls.Dialogs
{
    /// <summary>
    /// About box of the Velviria build.
    /// </summary>
    public class VelviriaAboutBox : AboutBox
    {
        public VelviriaAboutBox()
        {
            logoPictureBox.Image = Resources.VelviriaLogoTransparent;
            labelProductName.Text = "DTC Configuration Tool";
        }
    }
}
