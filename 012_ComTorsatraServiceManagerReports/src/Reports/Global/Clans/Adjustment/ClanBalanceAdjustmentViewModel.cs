/*
 * Supplies the clan-specific captions for the shared entity adjustment view model, while all
 * behaviour comes from the base class and the service passed in.
 */
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Ajustments;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Adjustment
{
    class ClanBalanceAdjustmentViewModel : BaseEntityAdjustmentViewModel
    {
        public ClanBalanceAdjustmentViewModel(BaseEntityAdjustmentService service)
            : base(service)
        {
        }

        public override string BalanceText => "Available balance";
        public override string Caption => "Clan balance adjustment";
        public override string OperationCaption => "Adjust balance for clan";
    }
}
