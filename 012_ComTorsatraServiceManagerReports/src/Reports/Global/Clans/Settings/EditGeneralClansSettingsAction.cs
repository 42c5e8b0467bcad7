/*
 * Opens the editor window for the general clan settings; the editor reloads the current report
 * after a successful save.
 */
using System.Windows;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Settings.View;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Clans.Settings
{
    class EditGeneralClansSettingsAction : SingleSelectionAction
    {
        protected override string Permission => "Edit clans general settings";

        public override string GetCaption() => "Edit settings";

        protected override void Execute(BLBase selectedObject)
        {
        }

        /// <summary>
        /// The overload that takes a controller passes the current report context into the service,
        /// which is what lets a save trigger a reload. Show opens the window without blocking.
        /// </summary>
        protected override void Execute(BLBase selectedObject, IController controller)
        {
            var service = new GeneralClansSettingsService(selectedObject.Server, controller.CurrentReportContext);
            var viewModel = new GeneralClansSettingsViewModel(service);
            var window = new GeneralClansSettingsWindow(viewModel);
            window.Show();
        }
    }
}
