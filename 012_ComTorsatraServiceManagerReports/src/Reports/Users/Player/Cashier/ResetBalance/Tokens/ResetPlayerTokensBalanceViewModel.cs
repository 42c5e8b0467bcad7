/*
 * Supplies captions for the cash balance reset dialog. The title comes from the localized
 * resources, while the operation label, amount label and button text are literals. Error is
 * overridden with a message for the case where there are no wallets to reset. The comment field
 * keeps the base behaviour.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Ajustments;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Ajustments;
using Com.Torsatra.ServiceManager.Reports.Properties;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.ResetBalance.Tokens
{
    class ResetPlayerTokensBalanceViewModel : BaseUserAdjustmentViewModel
    {
        public ResetPlayerTokensBalanceViewModel(ResetPlayerTokensBalanceService resetPlayerTokensBalanceService) : base(resetPlayerTokensBalanceService)
        {
        }

        public override string Caption
        {
            get { return Resources.RESET_CASH_BALANCE; }
        }

        public override string OperationCaption
        {
            get { return "Reset cash balance for"; }
        }

        public override string Error
        {
            get { return "No wallets available to reset cash balance"; }
        }

        public override string AmountCaption
        {
            get { return "Reset to:"; }
        }

        public override string SaveButtonCaption
        {
            get { return "Reset"; }
        }
    }
}
