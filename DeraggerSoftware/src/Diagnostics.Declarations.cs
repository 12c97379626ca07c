/*
 * Declares shared static members of the Diagnostics control: a number format from the current
 * thread's culture, a warning string, tab identifiers, and delegate signatures for setting a
 * grid's data source, adding a column and clearing a grid.
 */
using System.Net.Http;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Newtonsoft.Json;

namespace DeraggerSoftware
{
    public partial class Diagnostics : UserControl
    {
        /// <summary>
        /// Read once, when the class is first initialized, so later culture changes are not picked
        /// up.
        /// </summary>
        private static System.Globalization.NumberFormatInfo NFI = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat;

        /// <summary>
        /// Starts as an empty string rather than null.
        /// </summary>
        public static string CTWarningString = string.Empty;

        #region Delegates

        public enum DiagnosticsTabID
        {
            PageToStatusTab = 0,
            PageToCountersTab = 1,
            PageToPumpAnalysisPowerTab = 2,
            PageToPumpAnalysisLogsTab = 3,
            PageToDailyLogMonitorsTab = 4,

            /// <summary>
            /// Set apart from the five page values 0 through 4.
            /// </summary>
            ShowOnlyPumpAnalysisPowerTab = 5,
        }

        private delegate void SetDGVDataSourceDelegate(System.Windows.Forms.DataGridView dgv, object objDataSource);
        private delegate void AddDGVColumnDelegate(System.Windows.Forms.DataGridView dgv, System.Windows.Forms.DataGridViewColumn dgvColumn);
        /// <summary>
        /// The two flags choose independently whether rows, columns, or both are cleared.
        /// </summary>
        private delegate void ClearDGVDelegate(System.Windows.Forms.DataGridView dgv, bool bClearRows, bool bClearCols);
        #endregion
    }
}
