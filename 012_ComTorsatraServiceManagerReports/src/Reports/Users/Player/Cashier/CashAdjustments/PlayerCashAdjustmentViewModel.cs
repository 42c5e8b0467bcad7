/*
 * Supplies the cash adjustment texts on top of the shared user adjustment view model, which
 * receives the cash service.
 */
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Ajustments;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.CashAdjustments
{
  internal class PlayerCashAdjustmentViewModel : BaseUserAdjustmentViewModel
  {
    public PlayerCashAdjustmentViewModel(PlayerCashAdjustmentService playerAdjustmentService)
      : base(playerAdjustmentService)
    {
    }

    /// <summary>
    /// Caption comes from the resources, while OperationCaption is a literal.
    /// </summary>
    public override string Caption { get { return Resources.CASH_ADJUSTMENT; } }

    public override string OperationCaption
    {
      get { return "Adjust cash balance for"; }
    }
  }
}
