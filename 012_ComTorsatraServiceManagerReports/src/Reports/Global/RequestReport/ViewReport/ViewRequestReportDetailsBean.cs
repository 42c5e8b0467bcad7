/*
 * Carries what the requested-report details presenter needs: the report, the requested report type
 * constants, and the column configurations for the active players list and top players views. The
 * properties are plain settable ones with no validation and stay null until
 * ViewRequestReportDetailsActionLogic.Call assigns them.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Report;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.ViewReport
{
	internal class ViewRequestReportDetailsBean
	{
		public BLRequestedReport RequestedReport { get; set; }
		public BLRequestedReportTypes RequestedReportTypes { get; set; }
		
		public IReadOnlyList<BLIdentifiableValuesGroup> ActivePlayersListColumnsConfig { get; set; }
		public IReadOnlyList<BLIdentifiableValuesGroup> TopPlayersColumnsConfig { get; set; }
	}
}
