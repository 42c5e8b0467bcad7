/*
 * Remote activity source that adds a promotion name.
 */
namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TPromotionRemoteActivitySource : TRemoteActivitySource
    {
        public string promotionName;
    }
}
