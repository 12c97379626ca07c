using System.Linq;

namespace PrinoZa.KeyPadAndLogger
{
    /// <summary>
    /// Options for the DAT file filtering functionality.
    /// </summary>
    public enum DATFileFilterType
    {
        /// <summary>
        /// Remove no data, show all
        /// </summary>
        ShowAll = 1,
        /// <summary>
        /// Filter the data to only show data above a threshold (user defined). 
        /// Any data points NOT above threshold will be removed from the dat file
        /// </summary>
        ExcludeDataBelowThreshold = 2,
        /// <summary>
        /// Filter the data to only show data when the pump is running. 
        /// Any data points NOT above when pump is running will be removed from the dat file
        /// </summary>
        WhenRunningOnly = 3,
    }

    /// <summary>
    /// Columns of a dat file.
    /// IMPORTANT: If any change is made to this, care must be taken to ensure order of columns is respected
    /// </summary>
    public enum DATA_COLUMNS
    {
        /// <summary>
        /// Column numbering starts at zero with Timestamp.
        /// </summary>
        Timestamp = 0,
        Current = 1,
        Energy = 2,
        RunTime = 3,
        NumberOfStarts = 4,
        DrawDownTime = 5,
        /// <summary>
        /// From here the numbers are implicit, LoSPCleans 6 through MeasuredOutflow 11, so
        /// inserting or moving a member renumbers every later column.
        /// </summary>
        LoSPCleans,
        HiSPCleans,
        CleanOnStarts,
        TimedCleans,
        DerivedOutflow,
        MeasuredOutflow
    }

}
