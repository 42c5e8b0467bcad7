/*
 * Offers an "Import players" action on a server node, checked against the permission of the same
 * name, that opens the player import dialog for that server.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Import
{
    internal class ImportPlayersAction : ServerTreeAction
    {
        public override string GetCaption()
        {
            return "Import players";
        }

        protected override string Permission => "Import players";

        protected override void Execute(IServer server)
        {
            new ImportPlayersActionLogic(server).Call();
        }
    }
}
