/*
 * List view of per-player deposit limits whose load parameters are the GUIDs of the context
 * objects followed by the current filter.
 */
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.DepositLimits
{
    internal class BLDepositLimitsForPlayerList : BLViewListBase
    {
        public BLDepositLimitsForPlayerList()
        {
        }

        protected override object[] GetLoadParameters()
        {
            return new object[]
            {
                TLConverter.PrepareGUIDArray(ContextIdObjects.Cast<BLBaseGUID>().ToList()),
                FilterLoad
            };
        }
    }
}
