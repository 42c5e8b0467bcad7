/*
 * Clones the one selected promotional code by handing its GUID, the Clone operation, its server
 * and its runtime type to the shared promo-code action logic.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes {
    class ClonePromotionalCodeAction : SingleSelectionAction {
        public override string GetCaption() {
            return "Clone promotional code";
        }
        protected override string Permission
        {
            get { return "Clone promotional code (Server Explorer)"; }
        }

        /// <summary>
        /// The selected object's Guid must be a BLBaseGUID; the cast throws otherwise.
        /// </summary>
        protected override async void Execute(BLBase selectedObject) {
            await new PromotionalCodeActionLogic((BLBaseGUID)selectedObject.Guid,
                OperationType.Clone,
                selectedObject.Server,
                selectedObject.GetType()).Call(null, null);
        }
    }
}
