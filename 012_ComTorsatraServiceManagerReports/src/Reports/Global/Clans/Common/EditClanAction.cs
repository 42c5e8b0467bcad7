/*
 * Opens the selected clan for editing by passing its guid to ClanActionLogic on that object's
 * server, under the "Edit clan (Clan Explorer)" permission.
 */
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Common
{
    internal class EditClanAction : ClanAction
    {
        protected override string Permission => "Edit clan (Clan Explorer)";

        public override string GetCaption()
        {
            return "Edit clan";
        }

        protected override void Execute(BLBase selectedObject)
        {
            var actionLogic = new ClanActionLogic(selectedObject.Server);
            actionLogic.Edit(selectedObject.Guid);
        }
    }
}
