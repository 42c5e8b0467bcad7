/*
 * Reset service for play money wallets. It narrows the base reset to wallets that carry the
 * PlayMoney attribute. IsMultiWallets is false, so it reports that it works on a single wallet
 * rather than several.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.ResetBalance.PlayMoney
{
    class ResetPlayerPlayMoneyBalanceService : BaseResetPlayersBalanceService
    {
        public ResetPlayerPlayMoneyBalanceService(IReadOnlyList<BLPlayer> players, IServer server)
            : base(players, server)
        {
        }

        public override bool IsMultiWallets
        {
            get { return false; }
        }

        protected override WalletAttributes WalletAttributes
        {
            get { return new WalletAttributes(WalletAttribute.PlayMoney); }
        }
    }
}
