/*
 * Reset service for token wallets. A wallet must carry both the Internal and Resettable attribute
 * flags, combined with a bitwise OR. IsMultiWallets is false, so a single wallet is reported.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.ResetBalance.Tokens
{
    class ResetPlayerTokensBalanceService : BaseResetPlayersBalanceService
    {
        public ResetPlayerTokensBalanceService(IReadOnlyList<BLPlayer> players, IServer server)
            : base(players, server)
        {
        }

        protected override WalletAttributes WalletAttributes
        {
            // Internal and Resettable are combined with a bitwise OR, so both flags must be
            // present.
            get { return new WalletAttributes(WalletAttribute.Internal | WalletAttribute.Resettable); }
        }

        public override bool IsMultiWallets
        {
            get { return false; }
        }
    }
}
