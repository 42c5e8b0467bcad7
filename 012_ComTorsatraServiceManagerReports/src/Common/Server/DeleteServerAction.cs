/*
 * Tree action that removes the current server through the servers controller. It is shown for any
 * node except a server node whose connection is not authorized.
 */
using Com.Torsatra.ServiceManager.Reports.Controllers;
using Com.Torsatra.ServiceManager.ReportsBase;


namespace Com.Torsatra.ServiceManager.Reports.Common.Server
{
    internal class DeleteServerAction : ServerTreeAction
    {
        public override string GetCaption() => "Delete server";

        protected override string Permission => "SM_APPLICATION_START";
        public override ActionState CheckActionState(ActionArgs args)
        {
            var currentNode = args.Controller.CurrentNode;
            // Nodes other than server nodes, including a null current node, fall through to
            // Enabled.
            if (currentNode is Nodes.BLServerNode serverNode)
            {
                if (serverNode.Server.IsAuthorized == false)
                    return ActionState.Hidden;
            }

            return ActionState.Enabled;
        }

        protected override void Execute(IController controller)
        {
            // The controller passed in must be a BLServersController, or the cast below throws
            // InvalidCastException.
            var server = controller.CurrentServer;

            ((BLServersController)controller).DeleteServer(server);
        }

        protected override void Execute(BizLogic.IServer server)
        {
            
        }
    }
}
