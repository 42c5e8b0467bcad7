/*
 * Report action that deletes the statistics selected in the report. Execute collects the base GUID
 * of each selected row and takes the first row's name for the question text. It hands both to
 * DeleteStatisticsActionLogic, which asks for confirmation before deleting.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Statistics.Report;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Utils;
using System.Collections.Generic;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Statistics
{
	public class DeleteStatisticsAction : MultiSelectionReportAction
	{
		public override string GetCaption()
		{
			return "Delete statistics";
		}

		protected override string Permission => "Manage statistics";

		protected override void Execute(IList<BLBase> selectedObjects, IServer server)
		{
			var guids = selectedObjects.Select(obj => obj.Guid.GetBase()).ToList();
			// The first element is read as a BLStatisticsReport; its name appears in the question
			// only when a single row is selected.
			var statisticName = CollectionUtils.GetFirstElement<BLStatisticsReport>(selectedObjects).Name;

			new DeleteStatisticsActionLogic(new PlayerStatisticsService(server), guids, server, statisticName).Call();
		}
	}
}
