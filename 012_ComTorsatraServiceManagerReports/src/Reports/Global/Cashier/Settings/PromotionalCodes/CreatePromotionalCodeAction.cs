/*
 * Adds a new promotional code from the server tree by starting the shared promo-code action logic
 * with only the server and the list-item type, without a GUID.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes {
    class CreatePromotionalCodeAction : ServerTreeAction {
        public override string GetCaption() {
            return "Add promotional code";
        }
        protected override string Permission
        {
            get { return "Add promotional code (Server Explorer)"; }
        }

        protected override async void Execute(IServer server) {
            await new PromotionalCodeActionLogic(server,
                typeof(BLPromoCodeListItem)).Call(null, null);
        }
    }
}
