/*
 * Registers the level-length value formatter for tournament history rows and tournament info rows,
 * so the LevelLength property in both reports goes through LevelLengthFormatter.
 */
using Com.Torsatra.ServiceManager.Reports.Base.Formatters;
using Com.Torsatra.ServiceManager.Reports.Base.Property;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.History.Report
{
    class TournamentHistoryReportPropertiesDescriptor : ReportObjectPropertiesDescriptor<BLBaseTournamentHistory>
    {
        public override void Configure()
        {
            WithProperty(tournamentHistory => tournamentHistory.LevelLength)
                .HasValueFormatter<LevelLengthFormatter>();
        }
    }

    /// <summary>
    /// The descriptor is tied to the closed type
    /// BLBaseTournamentInfo&lt;BLBaseTournamentHistory&gt;, not to the open generic.
    /// </summary>
    class TournamentInfoReportPropertiesDescriptor : ReportObjectPropertiesDescriptor<BLBaseTournamentInfo<BLBaseTournamentHistory>>
    {
        public override void Configure()
        {
            WithProperty(tournamentInfo => tournamentInfo.LevelLength)
                .HasValueFormatter<LevelLengthFormatter>();
        }
    }
}
