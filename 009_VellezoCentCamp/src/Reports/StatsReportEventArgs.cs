/*
 * Carries the player, century and legionary change reports together as event data, in the same
 * shape that StatsReportInterpreter.InterpretReports accepts. The properties are set only by the
 * constructor, which stores the references without checking them for null.
 */
using System;
using System.Collections.Generic;

namespace Vellezo.Cent.Camp.Reports
{
    public class StatsReportEventArgs : EventArgs
    {
        public StatsReportEventArgs(
            PlayerChangeReport playerReport,
            CenturyChangeReport centuryReport,
            IReadOnlyCollection<LegionaryChangeReport> legionaryReports)
        {   
            PlayerReport = playerReport;
            CenturyReport = centuryReport;
            LegionaryReports = legionaryReports;
        }


        public PlayerChangeReport PlayerReport { get; private set; }
        public CenturyChangeReport CenturyReport { get; private set; }
        public IReadOnlyCollection<LegionaryChangeReport> LegionaryReports { get; private set; }
    }
}
