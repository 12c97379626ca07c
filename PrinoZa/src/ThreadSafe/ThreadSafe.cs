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
            // A control without a window asks the nearest parent that has one, as .NET Framework's
            // InvokeRequired does (Mono's answers false), so the window is made on the UI thread.
            var owner = control;
            while (!owner.IsHandleCreated && owner.Parent != null) owner = owner.Parent;
            if (owner.InvokeRequired)
            {
                owner.Invoke(new SetControlPropertyThreadSafeDelegate(SetControlProperty), new object[] { control, propertyName, propertyValue });
            }
            else
            {
                control.GetType().InvokeMember(propertyName, BindingFlags.SetProperty, null, control, new object[] { propertyValue });
            }
        }
    }
}
