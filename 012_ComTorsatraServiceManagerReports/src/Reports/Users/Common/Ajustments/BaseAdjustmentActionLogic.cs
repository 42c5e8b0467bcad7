/*
 * Defines adjustment actions that open a window. A subclass supplies the view model through
 * CreateViewModel, and Call wraps that model in a new AdjustmentWindow and shows it. The server is
 * stored once here for subclasses to use when they build the model.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Ajustments;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Ajustments
{
    internal abstract class BaseAdjustmentActionLogic
    {
        protected readonly IServer server;

        protected abstract BaseAdjustmentViewModel CreateViewModel();

        protected BaseAdjustmentActionLogic(IServer server)
        {
            this.server = server;
        }

        public void Call()
        {
            var viewModel = CreateViewModel();
            var window = new AdjustmentWindow(viewModel);
            window.Show();
        }
    }
}
