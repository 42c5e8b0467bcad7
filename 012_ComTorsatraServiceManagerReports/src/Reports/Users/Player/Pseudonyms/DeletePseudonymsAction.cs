/*
 * Offers a report action, guarded by the "Delete pseudonyms" permission, that takes the rows
 * selected in the pseudonyms list and passes their GUIDs to DeletePseudonymsActionLogic for
 * confirmation and deletion.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Pseudonyms
{
    public class DeletePseudonymsAction : MultiSelectionReportAction
    {
        public override string GetCaption()
        {
            return "Delete selected pseudonyms";
        }

        public override PermissionsInfo GetPermissions()
        {
            return new PermissionsInfo("Delete pseudonyms");
        }

        protected override void Execute(IList<BLBase> selectedObjects, IServer server)
        {
            // Cast throws if any selected row is not a BLPseudonym; each row is reduced to the
            // base form of its GUID.
            new DeletePseudonymsActionLogic(selectedObjects.Cast<BLPseudonym>().Select(pseudonym => pseudonym.Guid.GetBase()).ToList(), server).Call();
        }
    }
}
