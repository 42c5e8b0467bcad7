/*
 * Remote activity source carrying a game name from the transport object; the history report uses
 * it for Casino and for both remote player categories.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteActivity.Source
{
  class GameSessionRemoteActivitySource : RemoteActivitySource
  {
    public GameSessionRemoteActivitySource(TGameSessionRemoteActivitySource gameSessionRemoteActivitySource, IServer server) : base(gameSessionRemoteActivitySource, server)
    {
      GameName = gameSessionRemoteActivitySource.gameName;
    }

    public string GameName { get; }
  }
}
