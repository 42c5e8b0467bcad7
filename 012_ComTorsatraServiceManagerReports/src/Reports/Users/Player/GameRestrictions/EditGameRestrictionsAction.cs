/*
 * Adds a report action that opens the player-limits editor for the player at the root of the
 * current report. It is disabled for players who are not enabled. Otherwise it opens the editor
 * and passes a read-only flag taken from the permission check, instead of refusing to run.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.GameRestrictions
{
    internal class EditGameRestrictionsAction : SingleSelectionAction
    {
        #region Methods

        public override string GetCaption()
        {
            return "Edit player limits";
        }

        protected override string Permission
        {
            get
            {
                return "Edit player limits (Player Explorer)";
            }
        }

        /// <summary>
        /// Assumes the controller's root object is a player summary; the cast throws for anything
        /// else.
        /// </summary>
        public override ActionState CheckActionState( ActionArgs args )
        {
            var playerInfo = ( Users.Player.SummaryInfo.BLPlayerSummaryInfo )args.Controller.GetRootObject();
            if ( !UserHelper.IsPlayerEnabled( playerInfo ) )
            {
                return ActionState.Disabled;
            }
            return base.CheckActionState( args );
        }

        protected override void Execute( BLBase selectedObject, IController controller )
        {
            var summaryInfo = (SummaryInfo.BLPlayerSummaryInfo)controller.GetRootObject();
            var server = summaryInfo.Server;
            // The permission result only switches the editor to read-only mode; execution
            // continues either way.
            var isReadOnlyMode = !PermissionsUtils.Check( GetPermissions(), server );
            new GameRestrictionsActionLogic( summaryInfo.Player, server, controller.CurrentReportContext, isReadOnlyMode ).Call();
        }

        #endregion

    }
}
