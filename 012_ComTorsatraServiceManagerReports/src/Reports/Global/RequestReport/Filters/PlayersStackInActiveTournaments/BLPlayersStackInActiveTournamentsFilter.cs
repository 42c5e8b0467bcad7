/*
 * Holds the inputs for the players stack in active tournaments report: a required reporting date,
 * an optional setting ID and name, and tournament types. The server constructor sets the date to
 * the local current time and loads the tournament-type choices. CreateTransport turns each value
 * into its transport form. GetOrderProperties lists the properties in the order they are declared.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.CreateReport;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;
using System;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.PlayersStackInActiveTournaments
{
    internal class BLPlayersStackInActiveTournamentsFilter : BLBaseRequestReportFilter
    {
        [DisplayText("Reporting date")]
        [Required]
        [DisplayFormatString("g")]
        public DateTime? ReportingDate { get; set; }

        [DisplayText("Setting ID")]
        [EditMaskString(EditMaskKeys.GUID)]
        public string SettingsId { get; set; }

        [DisplayText("Setting name")]
        [EditMaskString(EditMaskKeys.String)]
        public string SettingsName { get; set; }

        [DisplayText("Tournament type")]
        public ListSelector TournamentType { get; set; }

        public override WebDocPage WebDocPage
            => WebDocPages.DOCS_URL_REQREPORTS_PLAYERS_STACK_IN_ACTIVE_TOURNAMENTS;

        public BLPlayersStackInActiveTournamentsFilter(IServer server) : base(server)
        {
            // The default is the current time in the time zone set by TimeZoneManager, not the
            // machine's UTC clock.
            this.ReportingDate = TimeZoneManager.Instance.GetLocalNow();
            this.TournamentType = TLConverter.GetListSelector("SYNTH_TOURNEY_TYPE_REGULAR_SIT_N_GO_WINDFALL", server);
        }

        /// <summary>
        /// This constructor leaves ReportingDate and TournamentType unset.
        /// </summary>
        protected BLPlayersStackInActiveTournamentsFilter() { }

        public override TReportFilter CreateTransport()
            => new TPlayersStackInActiveTournamentsFilter
            {
                reportingDate = TLConverter.PrepareDateTime(this.ReportingDate.GetValueOrDefault()),
                settingsId = TLConverter.PrepareGuid(this.SettingsId),
                settingsName = TLConverter.PrepareString(this.SettingsName),
                tournamentType = TLConverter.PrepareGUIDArray(this.TournamentType)
            };

		public override string[] GetOrderProperties()
			=> new[] { nameof(ReportingDate), nameof(SettingsId), nameof(SettingsName), nameof(TournamentType) }; 
    }
}
