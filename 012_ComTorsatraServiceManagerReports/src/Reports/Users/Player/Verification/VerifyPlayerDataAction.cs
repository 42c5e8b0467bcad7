/*
 * Verify player data action. In a context menu it is enabled only when exactly one object is
 * selected, and it works on that object; elsewhere it works on the report's root object. Either
 * object must be a BLPlayerSummaryInfo, and its player id goes to VerificationService with
 * stepping to other players turned off.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Verification
{
    /// <summary>
    /// Opens the verification form for one player: from a context menu the selected player of a
    /// players list, otherwise the explored player.
    /// </summary>
    internal class VerifyPlayerDataAction : ServerTreeAction
    {
        /// <summary>
        /// Fixed for each instance, so the context-menu placement and the other placement use
        /// separate instances.
        /// </summary>
        private readonly bool contextMenue;

        public VerifyPlayerDataAction(bool contextMenue)
        {
            this.contextMenue = contextMenue;
        }

        public override string GetCaption()
        {
            return "Verify player data";
        }

        protected override string Permission => "Verify player data";

        public override ActionState CheckActionState(ActionArgs args)
        {
            // With zero or several selected objects, the context-menu variant is disabled before
            // the base check runs; elsewhere the selection count is not checked here.
            if (contextMenue && args.Controller.SelectedObjects.Count != 1)
                return ActionState.Disabled;
            return base.CheckActionState(args);
        }

        protected override void Execute(IController controller)
        {
            var server = (IServer)controller.CurrentServer;
            // This direct cast throws InvalidCastException when the chosen object is not a
            // BLPlayerSummaryInfo.
            var summaryInfo = (BLPlayerSummaryInfo)(contextMenue ? controller.FirstSelectedObject : controller.GetRootObject());
            // false keeps the form on this one player, with no stepping to other players.
            new VerificationService(server).VerifyPlayer(summaryInfo.Player.Guid, false);
        }

    }
}
