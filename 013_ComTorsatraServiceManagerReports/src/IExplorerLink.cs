/*
 * Points to an object by an explorer name and a BLGUID identifier.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase.Nodes;

namespace Com.Torsatra.ServiceManager.ReportsBase
{
    public interface IExplorerLink
    {
        string Explorer { get; }
        BLGUID Guid { get; }
    }
}
