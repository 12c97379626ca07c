using System.Collections.Specialized;
using System.Configuration;

namespace DeraggerSoftware.Settings
{
	/// <summary>
	/// Last connection used by the PC Connect dialog and the auto reconnect choice.
	/// </summary>
	public sealed class ConnectToPC : ApplicationSettingsBase
	{
		[UserScopedSetting, DefaultSettingValue("")]
		public string Port { get { return (string)this["Port"]; } set { this["Port"] = value; } }

		[UserScopedSetting, DefaultSettingValue("0")]
		public ushort UserID { get { return (ushort)this["UserID"]; } set { this["UserID"] = value; } }

		[UserScopedSetting, DefaultSettingValue("0")]
		public ushort Password { get { return (ushort)this["Password"]; } set { this["Password"] = value; } }

		[UserScopedSetting, DefaultSettingValue("False")]
		public bool AutoReconnect { get { return (bool)this["AutoReconnect"]; } set { this["AutoReconnect"] = value; } }
	}

	/// <summary>
	/// Service email passcode and the saved recipient list.
	/// </summary>
	public sealed class SMTPEmailAccess : ApplicationSettingsBase
	{
		private static SMTPEmailAccess defaultInstance = new SMTPEmailAccess();

		public static SMTPEmailAccess Default { get { return defaultInstance; } }

		[UserScopedSetting, DefaultSettingValue("")]
		public string PassCode { get { return (string)this["PassCode"]; } set { this["PassCode"] = value; } }

		[UserScopedSetting]
		public StringCollection EmailRecipientPool { get { return (StringCollection)this["EmailRecipientPool"]; } set { this["EmailRecipientPool"] = value; } }
	}

	/// <summary>
	/// Site name last entered in the read all confirmation.
	/// </summary>
	public sealed class DeraggerSiteInfo : ApplicationSettingsBase
	{
		private static DeraggerSiteInfo defaultInstance = new DeraggerSiteInfo();

		public static DeraggerSiteInfo Default { get { return defaultInstance; } }

		[UserScopedSetting, DefaultSettingValue("")]
		public string LastSiteName { get { return (string)this["LastSiteName"]; } set { this["LastSiteName"] = value; } }
	}

	/// <summary>
	/// Last firmware file chosen for the bootloader.
	/// </summary>
	public sealed class Bootloader : ApplicationSettingsBase
	{
		[UserScopedSetting, DefaultSettingValue("")]
		public string LastFileUsed { get { return (string)this["LastFileUsed"]; } set { this["LastFileUsed"] = value; } }
	}

	/// <summary>
	/// Where Check for update reads the update XML (defaults are the addresses the tool names;
	/// DeraggerSoftware.exe.config can name another).
	/// </summary>
	public sealed class UpdateServer : ApplicationSettingsBase
	{
		private static UpdateServer defaultInstance = new UpdateServer();

		public static UpdateServer Default { get { return defaultInstance; } }

		[ApplicationScopedSetting, DefaultSettingValue("https://updates.example/software/UpdateConfigTool.xml")]
		public string ConfigToolUrl { get { return (string)this["ConfigToolUrl"]; } }

		[ApplicationScopedSetting, DefaultSettingValue("https://updates.example/software/UpdateVelviriaConfigTool.xml")]
		public string VelviriaConfigToolUrl { get { return (string)this["VelviriaConfigToolUrl"]; } }
	}
}
