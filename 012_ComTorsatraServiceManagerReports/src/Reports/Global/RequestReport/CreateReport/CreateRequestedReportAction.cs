using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.RequestReport.CreateReport
{
    /// <summary>
    /// Entry point in the server tree; opens the report-creation wizard for the server.
    /// </summary>
    public class CreateRequestedReportAction : ServerTreeAction
    {
        public override string GetCaption()
        {
            return "Create report";
        }

        protected override string Permission => "Request report (Server Explorer)";

        protected override void Execute(IServer server)
        {
            new CreateRequestedReportActionLogic(server).Call();
        }
    }
}
