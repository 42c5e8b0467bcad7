/*
 * Remote activity source carrying a bonus name from the transport object; the history report
 * prints it on the second line for GameBonusRelease entries.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteActivity.Source
{
  class GameBonusRemoteActivitySource : RemoteActivitySource
  {
    public GameBonusRemoteActivitySource(TGameBonusRemoteActivitySource gameBonusRemoteActivitySource, IServer server)
      : base(gameBonusRemoteActivitySource, server)
    {
      Name = gameBonusRemoteActivitySource.name;
    }

    public string Name { get; }
  }
}
