/*
 * Base for repositories bound to one server. Session data and constants come from the per-server
 * cache on every access instead of being stored.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using ServerConstants = Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common;

public abstract class BaseRepository(IServer server)
{
    protected readonly IServer server = server;

    protected BLSessionData SessionData => SessionDataCache.Instance[server];

    protected ServerConstants.BLConstants Constants => SessionData.Constants;
}
