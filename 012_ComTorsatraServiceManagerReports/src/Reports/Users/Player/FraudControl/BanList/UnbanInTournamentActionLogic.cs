/*
 * Unban logic that shows an UnbanInTournamentViewModel built from the mapped rows, the service and
 * the ban info supplied by the base class.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Ban;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.BanList
{
    internal class UnbanInTournamentActionLogic : UnbanActionLogic
    {
        public UnbanInTournamentActionLogic(IEnumerable<IDataForBunUnbanAction> selectedObjects, BizLogic.IServer server) : base(selectedObjects, server)
        {
        }

        /// <summary>
        /// Passes the base class's data through unchanged.
        /// </summary>
        protected override BaseBanViewModel GetViewModel(List<DataForBanUnbanAction> sessions, BanUnbanService service, BLBanInfo banInfo)
        {
            return new UnbanInTournamentViewModel(service, sessions, banInfo);
        }
    }
}
