/*
 * Menu action that unbans players on tables under the ban permission. It keeps the base data check
 * and passes the selected rows to the table unban logic.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.BanList;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Ban
{
    internal class UnbanOnTableAction : UnbanBaseAction
    {
        protected override string Permission => "Ban player";

        public override string GetCaption() => "Unban player";

        protected override void Execute(IList<BLBase> selectedObjects, IServer server) =>
            new UnbanOnTableActionLogic(selectedObjects.Cast<IDataForBunUnbanAction>(), server).Call();
    }
}
