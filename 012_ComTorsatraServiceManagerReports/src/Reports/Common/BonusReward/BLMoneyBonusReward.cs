/*
 * Cash reward whose amount is converted into Money in the session's wallet pocket. That Money
 * object serves directly as the summable value.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.SummableValue;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.BonusReward
{
    internal class BLMoneyBonusReward : BLBonusReward
    {
        public BLMoneyBonusReward(TMoneyBonusReward transport, IServer server)
            : base(transport, server)
        {
            Amount = TLConverter.GetMoney(transport.amount, SessionData.Constants.WalletPocket, false);
            UnlockedAmount = TLConverter.GetDecimal(transport.unlockedAmount);
            Description = transport.description;
            // The base constructor used here sets no summable value, so money rewards contribute
            // their amount instead of a count of one.
            SummableValue = Amount;
        }

        public Money Amount { get; }
        public decimal UnlockedAmount { get; }
        public string Description { get; }
    }
}
