/*
 * Report action that resumes stopped statistics. CheckState makes it available when at least one
 * selected statistic has the Stoped status. Execute keeps only those stopped rows, so running rows
 * in a mixed selection are left alone, and then ResumeStatisticsActionLogic asks for confirmation
 * and sets them active.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Statistics.Report;
using Com.Torsatra.ServiceManager.ReportsBase;
using System.Collections.Generic;
using System.Linq;
using ServerConstants = Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Statistics
{
	public class ResumeStatisticsAction : MultiSelectionReportAction
	{
		public override string GetCaption()
		{
			return "Resume statistics";
		}

		protected override string Permission => "Manage statistics";

		protected override bool CheckState(IList<BLBase> selectedObjects)
		{
			// The server is taken from the first selected object, so an empty selection throws
			// here.
			IServer server = selectedObjects.First().Server;
			ServerConstants.BLConstants constants = SessionDataCache.Instance[server].Constants;
			BLBaseGUID stoped = constants.PlayerStatsSettingsStatus.Stoped;

			return selectedObjects.Cast<BLStatisticsReport>().Any(report => report.Status.Equals(stoped));
		}

		protected override void Execute(IList<BLBase> selectedObjects, IServer server)
		{
			ServerConstants.BLConstants constants = SessionDataCache.Instance[server].Constants;
			BLBaseGUID stoped = constants.PlayerStatsSettingsStatus.Stoped;

			List<BLStatisticsReport> reports = selectedObjects.Cast<BLStatisticsReport>().Where(report => report.Status.Equals(stoped)).ToList();

			ICollection<BLBaseGUID> guids = reports.Select(obj => obj.Guid.GetBase()).ToList();
			// The name comes from the first stopped row, which exists once CheckState has passed.
			// For example, if three rows are selected and two are stopped, the question gives the
			// count 2 and the name is not shown.
			var statisticName = reports.First().Name;

			new ResumeStatisticsActionLogic(new PlayerStatisticsService(server), guids, statisticName, server).Call();
		}
	}
}
