/*
 * Edit action for a row of the SMS provider report. It is enabled only for providers whose
 * notifications are on. It collects the enabled providers in the current view and opens a provider
 * window on a view model backed by a repository for the selected provider's server; a successful
 * save reloads the report.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.SmsProviders.View;
using Com.Torsatra.ServiceManager.ReportsBase;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.SmsProviders
{
    public class EditSmsProviderAction : SingleSelectionAction
    {
        protected override string Permission => "Edit SMS provider settings";

        public override string GetCaption() => "Edit SMS provider settings";

        protected override bool CheckState(BLBase selectedObject)
        {
            var provider = (SmsProviderReport) selectedObject;
            return !provider.NotificationDisabled;
        }

        protected override void Execute(BLBase selectedObject, IController controller)
        {
            // Disabled rows are dropped, so the view model only works with providers that
            // CheckState would allow editing.
            var allProviders = controller.CurrentReportContext
                .GetObjectsFromView()
                .Cast<SmsProviderReport>()
                .Where(provider => !provider.NotificationDisabled)
                .ToList();

            var selectedProvider = (SmsProviderReport) selectedObject;

            var smsProviderRepository = new SmsProviderRepository(selectedProvider.Server);
            var viewModel = new SmsProviderViewModel(allProviders, selectedProvider.Name, selectedProvider.Guid, smsProviderRepository);
            // A failed save leaves the report untouched; only a success reloads it, so the grid
            // shows the saved values.
            viewModel.Saved += isSuccess =>
            {
                if (isSuccess)
                {
                    controller.CurrentReportContext.Reload();
                }
            };

            var window = new SmsProviderWindow(viewModel); 
            window.Show();
        }

        protected override void Execute(BLBase selectedObject)
        {
        }
    }
}
