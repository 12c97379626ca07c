/*
 * Describes one erase-log menu action: which log it clears, its menu text, and a list of click
 * times.
 */
using System;
using System.Collections.Generic;

namespace DeraggerSoftware.Classes
{
    public class EraseLog
    {
        /// <summary>
        /// Each log uses a separate bit, so values can be combined; All sets the whole low byte.
        /// </summary>
        public enum LogID
        {
            RunTime = 0x01,
            Current = 0x02,
            Power = 0x04,
            OutFlow = 0x08,
            Energy = 0x10,
            OutFlowPumpRun = 0x20,
            All = 0xFF
        }
        public EraseLog(LogID _logToErase, string _menuText)
        {
            this.RapidClicks = new List<DateTime>();
            this.LogToErase = _logToErase;
            this.MenuText = _menuText;
        }

        public List<DateTime> RapidClicks { get; set; }

        public LogID LogToErase { get; set; }
        public string MenuText { get; set; }
    }
}
