/*
 * Edit action for a single selected object that opens the bonus reward settings window for that
 * object's server and the controller's current report context. It requires the edit bonus reward
 * settings permission.
 */
using System;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.BonusAbuse {
    internal class EditBonusAbuseSettingsAction : SingleSelectionAction {
        protected override string Permission {
            get => "Edit bonus reward settings";
        }

        public override string GetCaption() {
            return "Edit bonus reward settings";
        }

        protected override void Execute(BLBase selectedObject, IController controller) {
            new BonusAbuseSettingsActionLogic(selectedObject.Server, controller.CurrentReportContext).Call();
        }
   
        protected override void Execute(BLBase selectedObject) {
            // Only the overload that takes a controller is supported; this one throws.
            throw new NotSupportedException();
        }
    }
}
