/*
 * Comp points version of the player adjustment service. It fixes the wallet attribute to Points,
 * turns multi-wallet handling off, reads the balance to show from the player balance, and saves by
 * sending the amount, comment and user IDs to the cashier repository.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Cashouts;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Money = Com.Torsatra.ServiceManager.Reports.Common.Money;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CompPoints.Adustment
{
    internal class PlayerCompPointsAdjustmentService : BasePlayerAdjustmentService
    {
        public PlayerCompPointsAdjustmentService(IReadOnlyList<BLPlayer> players, IServer server) : base(
            players, server)
        {
        }

        /// <summary>
        /// Shows the player's AvailableCashBalance as the current balance.
        /// </summary>
        protected override Money GetBalance(BLPlayerBalance playerBalance)
        {
            return playerBalance.AvailableCashBalance;
        }
        public override bool IsMultiWallets => false;

        /// <summary>
        /// A new WalletAttributes object is created on each read.
        /// </summary>
        protected override WalletAttributes WalletAttributes => new WalletAttributes(WalletAttribute.Points);

        /// <summary>
        /// Every selected user receives the same amount and comment in one repository call, and the
        /// returned task completes with that call's result.
        /// </summary>
        protected override Task<AsyncCallEventArgs> GetSaveTask(Money amount, string comment) 
        {
            BLSetPlayerCompPointsAdjustmentArgs args =
                new BLSetPlayerCompPointsAdjustmentArgs(amount, comment, GetUserIds());

            return playerCashierRepository.SetCompPointsAdjustment(args);
        }
    }
}
