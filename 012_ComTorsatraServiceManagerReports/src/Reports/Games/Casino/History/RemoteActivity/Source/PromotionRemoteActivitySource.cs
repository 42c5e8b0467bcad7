/*
 * Remote activity source carrying a promotion name from the transport object, which the history
 * report shows for the PromotionReward category.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteActivity.Source
{
  class PromotionRemoteActivitySource : RemoteActivitySource
  {
    public PromotionRemoteActivitySource(TPromotionRemoteActivitySource promotionRemoteActivitySource, IServer server) : base(promotionRemoteActivitySource, server)
    {
      PromotionName = promotionRemoteActivitySource.promotionName;
    }

    public string PromotionName { get; }
  }
}
