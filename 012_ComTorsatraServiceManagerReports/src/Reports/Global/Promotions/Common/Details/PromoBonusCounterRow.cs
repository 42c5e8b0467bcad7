/*
 * Converts one promo bonus counter row into its count and a reward converted by
 * BonusRewardTransportConverter. It also builds an optional nested details table.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.BonusReward;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.Details
{
    internal class PromoBonusCounterRow
    {
        public PromoBonusCounterRow(TPromoBonusCounterRow promoBonusCounterRow, IServer server)
        {
            Count = promoBonusCounterRow.count;
            Reward = BonusRewardTransportConverter.GetBonusReward(promoBonusCounterRow.reward, server);
            // Table stays null when the row carries no table. Otherwise the factory picks the
            // table class and throws on an unknown subtype.
            if (promoBonusCounterRow.table != null)
            {
                Table = PromotionDetailsTableFactory.CreateDetailsTable(promoBonusCounterRow.table, server);
            }
        }

        public int Count { get; }
        public BLBonusReward Reward { get; }
        public IPromotionDetailsTable Table { get; }
    }
}
