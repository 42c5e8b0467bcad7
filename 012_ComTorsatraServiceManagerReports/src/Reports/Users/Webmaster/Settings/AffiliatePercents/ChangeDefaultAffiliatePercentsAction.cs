/*
 * Adds a single-selection action that opens the change-percents dialog for default affiliate
 * percents when the user passes the permission check on the selected object's server; if the check
 * fails, it opens the selected object instead.
 */
using System;

using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.BaseUI;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Webmaster.Settings.AffiliatePercents
{
    class ChangeDefaultAffiliatePercentsAction : SingleSelectionAction
    {
        public override String GetCaption()
        {
            return "Change percents";
        }

        protected override String Permission
        {
            get { return "Change affiliate default percents"; }
        }

        protected override void Execute( BLBase selectedObject )
        {
            IServer server = selectedObject.Server;
            // The check runs against the selected object's server, so the same user may pass on
            // one server and fail on another.
            if( PermissionsUtils.Check( GetPermissions(), server ) )
            {
                // The caption is passed on so the dialog carries the same text as the action.
                new ChangeAffiliatePercentsActionLogic<BLDefaultAffiliatePercents>( server, GetCaption() ).Call();
                return;
            }

            // Reached only when the permission check fails.
            OpenObjectManager.Instance.OpenObject( selectedObject, true );
        }
    }
}
