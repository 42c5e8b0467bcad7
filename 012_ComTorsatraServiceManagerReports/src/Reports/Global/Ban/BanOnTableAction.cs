/*
 * Table ban action shown under the "Ban player" caption and permission. It passes the selected
 * rows, cast to IDataForBunUnbanAction, to BanOnTableActionLogic.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.BanList;
using System.Collections.Generic;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Ban
{
    internal class BanOnTableAction : BanBaseAction
    {
        protected override string Permission => "Ban player";

        public override string GetCaption() => "Ban player";

        protected override void Execute(IList<BLBase> selectedObjects, IServer server)
        {
            var list = selectedObjects.Cast<IDataForBunUnbanAction>();
            new BanOnTableActionLogic(list, server).Call(false);
        }
    }
}
