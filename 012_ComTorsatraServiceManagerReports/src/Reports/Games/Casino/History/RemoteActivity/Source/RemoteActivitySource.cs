/*
 * Base remote activity source. It turns the transport category GUID into a category enum using the
 * server's cached constants and stores the transport id as a GUID.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteActivity.Source
{
  class RemoteActivitySource
  {
    public RemoteActivitySource(TRemoteActivitySource remoteActivitySource, IServer server)
    {
      BLConstants constants = SessionDataCache.Instance[server].Constants;
      // A new converter is built on each construction from that server's current constants.
      Category = new RemoteActivitySourceCategoryEnumConverter(constants.RemoteHistoryActivityCategory).CreateEnum(TLConverterBase.GetBaseGUID(remoteActivitySource.category));
      Id = TLConverterBase.GetBaseGUID(remoteActivitySource.id);
    }

    public RemoteActivitySourceCategory Category { get; }
    public BLBaseGUID Id { get; }
  }
}
