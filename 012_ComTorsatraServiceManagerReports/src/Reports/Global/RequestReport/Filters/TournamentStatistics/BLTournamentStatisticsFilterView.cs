/*
 * Wraps the server's tournament statistics filter view for display. Caption objects are built only
 * for the caption fields that are present in the transport, and the series name is copied as it
 * is. Properties with nothing behind them stay null, and TournamentStatisticsFilterViewFormatter
 * relies on those nulls to choose which line to show.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.CaptionData;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.CaptionData;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.ViewReport;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Filters.TournamentStatistics
{
    internal class BLTournamentStatisticsFilterView : BLBaseReportFilterView
    {
        public BLTournamentStatisticsFilterView(TTournamentStatisticsFilterView transport, IServer server) : base(transport, server)
        {
            // Without these null checks, a missing caption would still produce a caption object,
            // and the formatter's null tests would then pick the wrong line.
            if (transport.tournamentSettingsCaption is not null)
                TournamentSettingsCaptionData = new TournamentSettingsCaptionData(transport.tournamentSettingsCaption, server);

            if (transport.tournamentCaption is not null)
                TournamentCaptionData = new TournamentCaptionData(transport.tournamentCaption, server);
            
            TournamentSeriesName = transport.tournamentSeriesName;
        }

        public TournamentSettingsCaptionData TournamentSettingsCaptionData { get; }
        public TournamentCaptionData TournamentCaptionData { get; }
        public string TournamentSeriesName { get; }
    }
}
