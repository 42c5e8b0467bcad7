/*
 * Exposes a read-only BLGUID context identifier for implementing objects.
 */
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Base
{
    public interface INewContextObject
    {
        BLGUID ContextId { get; }
    }
}
