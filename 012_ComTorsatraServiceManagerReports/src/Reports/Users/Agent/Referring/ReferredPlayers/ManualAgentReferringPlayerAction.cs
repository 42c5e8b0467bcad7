/*
 * A single-selection action that opens the refer-player workflow for the agent shown in the
 * selected summary row.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.SummaryInfo;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Referring.ReferredPlayers
{
    internal class ManualAgentReferringPlayerAction : SingleSelectionAction
    {
        public override string GetCaption() => "Refer player";

        protected override string Permission => "Refer player to agent (Agent Explorer)";

        protected override void Execute(BLBase selectedObject)
        {
            // A direct cast, so selecting any object that is not a BLAgentSummaryInfo throws
            // InvalidCastException.
            BLAgentSummaryInfo info = (BLAgentSummaryInfo)selectedObject;
            new AgentReferringPlayerActionLogic(info.AgentInfo, info.Server).Call();
        }
    }
}
