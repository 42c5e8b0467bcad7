/*
 * Saves a single BLBase object and returns nothing.
 */
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.ReportsBase
{
    public interface ISaver
    {
        void Save(BLBase obj);
    }
}
