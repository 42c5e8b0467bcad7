/*
 * Exposes a list of BLGUID identifiers that can be both read and replaced.
 */
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Base
{
    public interface IGUIDListFilter
    {
        BLGUIDList Ids
        {
            get;
            set;
        }
    }
}
