/*
 * Opens the P2P referring bonuses details window for the selected referring settings object,
 * guarded by the "P2P bonuses details" permission, and starts loading payout details from that
 * object's server.
 */
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.P2PReferringSettings.Details.View;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.P2PReferringSettings.Details
{
    public class P2PReferringPayoutDetailsAction : SingleSelectionAction
    {
        protected override string Permission => "P2P bonuses details";

        public override string GetCaption() => "Bonuses details";

        protected override void Execute(BizLogic.BLBase selectedObject)
        {
            // The selection must be a BLReferringSettings; any other BLBase fails the cast.
            BizLogic.IServer server = ((BLReferringSettings)selectedObject).Server;
            var repository = new P2PReferringSettingsRepository(server);

            System.IFormatProvider formatProvider = SessionDataCache.Instance[server].ServerFormatProvider;
            var viewModel = new P2PReferringPayoutDetailsViewModel(repository, formatProvider);
            var detailsWindow = new P2PReferringPayoutDetailsWindow(viewModel);
            // The window is shown before Load is called; Load is async void and not awaited, so
            // the window appears at once and fills in when the data arrives.
            detailsWindow.Show();
            viewModel.Load();
        }
    }
}
