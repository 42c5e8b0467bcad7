/*
 * Defines the report action that opens the failed-login settings editor for one selected settings
 * row. The controller overload casts the selection to BLFailedLoginSettings and passes the server,
 * the current report context, the row's faces and its settings GUID to
 * EditFailedLoginSettingsActionLogic, which drives the dialog.
 */
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.FailedLogin
{
    /// <summary>
    /// This Class provides behavior for the view which allows to update failed login actions settings.
    /// </summary>
    public class EditFailedLoginSettingsAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "Edit failed login settings";
        }

        protected override string Permission
        {
            get { return "Edit failed login action settings"; }
        }

        /// <summary>
        /// The report context is passed on so that a successful save can reload the report the
        /// action was started from.
        /// </summary>
        protected override void Execute(BizLogic.BLBase selectedObject, IController controller)
        {
            var settingsReport = selectedObject as BLFailedLoginSettings;
            var failedLoginActionSettingsLogic = new EditFailedLoginSettingsActionLogic(selectedObject.Server,
                                                              controller.CurrentReportContext,
                                                              settingsReport.GetFaces(),
                                                              settingsReport.SettingsGuid );
            failedLoginActionSettingsLogic.Call();
        }

        /// <summary>
        /// This overload has no controller and therefore no report context, so it throws; the
        /// action runs only through the two-argument overload.
        /// </summary>
        protected override void Execute(BizLogic.BLBase selectedObject)
        {
            throw new System.NotSupportedException();
        }
    }
}
