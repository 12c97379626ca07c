using System;
using System.IO;

namespace DeraggerSoftware.Classes
{
	/// <summary>
	/// Makes sure a folder exists and carries normal (not read-only) attributes.
	/// </summary>
	public static class SetFileAttribute
	{
		public static void Normal(string path)
		{
			try
			{
				Directory.CreateDirectory(path);
				File.SetAttributes(path, FileAttributes.Normal);
			}
			catch (Exception) { }
		}
	}
}
