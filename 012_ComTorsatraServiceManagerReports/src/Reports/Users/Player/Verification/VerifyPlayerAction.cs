using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Documents;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Verification
{
    /// <summary>
    /// Opens the verification form. From a context menu it verifies the player of the selected
    /// document and lets the form step to other players with waiting documents; otherwise it
    /// verifies the explored player.
    /// </summary>
    internal class VerifyPlayerAction : ServerTreeAction
    {
        private readonly bool contextMenue;

        public VerifyPlayerAction(bool contextMenue)
        {
            this.contextMenue = contextMenue;
        }

        public override string GetCaption()
        {
            return "Verify player";
        }

        protected override string Permission => "Verify player data";

        public override ActionState CheckActionState(ActionArgs args)
        {
            if (contextMenue && args.Controller.SelectedObjects.Count != 1)
                return ActionState.Disabled;
            return base.CheckActionState(args);
        }

        protected override void Execute(IController controller)
        {
            var server = (IServer)controller.CurrentServer;
            BLBaseGUID playerId = contextMenue
                ? ((AttachedDocumentReport)controller.FirstSelectedObject).Player.Guid
                : ((BLPlayerSummaryInfo)controller.GetRootObject()).Player.Guid;
            new VerificationService(server).VerifyPlayer(playerId, contextMenue);
        }

    }
}
