/*
 * Adds allFaces and allVisibleColumns to the criteria of TTopPlayersFilter and names the date
 * range reportingPeriod instead of reportPeriod.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TTopPlayersFilterView
        : TReportFilterView
    {
        public bool allFaces;
        public bool allVisibleColumns;
        /// <summary>
        /// countPlayers is an Int32, so it defaults to 0 when not set.
        /// </summary>
        public Int32 countPlayers;
        public String[] faces;
        public TGuid filterType;
        public TGuid fromMonth;
        public Int32 fromYear;
        public bool includeAll;
        public TDateRange reportingPeriod;
        public TGuid toMonth;
        public Int32 toYear;
        public TGuid[] visibleColumns;
        public TGuid wallet;
    }
}
