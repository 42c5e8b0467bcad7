/*
 * Activates agent accounts picked in a report. CheckState returns true only when every selected
 * agent currently has the pending status; Execute asks the user to confirm, then sends one
 * asynchronous call that sets all selected agents to active. Both read status values through
 * GetAgentStatuses, so they use the same cached per-server constants.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.SummaryInfo;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Settings.Registration
{
    internal class AgentActivationAction : MultiSelectionReportAction
    {
        public override string GetCaption()
        {
            return "Activate";
        }

        protected override string Permission => "Activate agent account (Server Explorer)";

        protected override bool CheckState(IList<BLBase> selectedObjects)
        {
            // The pending value comes from the first object's server, so the list must hold at
            // least one object, since First throws on an empty list.
            BLBaseGUID expectedStaty = GetAgentStatuses(selectedObjects.First().Server).Pending;
            foreach (BLBase selectedObject in selectedObjects)
            {
                // Returns false at the first agent that is not pending; an object that is not a
                // BLAgentSummaryInfo makes the cast throw.
                if (!((BLAgentSummaryInfo)selectedObject).Status.Selected.Equals(expectedStaty))
                    return false;
            }
            return true;
        }

        private static BLAgentStatuses GetAgentStatuses(IServer server)
        {
            return SessionDataCache.Instance[server].Constants.AgentStatuses;
        }

        protected override void Execute(IList<BLBase> selectedObjects, IServer server)
        {
            if (MessageHelper.ShowQuestionMessage(Properties.Resources.ACTIVATION_ACTION) != DialogResult.Yes)
                return;

            // One call carries the GUIDs of every selected object, and StartAsync returns without
            // waiting for the result.
            new CasinoServiceMethodCall(MethodIdCM.SET_AGENT_STATUS,
                new object[] {TLConverter.PrepareGUIDArray(selectedObjects), GetAgentStatuses(server).Active}, server)
                .StartAsync();
        }
    }
}
