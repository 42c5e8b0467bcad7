/*
 * Collects the base identifier of each object's Guid, in input order, into a new list.
 */
using System.Collections.Generic;
using System.Linq;

namespace Com.Torsatra.ServiceManager.BizLogic
{
    public static class BLBaseExtensions
    {
        public static List<BLBaseGUID> GetIdList(this IEnumerable<BLBase> objectList)
        {
            return objectList.Select(obj => obj.Guid.GetBase()).ToList();
        }
    }
}
