/*
 * Opens the avatars pack window in one of three modes. The static CreatePack builds a repository
 * and session context from the server and opens an empty pack. OpenPack does the same for an
 * existing pack, choosing edit mode or read-only mode from the user's permissions. The permission
 * names are shared with the pack actions.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Avatars.Pack.View;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Avatars.Pack
{
    public class AvatarsPackService
    {
        private readonly IServer server;

        /// <summary>
        /// These exact strings are what PermissionsUtils.Check and the actions look up, so changing
        /// one changes which permission gates the feature.
        /// </summary>
        public static string CreatePermission => "Create avatars pack";
        public static string EditPermission => "Edit avatars pack";
        public static string ViewPermission => "View avatars pack";

        public static void CreatePack(IServer server)
        {
            var repository = new AvatarsPackRepository(server);
            var context = new SessionContext(server);
            var viewModel = AvatarsPackViewModel.CreatePack(repository, context);
            var window = new AvatarsPackWindow(viewModel);
            window.Show();
        }

        public AvatarsPackService(IServer server)
        {
            this.server = server;
        }

        public void OpenPack(BLBaseGUID id, bool isSystem)
        {
            var repository = new AvatarsPackRepository(server);
            var context = new SessionContext(server);
            AvatarsPackViewModel viewModel;
            // Edit is checked first, so a user holding both permissions always gets edit mode. A
            // user holding only view gets a read-only model. A user with neither gets an exception
            // and no window.
            if (PermissionsUtils.Check(EditPermission, server))
                viewModel = AvatarsPackViewModel.EditPack(id, isSystem, repository, context);
            else if (PermissionsUtils.Check(ViewPermission, server))
                viewModel = AvatarsPackViewModel.ViewPack(id, isSystem, repository, context);
            else
                throw new InvalidOperationException("No permissions for open avatars pack");
            var window = new AvatarsPackWindow(viewModel);
            window.Show();
        }
    }
}
