/*
 * Starts bonus adjustment for one player or a list of players. CreateViewModel pairs a
 * PlayerBonusMoneyAdjustmentService with the bonus view model, using the players and server fields
 * held by the base class.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Ajustments;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Ajustments;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.BonusAdjustment
{
  internal class BonusAdjustmentActionLogic : BasePlayerAdjustmentActionLogic
  {
    public BonusAdjustmentActionLogic(BLPlayer player, IServer server)
      : base(player, server)
    {
    }

    public BonusAdjustmentActionLogic(IReadOnlyList<BLPlayer> users, IServer server)
      : base(users, server)
    {
    }

    protected override BaseAdjustmentViewModel CreateViewModel()
    {
      // Each call builds a new service and a new view model.
      return new PlayerBonusAdjustmentViewModel(new PlayerBonusMoneyAdjustmentService(players, server));
    }
  }
}
