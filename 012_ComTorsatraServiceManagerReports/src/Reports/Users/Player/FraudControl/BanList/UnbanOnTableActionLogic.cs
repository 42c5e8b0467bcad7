/*
 * Unban logic that shows an UnbanViewModel built from the mapped rows, the service and the ban
 * info supplied by the base class.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Ban;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.BanList
{
    internal class UnbanOnTableActionLogic : UnbanActionLogic
    {
        public UnbanOnTableActionLogic(IEnumerable<IDataForBunUnbanAction> selectedObjects, IServer server) : base(selectedObjects, server)
        {
        }

        protected override BaseBanViewModel GetViewModel(List<DataForBanUnbanAction> sessions, BanUnbanService service, BLBanInfo banInfo)
        {
            return new UnbanViewModel(service, sessions, banInfo);
        }
    }
}
