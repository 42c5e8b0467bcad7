/*
 * Report action that moves selected custom avatars to the Rejected status. It reuses the
 * approve/reject flow of its base class, supplying its own caption, permission name and
 * confirmation text. CheckState enables the action only when every selected row is custom and
 * currently Awaiting or Approved.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Properties;
using System.Collections.Generic;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Avatars.Custom
{
    internal class RejectAvatarAction : ApproveRejectAvatarAction
    {
        public override string GetCaption()
        {
            return "Reject avatar";
        }

        protected override string Permission => "Reject avatar";

        protected override bool CheckState(IList<BLBase> selectedObjects)
        {
            // The server comes from the first selected object, and First throws on an empty
            // selection.
            var server = selectedObjects.First().Server;
            var statuses = GetAvatarStatuses(server);
            foreach (CustomAvatarsReport avatar in selectedObjects)
            {
                // && binds tighter than ||, so a row fails if it is not custom, or if its status
                // is neither Awaiting nor Approved; for example, a custom row already Rejected
                // returns false.
                if (!avatar.Custom || !avatar.Status.Selected.Equals(statuses.Awaiting) && !avatar.Status.Selected.Equals(statuses.Approved))
                {
                    return false;
                }
            }

            return true;
        }
        private static BLAvatarStatuses GetAvatarStatuses(IServer server)
        {
            return SessionDataCache.Instance[server].Constants.AvatarStatuses;
        }

        protected override void Execute(IList<BLBase> selectedObjects, IServer server)
        {
            // Passes the Rejected status GUID and the rejection question to the shared base
            // Execute.
            this.Execute(selectedObjects, server, GetAvatarStatuses(server).Rejected, Resources.Q_AVATARS_ARE_GOING_TO_BE_REJECTED);
        }
    }
}
