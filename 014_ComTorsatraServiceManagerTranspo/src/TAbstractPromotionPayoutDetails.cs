/*
 * Summarises a promotion payout with its name, a type id, a 64-bit prize count and overall expense
 * data.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TAbstractPromotionPayoutDetails : TBaseTransportObject
    {
        public long prizesCount;
        public TPromoBonusOverallExpense promoBonusOverallExpenses;
        public string promotionName;
        public TGuid promotionPayoutDetailsType;
    }
}
