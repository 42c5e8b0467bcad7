using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BaseUI;

namespace Com.Torsatra.ServiceManager.ReportsBase
{
    /// <summary>
    /// Action designed to execute when any server item selected
    /// </summary>
    public abstract class ServerTreeAction : ActionBase
    {
        /// <summary>
        /// Constructor
        /// </summary>
        protected ServerTreeAction()
        { }

        protected virtual void Execute(IServer server) { }


        /// <summary>
        /// Sealed so that subclasses only choose the server through the controller or server
        /// overloads.
        /// </summary>
        protected sealed override void Execute(ActionArgs args)
        {
            Execute(args.Controller);
        }

        protected virtual void Execute(IController controller)
        {
            // The cast throws if the current server is not an IServer.
            Execute((IServer)controller.CurrentServer);
        }

    }
}
