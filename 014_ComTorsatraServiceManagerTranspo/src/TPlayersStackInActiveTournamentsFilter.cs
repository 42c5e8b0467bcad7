/*
 * Picks a reporting date, tournament settings by guid and name, and tournament types for the stack
 * report.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPlayersStackInActiveTournamentsFilter
        : TReportFilter
    {
        public DateTime? reportingDate;

        public TGuid settingsId;

        public String settingsName;

        public TGuid[] tournamentType;
    }
}
