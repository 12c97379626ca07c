using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DeraggerSoftware.Classes;

namespace DeraggerSoftware.Tests
{
    /// <summary>
    /// What the screen tests share: a file-view session over an all-zero register cache,
    /// reaching a screen's own handlers and a write request's registers, and answering its dialogs.
    /// </summary>
    internal static class ScreenTestSupport
    {
        internal static void StartFileViewSession()
        {
            SessionData.DeraggerSetting = new DeraggerSettings();
            SessionData.DeraggerCommsManagerBGW = new BackgroundWorker();
            SessionData.RegisterReadAllCollection = new Dictionary<ushort, ushort>();
            for (ushort r = 1; r < 3000; r++)
            {
                SessionData.RegisterReadAllCollection[r] = 0;
            }
            SessionData.SuspendCommsRequests = false;
            SessionData.FirmwareVersion = new PrinoZa.Versioning.VersionNumber(2, 6, 0);
            SessionData.ConnectionStatus = EnumData.ConnectionStatus.FileView;
            while (SessionData.DeQueueCommsRequest() != null) { }
        }

        internal static void EndSession()
        {
            SessionData.ConnectionStatus = EnumData.ConnectionStatus.FileView;
            while (SessionData.DeQueueCommsRequest() != null) { }
        }

        internal const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

        /// <summary>A field of the object or of a base class, else a property.</summary>
        internal static T Field<T>(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, Any);
                if (f != null) return (T)f.GetValue(o);
            }
            return (T)o.GetType().GetProperty(name, Any).GetValue(o);
        }

        internal static object Call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethod(name, Any).Invoke(o, args);
        }

        internal static void Complete(object screen, object request)
        {
            Call(screen, "CommsCompletionHandler", null, new RunWorkerCompletedEventArgs(request, null, false));
        }

        /// <summary>
        /// Runs the action while answering what it opens: a file dialog gets the name saveAs, a message
        /// box or one of the program's own modal dialogs the answer. Returns the message boxes' texts.
        /// </summary>
        internal static List<string> Answering(Action action, string saveAs = null, DialogResult answer = DialogResult.OK)
        {
            List<string> seen = new List<string>();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (f.GetType().FullName == "System.Windows.Forms.CommonDialog+DialogForm")
                    {
                        object dialog = f.GetType().GetField("owner", Any).GetValue(f);
                        seen.Add("file dialog " + f.Text);
                        Field<ComboBox>(dialog, "fileNameComboBox").Text = saveAs;
                        Field<Button>(dialog, "openSaveButton").PerformClick();
                    }
                    else if (f.GetType().Name.Contains("MessageBox"))
                    {
                        seen.Add(f.Text + "|" + string.Join("|", f.GetType().GetFields(Any).Where(x => x.FieldType == typeof(string)).Select(x => x.GetValue(f))));
                        f.DialogResult = answer;
                        f.Close();
                    }
                    else if (f.Modal && f.GetType().Namespace.StartsWith("DeraggerSoftware"))
                    {
                        seen.Add(f.Text);
                        f.DialogResult = answer; // the program's own dialogs
                    }
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Dispose(); }
            return seen;
        }

        internal static object WriteValue(GeneralPurposeWrite write, ushort register)
        {
            return write.WriteInfo.Single(w => w.Register == register).Value;
        }
    }
}
