/*
 * Club game source that adds a Boost flag, read from the transport object, to the table name kept
 * by its base class.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteActivity.Source
{
  class PokerGameRemoteActivitySource : ClubGameRemoteActivitySource
  {
    public PokerGameRemoteActivitySource(TPokerGameRemoteActivitySource pokerGameRemoteActivitySource, IServer server) : base(pokerGameRemoteActivitySource, server)
    {
      Boost = pokerGameRemoteActivitySource.boost;
    }

    public bool Boost { get; }
  }
}
