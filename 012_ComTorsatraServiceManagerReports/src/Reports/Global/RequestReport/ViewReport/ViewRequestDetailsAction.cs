/*
 * Offers a "View details" action on a single selected requested report, gated by the "Requested
 * reports list" permission, and opens the details window for it through
 * ViewRequestReportDetailsActionLogic.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Report;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.ViewReport
{
	internal class ViewRequestDetailsAction : SingleSelectionAction
	{
		public override string GetCaption() => "View details";

		protected override string Permission => "Requested reports list";

		protected override void Execute(BLBase selectedObject)
		{
			// The direct cast throws InvalidCastException if the selected object is any other
			// BLBase type.
			var requestedReport = (BLRequestedReport)selectedObject;
			
			// A new logic object is built per execution from the report's own server, so the
			// details always use that server's session data.
			new ViewRequestReportDetailsActionLogic(requestedReport.Server).Call(requestedReport);
		}
	}
}
