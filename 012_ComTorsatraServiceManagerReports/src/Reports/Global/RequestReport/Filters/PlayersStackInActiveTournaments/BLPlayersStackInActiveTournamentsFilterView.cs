/*
 * Builds display text for a players stack in active tournaments view. Each transport field is
 * formatted once in the constructor. Properties pairs the results with the labels the filter uses,
 * in the same order.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.ViewReport;
using Com.Torsatra.ServiceManager.TransportLayer;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.PlayersStackInActiveTournaments
{
    internal class BLPlayersStackInActiveTournamentsFilterView : BLBaseReportFilterView
    {
        private readonly string reportingDate;
        private readonly string settingsId;
        private readonly string settingsName;
        /// <summary>
        /// The all flag marks a selection of every tournament type; data holds the chosen type
        /// names.
        /// </summary>
        private readonly (bool all, IReadOnlyList<string> data)? tournamentType;
        public override IReadOnlyList<(string, object)> Properties
            => new List<(string, object)>
            {
                ("Reporting date", this.reportingDate),
                ("Setting ID", this.settingsId),
                ("Setting name", this.settingsName),
                ("Tournament type", this.tournamentType)
            };

        public BLPlayersStackInActiveTournamentsFilterView(TPlayersStackInActiveTournamentsFilterView transport, IServer server) 
            : base(transport, server)
        {
            this.reportingDate = FormatDate(transport.reportingDate);
            this.settingsId = FormatGuid(transport.settingsId);
            // The name is stored as it arrives, with no formatting, unlike the date and the ID.
            this.settingsName = transport.settingsName;
            // Uses the same dictionary key as the filter, so the type GUIDs resolve to matching
            // names.
            this.tournamentType = FormatDictionary("SYNTH_TOURNEY_TYPE_REGULAR_SIT_N_GO_WINDFALL", 
                transport.tournamentTypes, transport.allTournamentTypes);
        }
    }
}
