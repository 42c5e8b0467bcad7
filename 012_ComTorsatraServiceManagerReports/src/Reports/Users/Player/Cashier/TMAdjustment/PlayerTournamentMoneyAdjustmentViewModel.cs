/*
 * Supplies the captions for the tournament money adjustment dialog. The title comes from resources
 * and the operation label is a literal. Everything else is inherited from
 * BaseUserAdjustmentViewModel.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Ajustments;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Ajustments;
using Com.Torsatra.ServiceManager.Reports.Properties;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.TMAdjustment
{
    class PlayerTournamentMoneyAdjustmentViewModel : BaseUserAdjustmentViewModel
    {
        public PlayerTournamentMoneyAdjustmentViewModel(PlayerTournamentMoneyAdjustmentService playerAdjustmentService) : base(playerAdjustmentService)
        {
        }

        public override string Caption
        {
            get { return Resources.TM_ADJUSTMENT; }
        }

        public override string OperationCaption
        {
            get { return "Adjust TM balance for"; }
        }
    }
}
