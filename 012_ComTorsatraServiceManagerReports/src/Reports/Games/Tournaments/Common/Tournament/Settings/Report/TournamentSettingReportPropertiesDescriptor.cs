/*
 * Sets LevelLengthFormatter as the value formatter for the LevelLength column of tournament
 * setting report rows.
 */
using Com.Torsatra.ServiceManager.Reports.Base.Property;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.Report
{
	internal class TournamentSettingReportPropertiesDescriptor : ReportObjectPropertiesDescriptor<BLBaseTournamentSettingReport>
	{
		public override void Configure()
		{
			WithProperty(tournamentSettingReport => tournamentSettingReport.LevelLength)
				.HasValueFormatter<LevelLengthFormatter>();
		}
	}
}
