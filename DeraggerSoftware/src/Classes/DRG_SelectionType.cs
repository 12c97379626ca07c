/*
 * Describes the selectable starter and power-monitor setups, each pairing an enum kind, a display
 * label and the full path of a .DRG file. The constructor resolves that file against an app-files
 * folder chosen by the current branding. The static lists are built when the type is first used,
 * so their paths are fixed from the branding in effect at that moment. ToString supplies the label
 * for display, while Equals and GetHashCode work on the enum kind so an entry can be matched
 * against a bare enum value.
 */
using System;
using System.Collections.Generic;

namespace DeraggerSoftware.Classes
{

    public class DRG_SelectionType
    {
        
        public DRG_SelectionType(DRGSelectionTypeEnum _drgType ,string _text, string _drgFile)
        {
            DRGType = _drgType ;
            Text = _text ;
            // Both branches below overwrite this empty starting value.
            string dir = String.Empty ;

            // Velviria branding uses its own folder; every other branding value falls through to
            // the Deragger folder.
            if (PrinoZa.FileUtils.LocalAppFiles.branding == PrinoZa.FileUtils.LocalAppFiles.Branding.Velviria) {
                dir = PrinoZa.FileUtils.LocalAppFiles.GetVelviriaDTCAppFilesLocation() ;
            } else {
                 dir = PrinoZa.FileUtils.LocalAppFiles.GetDeraggerAppFilesLocation() ;
            }
            // For example, the English DOL entry gets the chosen folder joined with
            // "Deragger_DOL_EN.DRG".
            DrgFile = System.IO.Path.Combine(dir , _drgFile) ;
        }

        /// <summary>
        /// The EN and US lists hold the same four kinds and labels; only the file suffix differs.
        /// </summary>
        static public List<DRG_SelectionType> MotorStarterCollection_EN = new List<DRG_SelectionType>() {
            new DRG_SelectionType(DRGSelectionTypeEnum.DOL, "Across the line (DOL)", "Deragger_DOL_EN.DRG"),
            new DRG_SelectionType(DRGSelectionTypeEnum.STAR_DELTA, "Delta Wye (Star Delta)", "Deragger_STAR_DELTA_EN.DRG"),
            new DRG_SelectionType(DRGSelectionTypeEnum.SOFT_START, "Soft Start", "Deragger_SOFT_START_EN.DRG"),
            new DRG_SelectionType(DRGSelectionTypeEnum.VSD, "VFD (VSD)", "Deragger_VSD_EN.DRG") } ;
        static public List<DRG_SelectionType> MotorStarterCollection_US = new List<DRG_SelectionType>() {
            new DRG_SelectionType(DRGSelectionTypeEnum.DOL, "Across the line (DOL)", "Deragger_DOL_US.DRG"),
            new DRG_SelectionType(DRGSelectionTypeEnum.STAR_DELTA, "Delta Wye (Star Delta)", "Deragger_STAR_DELTA_US.DRG"),
            new DRG_SelectionType(DRGSelectionTypeEnum.SOFT_START, "Soft Start", "Deragger_SOFT_START_US.DRG"),
            new DRG_SelectionType(DRGSelectionTypeEnum.VSD, "VFD (VSD)", "Deragger_VSD_US.DRG") } ;

        /// <summary>
        /// The Velviria list has only a US variant and uses DTC_ file names.
        /// </summary>
        static public List<DRG_SelectionType> VelviriaStarterCollection_US = new List<DRG_SelectionType>() {
            new DRG_SelectionType(DRGSelectionTypeEnum.DOL, "Across the line (DOL)", "DTC_DOL_US.DRG"),
            new DRG_SelectionType(DRGSelectionTypeEnum.STAR_DELTA, "Delta Wye (Star Delta)", "DTC_STAR_DELTA_US.DRG"),
            new DRG_SelectionType(DRGSelectionTypeEnum.SOFT_START, "Soft Start", "DTC_SOFT_START_US.DRG"),
            new DRG_SelectionType(DRGSelectionTypeEnum.VSD, "VFD (VSD)", "DTC_VSD_US.DRG") } ;


        /// <summary>
        /// Both entries share one file and are told apart only by DRGType.
        /// </summary>
        static public List<DRG_SelectionType> PowerMonitorCollection_EN = new List<DRG_SelectionType>() {
            new DRG_SelectionType(DRGSelectionTypeEnum.POWERMON_MOTOR, "Motor Monitor", "PowerMon_EN.DRG"),
            new DRG_SelectionType(DRGSelectionTypeEnum.POWERMON_MAINS, "Mains Monitor", "PowerMon_EN.DRG") } ;
        static public List<DRG_SelectionType> PowerMonitorCollection_US = new List<DRG_SelectionType>() {
            new DRG_SelectionType(DRGSelectionTypeEnum.POWERMON_MOTOR, "Motor Monitor", "PowerMon_US.DRG"),
            new DRG_SelectionType(DRGSelectionTypeEnum.POWERMON_MAINS, "Mains Monitor", "PowerMon_US.DRG") } ;

        public enum DRGSelectionTypeEnum { DOL = 1, STAR_DELTA = 2, SOFT_START = 3, VSD = 4, POWERMON_MOTOR = 5, POWERMON_MAINS = 6 }

        public string DrgFile { get; set; }
        public string Text { get ; set ; }
        public DRGSelectionTypeEnum DRGType { get ; set ; }

        public override String ToString()
        {
            return this.Text ;
        }

        public override bool Equals(object obj)
        {
            try {
                if (obj == null) {
                    return false ;
                }
                // The unboxing cast succeeds for a boxed DRGSelectionTypeEnum or a boxed int; any
                // other argument throws and is caught below, giving false. For example,
                // Equals(DRGSelectionTypeEnum.VSD) is true only for the VSD entries.
                if ((DRGSelectionTypeEnum)obj == this.DRGType) {
                    return true ;
                }
                return false ;
            } catch (Exception) {
            }
            return false ;
        }
        public override int GetHashCode()
        {
            // Hashing only the enum kind gives an entry the same hash as the bare enum value its
            // Equals matches.
            return this.DRGType.GetHashCode() ;
        }
    }
}
