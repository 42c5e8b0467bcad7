/*
 * Single-selection action captioned "View history" that declares a permission name and, when run,
 * opens the audit log link for the selected object.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.CurrencyExchangeRates
{
    public class ViewCurrencyExchangeRatesHistory : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "View history";
        }

        protected override string Permission => "View currency exchange rates history";

        protected override void Execute(BLBase selectedObject, IController controller)
        {
            // The selected object is wrapped in a one-element array because Goto takes a
            // collection of objects.
            controller.LinksManager.Goto(new[] { selectedObject }, "AUDIT_LOG_LINK");
        }
    }
}
