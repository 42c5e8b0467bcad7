/*
 * Base for services that reset the selected players' wallets to an amount the operator enters. It
 * adds reset behaviour to BasePlayerAdjustmentService. The balance it reads for each player is the
 * available cash balance. Saving sends all selected user ids, the amount's wallet, the amount and
 * the comment in one ResetWallets call on the player cashier repository. The shown subclasses
 * decide which wallet attributes apply.
 */
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Cashouts;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Config.Settings;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.ResetBalance
{
    abstract class BaseResetPlayersBalanceService : BasePlayerAdjustmentService
    {
        protected BaseResetPlayersBalanceService(IReadOnlyList<BLPlayer> players, IServer server) : base(players, server)
        {
            var showAllDecimals = ClientSettingsConfig.Instance.IsShowAllDecimals;
            // The four-decimal currency mask is used when client settings ask to show all
            // decimals. The choice is made once, at construction, so a settings change does not
            // affect a service that already exists.
            currencyMask = showAllDecimals ? LocalValidityMasks.Currency4 : LocalValidityMasks.Currency;
        }

        protected override Money GetBalance(BLPlayerBalance playerBalance)
        {
            return playerBalance.AvailableCashBalance;
        }

        protected override Task<AsyncCallEventArgs> GetSaveTask(Money amount, string comment)
        {
            // Every selected user is reset in a single call, and the wallet is taken from the
            // amount itself, not from a separate argument.
            return playerCashierRepository.ResetWallets(GetUserIds(), amount.Wallet, amount, comment);
        }
    }
}
