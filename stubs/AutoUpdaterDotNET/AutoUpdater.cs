// Stand-in for AutoUpdaterDotNET.AutoUpdater of AutoUpdater.NET (not served here): Start(url) fetches the
// update XML (<item><version>..</version><url>..</url></item>) from the URL, compares its version with the
// running program's and tells the user: update available (and offers to open its URL); up to date and
// errors only when ReportErrors is set.
using System;
using System.Diagnostics;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Linq;

namespace AutoUpdaterDotNET
{
	public static class AutoUpdater
	{
		public static bool ReportErrors { get; set; }

		public static string AppTitle { get; set; }

		// Kept as set by the caller; the plain dialog here offers Yes (download) / No (later).
		public static bool ShowRemindLaterButton { get; set; }

		public static bool LetUserSelectRemindLater { get; set; }

		public static bool ShowSkipButton { get; set; }

		/// <summary>Checks the update XML at appCast in the background; the answer is shown on the caller's thread.</summary>
		public static void Start(string appCast)
		{
			Assembly program = Assembly.GetEntryAssembly() ?? Assembly.GetCallingAssembly();
			Version installed = program.GetName().Version;
			string title = AppTitle ?? program.GetName().Name;
			SynchronizationContext ui = SynchronizationContext.Current ?? new SynchronizationContext();
			Task.Run(() =>
			{
				try
				{
					string xml;
					using (WebClient client = new WebClient())
						xml = client.DownloadString(appCast);
					XElement item = XDocument.Parse(xml).Root;
					Version latest = new Version(((string)item.Element("version")).Trim());
					string url = ((string)item.Element("url") ?? "").Trim();
					ui.Post(_ => Tell(title, installed, latest, url), null);
				}
				catch (Exception ex)
				{
					if (ReportErrors)
						ui.Post(_ => MessageBox.Show("There was a problem reaching the update server:" + Environment.NewLine + ex.Message,
							title + " update check", MessageBoxButtons.OK, MessageBoxIcon.Error), null);
				}
			});
		}

		private static void Tell(string title, Version installed, Version latest, string url)
		{
			if (latest > installed)
			{
				if (MessageBox.Show("A new version of " + title + " is available." + Environment.NewLine +
					"Version " + latest + " (you are using version " + installed + ")." + Environment.NewLine + Environment.NewLine +
					"Download it now?", title + " update available", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes
					&& url.Length > 0)
				{
					Process.Start(url);
				}
			}
			else if (ReportErrors)
			{
				MessageBox.Show("You are using the latest version of " + title + " (" + installed + ").",
					title + " is up to date", MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}
	}
}
