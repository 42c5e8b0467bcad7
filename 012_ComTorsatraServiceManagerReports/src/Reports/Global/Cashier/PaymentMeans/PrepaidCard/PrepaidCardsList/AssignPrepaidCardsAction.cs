/*
 * Offers "Assign cards" for a multi-selection of prepaid cards. CheckState allows the action only
 * when every selected card is Active or Inactive, and Execute wraps the selection in a GUID list
 * and runs the assign logic against the server.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.PrepaidCard.PrepaidCardsList
{
    internal class AssignPrepaidCardsAction : MultiSelectionReportAction
    {
        public override string GetCaption()
        {
            return "Assign cards";
        }

        protected override string Permission
        {
            get { return "Assign prepaid cards"; }
        }

        protected override bool CheckState(IList<BLBase> selectedObjects)
        {
            // The server is read from the first selected object, so the selection must not be
            // empty, and status constants come from that server's cached session data.
            var server = selectedObjects.First().Server;
            BLPrepaidCardStatuses prepaidStatus = SessionDataCache.Instance[server].Constants.PrepaidCardStatuses;
            foreach (var obj in selectedObjects)
            {
                // Each object is cast to BLPrepaidCard, and a single card in any other status
                // disables the action for the whole selection.
                var status = (BLBaseGUID)((BLPrepaidCard)obj).Status.Selected;
                if (!status.Equals(prepaidStatus.Active) && !status.Equals(prepaidStatus.Inactive))
                    return false;
            }
            return true;
        }

        protected override void Execute(IList<BLBase> selectedObjects, IServer server)
        {
            var cards = new BLGUIDList(selectedObjects);
            var logic = new AssignPrepaidCardsActionLogic(server, cards);
            logic.Call();
        }
    }
}
