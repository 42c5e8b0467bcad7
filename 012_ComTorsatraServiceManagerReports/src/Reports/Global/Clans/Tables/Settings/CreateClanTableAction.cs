/*
 * Menu action that opens the create-table window for the selected clan. The selection is cast to
 * ClanInfoReport, whose Guid and Face build a ClanTableService, and the clan name is passed to the
 * view model with it. Show opens the window without blocking the caller.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Tables.Settings.View;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Tables.Settings
{
    internal class CreateClanTableAction : ReportsBase.SingleSelectionAction
    {
        protected override string Permission { get; } = "Create clan table";

        public override string GetCaption()
        {
            return "Create table";
        }

        protected override void Execute(BLBase selectedObject)
        {
            var report = (ClanInfoReport)selectedObject;
            var clanTableService = new ClanTableService(report.Guid, report.Face, selectedObject.Server);
            var createClanTableWindow = new CreateClanTableWindow(new CreateClanTableViewModel(clanTableService, report.ClanName));
            createClanTableWindow.Show();
        }
    }
}
