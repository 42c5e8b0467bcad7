/*
 * Report row for a cash payout. The transport amount is converted to Money in the wallet pocket
 * taken from the server's session constants. The same Money object serves as both Amount and
 * SummableValue, and being this row type is what places these rows first in ContestTotalPaid.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common.Leaderboards {
    internal class ContestTotalPaidMoneyRow : ContestTotalPaidRow {
        public ContestTotalPaidMoneyRow(TContestTotalPaidMoneyRow transport, IServer server) {
            BLSessionData sessionData = SessionDataCache.Instance[server];
            Money money = TLConverter.GetMoney( transport.amount, sessionData.Constants.WalletPocket, false );
            Amount = money;
            SummableValue = money;
        }

        public override IMoney Amount { get; }
    }
}
