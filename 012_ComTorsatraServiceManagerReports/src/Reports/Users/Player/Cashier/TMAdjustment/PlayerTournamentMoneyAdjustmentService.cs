/*
 * Adjusts tournament money for the selected players. The balance it reads for each player is the
 * tournament money balance, and it applies to General wallets. Saving wraps the amount, the
 * comment and all selected user ids in one BLSetPlayerTournamentMoneyAdjustmentArgs and sends it
 * to the player cashier repository's SetTournamentMoneyAdjustment.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Satellite.Cashier.TM_Adjustments;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Cashouts;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.TMAdjustment
{
    class PlayerTournamentMoneyAdjustmentService : BasePlayerAdjustmentService
    {
        public PlayerTournamentMoneyAdjustmentService(IReadOnlyList<BLPlayer> players, IServer server) : base(players,server)
        {
        }

        protected override Money GetBalance(BLPlayerBalance playerBalance)
        {
            return playerBalance.TournamentMoney;
        }

        protected override WalletAttributes WalletAttributes
        {
            get { return WalletAttributes.General; }
        }

        protected override System.Threading.Tasks.Task<AsyncCallEventArgs> GetSaveTask(Money amount, string comment)
        {
            // All selected users go into a single arguments object, so the adjustment is sent as
            // one request for all of them.
            var args = new BLSetPlayerTournamentMoneyAdjustmentArgs(amount, comment, GetUserIds());

            return playerCashierRepository.SetTournamentMoneyAdjustment(args);
        }
    }
}
