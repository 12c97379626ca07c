/*
 * Plain result holder: public fields carry a port string, identifiers and versions, plus a found
 * flag, which callers set directly.
 */
using System;
using PrinoZa.Versioning;

namespace DeraggerSoftware.UserControls.Dialogs
{
    public class SearchForPortCompletion
    {
        public String PortString;
        public String SerNum;
        public String HwID;
        public String PartID;
        /// <summary>
        /// Unlike the string fields, this starts null, so readers must null-check it.
        /// </summary>
        public VersionNumber VersionNo;
        public String HwVersion;
        public Boolean PortFound;


        /// <summary>
        /// Defaults mean an untouched instance reports no port found.
        /// </summary>
        public SearchForPortCompletion()
        {
            this.PortString = String.Empty;
            this.SerNum = string.Empty;
            this.HwID = string.Empty;
            this.PartID = string.Empty;
            this.VersionNo = null;
            this.HwVersion = string.Empty;
            this.PortFound = false;
        }

    }

}
