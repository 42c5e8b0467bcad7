/*
 * Test-only server tree action that opens the server information window for the selected server.
 * It is enabled only for an authorized server with a known branch. Execute builds the service,
 * view model and window from the same connection and shows the window without blocking.
 */
using System.Windows;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Diagnostics.ServerInformation;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Diagnostics
{
    internal class ShowServerInformationAction : ServerTreeAction
    {
        public override string GetCaption()
        {
            return "Server information";
        }

        protected override string Permission => "SM_APPLICATION_START";

        public override bool IsTestOnly()
        {
            return true;
        }

        public override ActionState CheckActionState(ActionArgs args)
        {
            var server = args.Controller.CurrentServer;
            if (!server.IsAuthorized || server.ServerBranch == null)
            {
                return ActionState.Disabled;
            }

            return ActionState.Enabled;
        }

        protected override void Execute(IServer server)
        {
            // The cast requires a ServerConnect; any other IServer implementation throws
            // InvalidCastException.
            var connection = (ServerConnect)server;
            var service = new ServerInformationService(connection);
            var viewModel = new ServerInformationViewModel(connection, service);
            var serverInformationWindow = new ServerInformationWindow(viewModel);

            serverInformationWindow.Show();
        }
    }
}
