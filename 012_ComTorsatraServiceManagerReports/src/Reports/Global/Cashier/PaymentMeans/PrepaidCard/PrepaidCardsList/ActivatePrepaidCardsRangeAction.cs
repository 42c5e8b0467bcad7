/*
 * Adds a server-tree action, guarded by the "Activate prepaid cards" permission, that starts the
 * prepaid card activation logic for the chosen server.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.PrepaidCard.PrepaidCardsList
{
    internal class ActivatePrepaidCardsRangeAction : ServerTreeAction
    {
        public override string GetCaption()
        {
            return "Activate prepaid cards";
        }

        protected override string Permission
        {
            get { return "Activate prepaid cards"; }
        }

        protected override void Execute(IServer server)
        {
            // No selected cards are passed, only the server.
            var logic = new ActivatePrepaidCardsActionLogic(server);
            logic.Call();
        }
    }
}
