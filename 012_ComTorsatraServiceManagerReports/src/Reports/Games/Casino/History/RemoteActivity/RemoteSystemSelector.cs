/*
 * Multi-select list of the remote systems configured for a server, loaded from the session data
 * cache when built from selector parameters.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteActivity
{
  class RemoteSystemSelector : BaseMultiSelector<BLBaseGUID, string>
  {
    private readonly IServer server;

    public RemoteSystemSelector(SelectorParameters parameters)
    {
      server = parameters.Server;

      BLSessionData sessionData = SessionDataCache.Instance[server];
      var remoteSystems = sessionData.RemoteSystemActivitiesConfig.RemoteSystems;
      Init(remoteSystems);
    }

    /// <summary>
    /// Clone goes through this copy constructor, so the copy keeps the server and takes its state
    /// from the base copy instead of reading the cache again.
    /// </summary>
    private RemoteSystemSelector(RemoteSystemSelector selector) : base(selector)
    {
      server = selector.server;
    }

    public override object Clone()
    {
      return new RemoteSystemSelector(this);
    }
  }
}
