using DeraggerSoftware.Classes;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DeraggerSoftware.UserControls.Dialogs
{
    /// <summary>
    /// Asks for the enable code of one application and passes it to the device: a login with the
    /// application's user ID and the code as password, then an EnableAppRequest that writes 1 to
    /// the application's enable register, then a login with the session's own credentials again.
    /// Whether the code is good is decided by the device alone; the dialog closes with OK only when
    /// the device accepted both the login and the enable write.
    /// </summary>
    public partial class EnableApp : Form
    {
        private enum EnableStep { Idle, AppLogin, Enable, Relogin }

        private readonly AppInfo info;
        private RunWorkerCompletedEventHandler completionHandler;
        private EnableStep step = EnableStep.Idle;
        private bool accepted;

        public EnableApp(AppInfo appInfo)
        {
            InitializeComponent();
            info = appInfo;
            Text = "Enable " + info.Title;
            labelTitle.Text = info.Title;
            textBoxDescription.Text = info.AppDescription;

            completionHandler = new RunWorkerCompletedEventHandler(CommsCompletionHandler);
            SessionData.DeraggerCommsManagerBGW.RunWorkerCompleted += completionHandler;
        }

        private void buttonEnable_Click(object sender, EventArgs e)
        {
            ushort code;
            if (!ushort.TryParse(maskedTextBoxEnableCode.Text.Trim(), out code))
            {
                MessageBox.Show(this, "Enter the enable code (a number from 0 to 65535).", "Enable code", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (!SessionData.IsConnectedToDeragger())
            {
                MessageBox.Show(this, "Not connected to a device.", "Enable code", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Other requests are held back while the application login is in force; the worker
            // still lets logins and EnableAppRequest through.
            SessionData.SuspendCommsRequests = true;
            accepted = false;
            SetBusy(true);
            step = EnableStep.AppLogin;
            SessionData.AddCommsRequest(new WriteLoginMessageToDeragger(info.UserID, code), false, 1);
        }

        private void CommsCompletionHandler(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                DeraggerCommsRequest request = (!e.Cancelled && e.Error == null) ? e.Result as DeraggerCommsRequest : null;

                // A refused login completes with no result.
                if (step == EnableStep.AppLogin && (request == null || request is WriteLoginMessageToDeragger))
                {
                    if (request != null)
                    {
                        step = EnableStep.Enable;
                        SessionData.AddCommsRequest(new EnableAppRequest(info.Register), false, 1);
                    }
                    else
                    {
                        LogBackOn();
                    }
                }
                else if (step == EnableStep.Enable && request is EnableAppRequest)
                {
                    accepted = ((EnableAppRequest)request).IsEnabled;
                    LogBackOn();
                }
                else if (step == EnableStep.Relogin && (request == null || request is WriteLoginMessageToDeragger))
                {
                    step = EnableStep.Idle;
                    SessionData.SuspendCommsRequests = false;
                    SetBusy(false);

                    if (accepted)
                    {
                        info.IsEnabled = true;
                        DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        MessageBox.Show(this, "The device did not accept the enable code.", "Enable " + info.Title, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Logs back on with the session's own credentials after the application login.
        /// </summary>
        private void LogBackOn()
        {
            step = EnableStep.Relogin;
            SessionData.AddCommsRequest(new WriteLoginMessageToDeragger(SessionData.LoggedInUserID, SessionData.LoggedInUserPWD), false, 1);
        }

        private void SetBusy(bool busy)
        {
            Cursor = busy ? Cursors.WaitCursor : Cursors.Default;
            buttonEnable.Enabled = !busy;
            maskedTextBoxEnableCode.Enabled = !busy;
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void EnableApp_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (step != EnableStep.Idle)
            {
                SessionData.SuspendCommsRequests = false;
            }
            if (completionHandler != null)
            {
                SessionData.DeraggerCommsManagerBGW.RunWorkerCompleted -= completionHandler;
                completionHandler = null;
            }
        }
    }
}
