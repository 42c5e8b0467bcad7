/*
 * Resets a selected player's personal cashout limits to the defaults after the user confirms, then
 * reloads the report. The server call runs in an async void helper, so the action returns at once.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CashoutLimits
{
    using System;
    using System.Windows.Forms;
    using ReportsBase;
    using BizLogic;
    using Helpers;

    public class ResetPersonalCashoutLimitsAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "Reset to default";
        }

        protected override string Permission => "Edit player personal cashout limits";

        protected override void Execute(BLBase selectedObject, IController controller)
        {
            var cashoutLimits = (PlayerCashoutLimitsReport)selectedObject;

            // Any answer other than the "Reset" button, including Cancel or Escape, ends the
            // action without touching the server.
            if (MessageDialog.Show($"Do you want to reset personal cashout limits for player {cashoutLimits.PlayerLogin}?",
                    title: "Reset",
                    icon: MessageBoxIcon.Question,
                    canEscape: true,
                    buttons: new[] { "Reset", "Cancel" }) != "Reset")
            {
                return;
            }

            Reset(cashoutLimits, controller.CurrentReportContext);
        }

        /// <summary>
        /// ReloadReport comes after the await inside the try, so a failed reset skips the reload
        /// and goes to MessageHelper.ProcessError instead.
        /// </summary>
        private static async void Reset(PlayerCashoutLimitsReport cashoutLimits, IReportContext reportContext)
        {
            try
            {
                var cashoutLimitsRepository = new CashoutLimitsRepository(cashoutLimits.Server);
                await cashoutLimitsRepository.ResetPersonalCashoutLimits(cashoutLimits.PlayerGuid);

                reportContext.ReloadReport();
            }
            catch (Exception exception)
            {
                MessageHelper.ProcessError(exception);
            }
        }

        /// <summary>
        /// Only the controller overload is implemented; this one throws NotSupportedException.
        /// </summary>
        protected override void Execute(BLBase selectedObject)
        {
            throw new NotSupportedException();
        }
    }
}
