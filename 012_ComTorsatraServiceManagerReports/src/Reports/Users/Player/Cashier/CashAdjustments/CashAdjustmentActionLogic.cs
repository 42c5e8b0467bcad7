/*
 * Starts cash adjustment for one player or many. CreateViewModel pairs a
 * PlayerCashAdjustmentService, built from the base class's players and server fields, with the
 * cash view model.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Ajustments;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Ajustments;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.CashAdjustments
{
  internal class CashAdjustmentActionLogic : BasePlayerAdjustmentActionLogic
  {
    public CashAdjustmentActionLogic(BLPlayer player, IServer server)
      : base(player, server)
    {
    }

    public CashAdjustmentActionLogic(IReadOnlyList<BLPlayer> users, IServer server)
      : base(users, server)
    {
    }

    protected override BaseAdjustmentViewModel CreateViewModel()
    {
      // Each call builds a new service and a new view model.
      return new PlayerCashAdjustmentViewModel(new PlayerCashAdjustmentService(players, server));
    }
  }
}
