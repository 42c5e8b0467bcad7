/*
 * Gathers session-level settings for a requested report and shows its details window. The
 * constructor resolves the server's session data and constants once. Call then fills the bean and
 * hands it to a new presenter over a new form.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.Report;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.ViewReport
{
	internal class ViewRequestReportDetailsActionLogic
	{
		private readonly BLSessionData sessionData;
		private readonly BLConstants constants;
		private readonly ViewRequestReportDetailsBean bean;

		/// <summary>
		/// The session data is looked up from the cache here, so it must already exist for this
		/// server before construction.
		/// </summary>
		public ViewRequestReportDetailsActionLogic(IServer server)
		{
			sessionData = SessionDataCache.Instance[server];
			constants = sessionData.Constants;
			bean = new ViewRequestReportDetailsBean();
		}

		/// <summary>
		/// Every bean property is assigned before the presenter is created, because the presenter
		/// receives the bean at construction. Repeated calls on the same instance overwrite the
		/// same bean.
		/// </summary>
		public void Call(BLRequestedReport requestedReport)
		{
			bean.ActivePlayersListColumnsConfig = sessionData.ActivePlayersListColumnsConfig;
			bean.TopPlayersColumnsConfig = sessionData.TopPlayersColumnsConfig;
			bean.RequestedReportTypes = constants.RequestedReportTypes;
			bean.RequestedReport = requestedReport;

			var presenter = new ViewRequestReportDetailsPresenter(new ViewRequestReportDetailsForm(), bean);
			presenter.Show();
		}
	}
}
