/*
 * Shared behaviour of the open-payment-means actions. For the selected list item, it builds a
 * repository for the item's server and opens OpenPaymentMeansActionLogic. Subclasses supply only
 * the permissions and the edit check.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Cashouts.ViewPaymentMean;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans
{
    abstract class OpenPaymentMeansBaseAction : SingleSelectionAction
    {
        protected abstract bool EditPaymentMeanEnabled(IServer server);

        public override string GetCaption()
        {
            return "Open payment means";
        }

        protected override void Execute(BLBase selectedObject)
        {
            var listItem = (BLPaymentMeansListItem)selectedObject;
            var server = listItem.Server;
            var repository = new PaymentMeansRepository(server);
            var constants = SessionDataCache.Instance[server].Constants;
            var meanStatuses = constants.PaymentMeanStatuses;

            var paymentMeansStatusEnabled = listItem.Status.Equals(meanStatuses.Active);

            // The form is editable only when the user has edit permission and the item's status
            // equals Active; an inactive item opens read-only even for a user with edit rights.
            var isReadOnly = !EditPaymentMeanEnabled(server) || !paymentMeansStatusEnabled;
            new OpenPaymentMeansActionLogic(repository, listItem.PaymentMeansType, (BLBaseGUID)listItem.Guid, isReadOnly, server)
                .Call();
        }
    }
}
