/*
 * Menu action that unbans players in tournaments, guarded by the ban permission. It repeats the
 * base data check and hands the selected rows, cast to the ban row interface, to the tournament
 * unban logic.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.BanList;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Ban
{
    internal class UnbanInTournamentAction : UnbanBaseAction
    {
        protected override string Permission => "Ban player";

        public override string GetCaption() => "Unban player";

        protected override bool IsCorrectData(IDataForBunUnbanAction data, BLBaseGUID activeBanStatus)
        {
            BLBanInfo banInfo = data.BanInfo;
            return banInfo != null && banInfo.Status.Equals(activeBanStatus);
        }

        /// <summary>
        /// Every selected object must implement IDataForBunUnbanAction, or the cast throws when the
        /// rows are enumerated.
        /// </summary>
        protected override void Execute(IList<BLBase> selectedObjects, IServer server) =>
            new UnbanInTournamentActionLogic(selectedObjects.Cast<IDataForBunUnbanAction>(), server).Call();
    }
}
