/*
 * Supplies the fixed captions for the play money reset dialog. The title, the operation label, the
 * amount label and the save button text are all set here, and the comment input is hidden.
 * Everything else comes from BaseUserAdjustmentViewModel.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Ajustments;
namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.ResetBalance.PlayMoney
{
    class ResetPlayerPlayMoneyBalanceViewModel : BaseUserAdjustmentViewModel
    {
        public ResetPlayerPlayMoneyBalanceViewModel(ResetPlayerPlayMoneyBalanceService resetPlayerPlayMoneyBalanceService) : base(resetPlayerPlayMoneyBalanceService)
        {
        }

        public override string Caption
        {
            get { return "Reset play money balance"; }
        }

        public override string OperationCaption
        {
            get { return "Reset Play Money balance for"; }
        }

        public override string AmountCaption
        {
            get { return "Reset to:"; }
        }

        public override string SaveButtonCaption
        {
            get { return "Reset"; }
        }

        public override bool ShowComment
        {
            get { return false; }
        }
    }
}
