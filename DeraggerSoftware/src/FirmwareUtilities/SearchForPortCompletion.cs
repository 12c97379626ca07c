/*
 * Holds the outcome of a port search as public fields, which the constructor starts with empty
 * strings, a null VersionNo and PortFound false.
 */
using System.IO.Ports;

namespace DeraggerSoftware.FirmwareUtilities
{
	public class SearchForPortCompletion
	{
		public string PortString;
		public string SerNum;
		public string HwID;
		public string PartID;
		public PrinoZa.Versioning.VersionNumber VersionNo;
		public string HwVersion;
		public bool PortFound;

		public SearchForPortCompletion()
		{
			this.PortString = string.Empty;
			this.SerNum = string.Empty;
			this.HwID = string.Empty;
			this.PartID = string.Empty;
			// Unlike the string fields, VersionNo starts null, not empty.
			this.VersionNo = null;
			this.HwVersion = string.Empty;
			this.PortFound = false;
		}
	}
}
