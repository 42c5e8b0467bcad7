/*
 * Takes the same criteria as TPlayersStackInActiveTournamentsFilter, with tournamentTypes in
 * plural form and an allTournamentTypes flag added.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPlayersStackInActiveTournamentsFilterView
        : TReportFilterView
    {
        public bool allTournamentTypes;

        public DateTime? reportingDate;
        public TGuid settingsId;
        public String settingsName;
        public TGuid[] tournamentTypes;
    }
}
