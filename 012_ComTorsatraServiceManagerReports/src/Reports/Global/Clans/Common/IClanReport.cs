/*
 * Read-only view of one clan: face, name, status id, guid, server, and balance as Money.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Common
{
    interface IClanReport
    {
        string Face { get; }
        string ClanName { get; }
        BLBaseGUID StatusId { get; }
        BLGUID Guid { get; }
        IServer Server { get; }
        Money Balance { get; }
    }
}
