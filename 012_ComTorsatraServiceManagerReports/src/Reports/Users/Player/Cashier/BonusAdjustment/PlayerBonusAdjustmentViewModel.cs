/*
 * Supplies the bonus adjustment texts on top of the shared user adjustment view model, which
 * receives the bonus service.
 */
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Ajustments;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.BonusAdjustment
{
  internal class PlayerBonusAdjustmentViewModel : BaseUserAdjustmentViewModel
  {
    /// <summary>
    /// Requiring the concrete bonus service type keeps this view model from being built with
    /// another adjustment service.
    /// </summary>
    public PlayerBonusAdjustmentViewModel(PlayerBonusMoneyAdjustmentService playerBonusMoneyAdjustmentService)
      : base(playerBonusMoneyAdjustmentService)
    {
    }

    public override string Caption { get { return Resources.BM_ADJUSTMENT; } }

    public override string OperationCaption
    {
      get
      {
        return "Adjust BM balance for";
      }
    }
  }
}
