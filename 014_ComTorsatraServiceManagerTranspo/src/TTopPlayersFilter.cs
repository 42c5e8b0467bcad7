/*
 * Selects a number of top players by filter type, faces, wallet and visible columns, over either a
 * month and year span or a report period.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TTopPlayersFilter
        : TReportFilter
    {
        public Int32 countPlayers;

        public String[] faces;

        public TGuid filterType;

        public TGuid fromMonth;

        public Int32 fromYear;

        public bool includeAll;

        public TDateRange reportPeriod;
        public TGuid toMonth;
        public Int32 toYear;

        public TGuid[] visibleColumns;

        public TGuid wallet;
    }
}
