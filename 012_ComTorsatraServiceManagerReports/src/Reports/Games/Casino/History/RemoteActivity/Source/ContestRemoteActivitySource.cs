/*
 * Remote activity source that also carries the contest name from the transport object; the history
 * report shows it for the ContestPrize category.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteActivity.Source
{
  class ContestRemoteActivitySource : RemoteActivitySource
  {
    public ContestRemoteActivitySource(TContestRemoteActivitySource contestRemoteActivitySource, IServer server) : base(contestRemoteActivitySource, server)
    {
      ContestName = contestRemoteActivitySource.contestName;
    }

    public string ContestName { get; }
  }
}
