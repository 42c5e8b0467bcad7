/*
 * Turns a money expense row into a Money value. It reads the wallet pocket from SessionDataCache
 * for the given server and passes it to TLConverter.GetMoney together with a false flag.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.Details.OverallExpense
{
    public class MoneyOverallExpense : IPromoBonusOverallExpenseRow
    {
        public MoneyOverallExpense(TMoneyOverallExpense moneyOverallExpense, IServer server)
        {
            var constants = SessionDataCache.Instance[server].Constants;
            Amount = TLConverter.GetMoney(moneyOverallExpense.amount, constants.WalletPocket, false);
        }

        public Money Amount { get; }
    }
}
