/*
 * Builds the import chain for one server: a PseudonymsService, a PseudonymsViewModel over it, and
 * a LoadPseudonymsWindow bound to that model. Show returns without waiting for the window to
 * close.
 */
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Pseudonyms
{
    public class LoadPseudonymsActionLogic
    {
        private readonly IServer server;

        public LoadPseudonymsActionLogic(IServer server)
        {
            this.server = server;
        }

        public void Call()
        {
            var service = new PseudonymsService(server);
            var viewModel = new PseudonymsViewModel(service);
            var window = new LoadPseudonymsWindow(viewModel);
            window.Show();
        }
    }
}
