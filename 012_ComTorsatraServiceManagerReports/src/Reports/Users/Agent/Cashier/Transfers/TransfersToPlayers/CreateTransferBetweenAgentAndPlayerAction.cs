/*
 * Adds a "Transfer" action to referred-player rows in the agent explorer. The action is guarded by
 * a permission and is available only while the player has not been moved. It hands the selected
 * player and the explorer's agent summary to CreateTransferBetweenAgentAndPlayerActionLogic.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Referring.ReferredPlayers;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.SummaryInfo;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Transfers.TransfersToPlayers
{
    internal class CreateTransferBetweenAgentAndPlayerAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "Transfer";
        }

        protected override string Permission
        {
            get
            {
                return "Make transfer to referred player (Agent Explorer)";
            }
        }

        protected override bool CheckState(BLBase selectedObject)
        {
            // A moved referred player disables the action.
            return !((BLAgentReferredPlayer)selectedObject).IsMoved;
        }

        protected override void Execute(BLBase selectedObject, IController controller)
        {
            var rPlayer = (BLAgentReferredPlayer)selectedObject;
            // The controller's root object must be a BLAgentSummaryInfo; otherwise the cast
            // throws.
            var agentSummary = (BLAgentSummaryInfo)controller.GetRootObject();
            new CreateTransferBetweenAgentAndPlayerActionLogic(rPlayer, agentSummary).Call();
        }

        protected override void Execute(BLBase selectedObject)
        {
            // Only the overload that takes a controller runs the transfer; this one always throws.
            throw new NotSupportedException();
        }
    }
}
