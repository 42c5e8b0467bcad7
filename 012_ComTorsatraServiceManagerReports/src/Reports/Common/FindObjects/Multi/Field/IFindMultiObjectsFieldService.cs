/*
 * Searches asynchronously with several mask strings at once and returns FindObjects of the found
 * type; this interface declares no OnFound event.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Multi.Field
{
    interface IFindMultiObjectsFieldService<TFoundObject>
    {
        Task<FindObjects<TFoundObject>> Find(IReadOnlyList<string> masks);
    }
}
