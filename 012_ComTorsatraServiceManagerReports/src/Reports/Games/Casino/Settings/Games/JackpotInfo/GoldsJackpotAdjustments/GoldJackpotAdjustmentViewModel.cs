/*
 * Supplies the caption and labels for the golds jackpot adjustment dialog; everything else is
 * inherited from the base view model, which receives the adjustment service.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Ajustments;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo.GoldsJackpotAdjustments
{
    internal class GoldJackpotAdjustmentViewModel : BaseEntityAdjustmentViewModel
    {
        public GoldJackpotAdjustmentViewModel(BaseEntityAdjustmentService adjustmentService) : base(adjustmentService)
        {
        }

        public override string Caption => "Golds jackpot adjustment";
        public override string BalanceText => "Current jackpot amount";
        public override string OperationCaption => "Adjust amount for jackpot";
    }
}
