/*
 * Shows a message box from any thread. When the parent form belongs to another thread, the call is
 * passed to that form's UI thread through Invoke and re-enters this same method, which then shows
 * the box directly. Any exception is swallowed and DialogResult.None is returned.
 */
using System;
using System.Windows.Forms;

namespace DeraggerSoftware.Utilities
{
    public static class DeraggerMsgBox
    {
        /// <summary>
        /// Matches Show's signature so that Show itself can be handed to Control.Invoke.
        /// </summary>
        private delegate DialogResult ShowDelgate(Form Parent, string theMessage, string theTitle, MessageBoxButtons theButton, MessageBoxIcon theIcon);

        public static DialogResult Show(Form Parent, string theMessage, string theTitle, MessageBoxButtons theButton, MessageBoxIcon theIcon)
        {
            // Stays None if showing throws, so callers should treat None as "no answer".
            DialogResult theResult = DialogResult.None;
            try
            {
                if (Parent != null)
                {
                    if (Parent.InvokeRequired) // this is because the caller may be unaware of a cross-threaded environement
                    {
                        ShowDelgate showDelgate = new ShowDelgate(Show);
                        // Invoke blocks until the UI thread returns, and its object result is cast
                        // back to DialogResult.
                        theResult = (DialogResult)Parent.Invoke(showDelgate, Parent, theMessage, theTitle, theButton, theIcon);
                    }
                    else
                    {
                        theResult = MessageBox.Show(theMessage, theTitle, theButton, theIcon, MessageBoxDefaultButton.Button1);
                    }
                }
                else
                {
                    // With no parent, the box is shown on the calling thread.
                    theResult = MessageBox.Show(theMessage, theTitle, theButton, theIcon, MessageBoxDefaultButton.Button1);
                }
            }
            catch (Exception)
            { }
            return theResult;
        }
    }
}
