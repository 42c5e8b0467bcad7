/*
 * Report action that activates the selected prepaid cards. CheckState allows it only when every
 * selected card is Inactive. Execute sends the selection's ids to ActivatePrepaidCardsActionLogic.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Reports.Common;
using System.Collections.Generic;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.PrepaidCard.PrepaidCardsList
{
    class ActivatePrepaidCardsAction : MultiSelectionReportAction
    {
        public override string GetCaption()
        {
            return "Activate cards";
        }

        protected override string Permission
        {
            get
            {
                return "Activate prepaid cards";
            }
        }

        protected override bool CheckState(IList<BLBase> selectedObjects)
        {
            // Needs at least one selected object: the server of the first object picks the session
            // cache used for every card's status check.
            var server = selectedObjects.First().Server;
            var statusesConst = SessionDataCache.Instance[server].Constants.PrepaidCardStatuses;
            var result = true;

            // Each object is cast to BLPrepaidCard. The loop stops at the first card that is not
            // Inactive; for example, with three cards where the second is Active, the result is
            // false and the third card is never checked.
            foreach (BLPrepaidCard card in selectedObjects)
            {
                if (!card.Status.Selected.Equals(statusesConst.Inactive))
                {
                    result = false;
                    break;
                }
            }
            return result;
        }

        protected override void Execute(IList<BLBase> selectedObjects, BizLogic.IServer server)
        {
            // The ids are taken from the selection as it stands at execution time and are sent in
            // a single logic call.
            var list = new BLGUIDList(selectedObjects);
            var logic = new ActivatePrepaidCardsActionLogic(server, list);
            logic.Call();
        }
    }
}
