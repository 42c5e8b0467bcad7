/*
 * Starts a revenue payment for every agent selected in a Server Explorer list. Each selected row
 * is read as agent summary info, and its Guid and login are collected into a dictionary.
 * MakeAgentPaymentActionLogic then takes over the dialog and the server call.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.SummaryInfo;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Referring.Payment;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.AgentsPayments
{
    internal class MakeAgentPaymentAction : MultiSelectionReportAction
    {
        public override string GetCaption()
        {
            return "Revenue payment";
        }

        protected override string Permission => "Make agent revenue payment (Server Explorer)";

        protected override void Execute(IList<BLBase> selectedObjects, IServer server)
        {
            IDictionary<BLBaseGUID, string> agents = new Dictionary<BLBaseGUID, string>();

            // The typed foreach casts each row, so a row of another type throws
            // InvalidCastException. Dictionary.Add throws ArgumentException if two rows share a
            // Guid.
            foreach (BLAgentSummaryInfo info in selectedObjects)
                agents.Add(info.Guid, info.AgentLogin);

            new MakeAgentPaymentActionLogic(agents, server).Call();
        }
    }
}
