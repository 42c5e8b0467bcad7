/*
 * Defines the report action that opens the fraud-check settings editor for the selected
 * BLIovationSettings row. The controller's current report context is passed along so that the
 * report can be reloaded after a save.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.IovationSettings
{
    public class EditIovationSettingsAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "Edit Iovation settings";
        }

        protected override string Permission
        {
            get { return "Edit Iovation settings"; }
        }

        /// <summary>
        /// This overload has no controller, so it throws; the action runs through the two-argument
        /// overload.
        /// </summary>
        protected override void Execute(BLBase selectedObject)
        {
            throw new System.NotSupportedException();
        }

        protected override void Execute(BLBase selectedObject, IController controller)
        {
            new EditIovationSettingsActionLogic((BLIovationSettings)selectedObject, controller.CurrentReportContext).Call();
        }
    }
}
