/*
 * Remote activity source for tournament-style and bounty categories. It wraps the transport
 * caption in a TournamentCaptionData bound to the server, which the history report passes to the
 * tournament caption formatter.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.CaptionData;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteActivity.Source
{
  class TournamentRemoteActivitySource : RemoteActivitySource
  {
    public TournamentRemoteActivitySource(TTournamentRemoteActivitySource tournamentRemoteActivitySource, IServer server) : base(tournamentRemoteActivitySource, server)
    {
      Caption = new TournamentCaptionData(tournamentRemoteActivitySource.caption, server);
    }

    public TournamentCaptionData Caption { get; }
  }
}
