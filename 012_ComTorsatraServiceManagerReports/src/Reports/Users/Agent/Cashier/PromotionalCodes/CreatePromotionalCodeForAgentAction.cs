/*
 * Starts creation of a promotional code for the agent selected in an agent summary list, gated by
 * the agent code permission.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.SummaryInfo;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.ReportsBase;


namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.PromotionalCodes
{
    class CreatePromotionalCodeForAgentAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "Add promotional code";
        }

        protected override string Permission => "Add agent promotional code (Agent Explorer)";

        /// <summary>
        /// Execute is async void, so its caller does not wait for the creation to finish.
        /// </summary>
        protected override async void Execute(BLBase selectedObject)
        {
            var agentSummaryInfo = (BLAgentSummaryInfo) selectedObject;
            var server = agentSummaryInfo.Server;

            var userTypes = SessionDataCache.Instance[server].Constants.UserTypes;
            // The agent's BLUser is assembled from summary fields, with UserType set to the cached
            // agent constant, and BLPromoCodeListItemForAgent is passed as the row type.
            var logic = new PromotionalCodeActionLogic(
                new BLUser(server)
                {
                    Name = agentSummaryInfo.AgentLogin,
                    FullName = agentSummaryInfo.FullName,
                    Guid = agentSummaryInfo.Guid,
                    UserType = userTypes.Agent,
                },
                server, typeof(BLPromoCodeListItemForAgent));
            // Call receives null for both arguments; the agent context comes from the constructor
            // above.
            await logic.Call(null, null);
        }
    }
}
