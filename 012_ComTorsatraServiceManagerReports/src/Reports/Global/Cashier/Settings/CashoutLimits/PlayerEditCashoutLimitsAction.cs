/*
 * Opens the cashout limits editor for the player row selected in a report. Execute builds a player
 * view model bound to the row's server and hooks its Saved event to reload the report. It then
 * shows the window and only after that starts loading the player's limits into the window that is
 * already visible.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CashoutLimits
{
    using System;
    using ReportsBase;
    using BizLogic;
    using View;
    using Helpers;

    public class PlayerEditCashoutLimitsAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "Edit cashout limits";
        }

        protected override string Permission => "Edit player personal cashout limits";

        /// <summary>
        /// The selected object must be a PlayerCashoutLimitsReport; any other type makes the cast
        /// throw InvalidCastException.
        /// </summary>
        protected override void Execute(BLBase selectedObject, IController controller)
        {
            var playerCashoutLimitsReport = (PlayerCashoutLimitsReport)selectedObject;
            var server = playerCashoutLimitsReport.Server;

            var viewModel = new PlayerCashoutLimitsViewModel(new CashoutLimitsRepository(server), new Com.Torsatra.ServiceManager.Reports.Common.SessionContext(server));
            // Only a save that reports true reloads the current report; a false result leaves the
            // report as it is.
            viewModel.Saved += (isSaved) =>
            {
                if (isSaved)
                {
                    controller.CurrentReportContext.ReloadReport();
                }
            };

            var window = new CashoutLimitsWindow(viewModel);
            window.Show();

            // Not awaited: Execute returns while the limits are still loading, and the view model
            // fills the open window when loading finishes.
            EditPersonalLimits(playerCashoutLimitsReport.PlayerGuid, playerCashoutLimitsReport.PlayerLogin, playerCashoutLimitsReport.WalletType, viewModel);
        }

        /// <summary>
        /// Async void, so exceptions cannot reach the caller; any failure while loading is caught
        /// here and passed to MessageHelper.ProcessError.
        /// </summary>
        private static async void EditPersonalLimits(
                                BLBaseGUID playerId,
                                string playerLogin,
                                BLBaseGUID selectedWalletType,
                                PlayerCashoutLimitsViewModel viewModel)
        {
            try
            {
                await viewModel.EditPersonalLimits(playerId, playerLogin, selectedWalletType);
            }
            catch (Exception exception)
            {
                MessageHelper.ProcessError(exception);
            }
        }

        /// <summary>
        /// Only the overload that takes a controller does any work; this one throws
        /// NotSupportedException.
        /// </summary>
        protected override void Execute(BLBase selectedObject)
        {
            throw new NotSupportedException();
        }
    }
}
