/*
 * Opens a manual deposit window for the agent selected in an agent summary list. Execute rebuilds
 * a BLUser from the agent's transport data. It then wires an AgentDepositRepository, a
 * SessionContext and a payment means navigation service for that user into
 * ManualDepositViewModel.ForAgent.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.SummaryInfo;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Deposits;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Deposits.View;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;


namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.Deposits
{
    internal class MakeManualDepositForAgenAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "Manual deposit";
        }

        public override PermissionsInfo GetPermissions()
        {
            return new PermissionsInfo(
                new string[]
                {
                    "Make manual deposit by cash (Agent Explorer)",
                    "Make manual deposit by payment system (Agent Explorer)"
                });
        }

        protected override void Execute(BLBase selectedObject)
        {
            // The cast expects the selection to be a BLAgentSummaryInfo row.
            BLAgentSummaryInfo selectedAgent = (BLAgentSummaryInfo)selectedObject;
            IServer server = selectedAgent.Server;
            // The user is rebuilt from a transport created from AgentInfo, and the same instance
            // feeds both the navigation service and the view model.
            BLUser user = new BLUser(selectedAgent.AgentInfo.CreateTransport(), server);

            AgentDepositRepository repo = new AgentDepositRepository(server);
            SessionContext sessionContext = new SessionContext(server);
            PaymentMeansNavigationService paymentMeansNavigationService =
                PaymentMeansNavigationService.ForAgent(user);
            ManualDepositWindow win = new ManualDepositWindow(
                ManualDepositViewModel.ForAgent(
                    user,
                    repo,
                    sessionContext,
                    paymentMeansNavigationService));
            // Execute returns after Show; the window and its view model handle the deposit itself.
            win.Show();
        }
    }
}
