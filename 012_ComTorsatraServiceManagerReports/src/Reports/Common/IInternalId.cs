/*
 * Exposes a read-only BLBaseGUID through InternalIdLink.
 */
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common
{
    internal interface IInternalId
    {
        BLBaseGUID InternalIdLink { get; }
    }
}
