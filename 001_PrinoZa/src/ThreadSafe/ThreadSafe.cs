using System.Windows.Forms;
using System.Reflection;

namespace PrinoZa.ThreadSafe
{
    public static class ThreadSafe
    {
        private delegate void SetControlPropertyThreadSafeDelegate(Control control, string propertyName, object propertyValue);

        /// <summary>
        /// Sets a public property by name through reflection. Invoke blocks the caller until the UI
        /// thread runs the setter, and a misspelled name only fails at run time.
        /// </summary>
        public static void SetControlProperty(this Control control, string propertyName, object propertyValue)
        {

            if (control.InvokeRequired)
            {
                control.Invoke(new SetControlPropertyThreadSafeDelegate(SetControlProperty), new object[] { control, propertyName, propertyValue });
            }
            else
            {
                control.GetType().InvokeMember(propertyName, BindingFlags.SetProperty, null, control, new object[] { propertyValue });
            }
        }
    }
}
