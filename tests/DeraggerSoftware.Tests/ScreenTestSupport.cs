using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using DeraggerSoftware.Classes;

namespace DeraggerSoftware.Tests
{
    /// <summary>
    /// What the screen tests share: a file-view session over an all-zero register cache, and
    /// reaching a screen's own handlers and a write request's registers.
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

        internal static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        internal static void Call(object o, string name, params object[] args)
        {
            o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
        }

        internal static void Complete(object screen, object request)
        {
            Call(screen, "CommsCompletionHandler", null, new RunWorkerCompletedEventArgs(request, null, false));
        }

        internal static object WriteValue(GeneralPurposeWrite write, ushort register)
        {
            return write.WriteInfo.Single(w => w.Register == register).Value;
        }
    }
}
