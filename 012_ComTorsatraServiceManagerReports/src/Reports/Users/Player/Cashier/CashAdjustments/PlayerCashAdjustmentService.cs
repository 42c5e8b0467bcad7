/*
 * Specialises the shared player adjustment service for cash. It reads the available cash balance,
 * reports general wallet attributes, and on save picks the repository call from the attributes of
 * the amount's wallet type.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Cashouts;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.CashAdjustments
{
  internal class PlayerCashAdjustmentService : BasePlayerAdjustmentService
  {
    public PlayerCashAdjustmentService(IReadOnlyList<BLPlayer> players, IServer server) 
      : base(players, server)
    {
    }

    protected override Money GetBalance(BLPlayerBalance playerBalance)
    {
      return playerBalance.AvailableCashBalance;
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
      // The wallet type is looked up on each save from the wallet carried by the amount, so one
      // service can reach different repository calls.
      var walletType = sessionData.GetWalletType(amount.Wallet);
      var walletAttribute = walletType.WalletAttribute;

      // External is tested first, so a wallet type flagged both External and Internal goes through
      // SetCashAdjustment. With neither flag the exception is thrown directly, before any task
      // exists.
      if (walletAttribute.HasFlag(WalletAttribute.External))
      {
        return playerCashierRepository.SetCashAdjustment(amount, GetUserIds(), comment);
      }
      if (walletAttribute.HasFlag(WalletAttribute.Internal))
      {
        return playerCashierRepository.SetTokensAdjustment(amount, GetUserIds(), comment);
      }
      throw new ArgumentOutOfRangeException("walletAttribute");
    }
  }
}
