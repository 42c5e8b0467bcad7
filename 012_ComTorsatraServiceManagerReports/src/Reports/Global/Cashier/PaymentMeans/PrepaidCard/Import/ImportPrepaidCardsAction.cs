/*
 * A server tree action that starts the prepaid card import flow on the chosen server.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.PrepaidCard.Import
{
    internal class ImportPrepaidCardsAction : ServerTreeAction
    {
        public override string GetCaption() => "Import prepaid cards";

        protected override string Permission => "Import prepaid cards";

        /// <summary>
        /// Each run builds a new logic object with this action's caption. The Permission string and
        /// the caption are the same text.
        /// </summary>
        protected override void Execute(IServer server)
        {
            var action = new ImportPrepaidCardsActionLogic(GetCaption(), server);
            action.Call();
        }
    }
}
