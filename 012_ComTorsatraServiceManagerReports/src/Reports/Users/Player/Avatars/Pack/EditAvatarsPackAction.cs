/*
 * Single-selection action that opens a pack when the user has either the edit or the view
 * permission. AvatarsPackService then decides between edit and read-only mode.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Avatars.Pack
{
    public class EditAvatarsPackAction : SingleSelectionAction
    {
        public override PermissionsInfo GetPermissions()
        {
            return new PermissionsInfo(new[] {AvatarsPackService.EditPermission, AvatarsPackService.ViewPermission});
        }

        public override string GetCaption()
        {
            return "Open pack";
        }

        protected override void Execute(BLBase selectedObject)
        {
            // The cast assumes the selection is a report row and throws for any other object type.
            var selected = (AvatarsPacksReport) selectedObject;
            new AvatarsPackService(selected.Server).OpenPack(selected.Guid, selected.IsSystem);
        }
    }
}
