/*
 * Specialises the shared player adjustment service for the bonus balance. It reads the available
 * bonus balance, reports general wallet attributes, and saves by sending one bonus adjustment
 * request.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Cashouts;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.BonusAdjustment
{
  internal class PlayerBonusMoneyAdjustmentService : BasePlayerAdjustmentService
  {
    public PlayerBonusMoneyAdjustmentService(IReadOnlyList<BLPlayer> players, IServer server) 
      : base(players, server)
    {
    }

    protected override Money GetBalance(BLPlayerBalance playerBalance)
    {
      return playerBalance.AvailableBonusBalance;
    }

    protected override WalletAttributes WalletAttributes
    {
      get
      {
        return WalletAttributes.General;
      }
    }

    protected override Task<AsyncCallEventArgs> GetSaveTask(Money amount, string comment)
    {
      // One args object carries the amount, the comment and the ids from GetUserIds, so a single
      // repository call covers every id in it.
      var args = new BLSetPlayerBonusAdjustmentArgs(amount, comment, GetUserIds());
      // The task is returned without being awaited; the caller decides how to wait for it.
      return playerCashierRepository.SetBonusAdjustment(args);
    }
  }
}
