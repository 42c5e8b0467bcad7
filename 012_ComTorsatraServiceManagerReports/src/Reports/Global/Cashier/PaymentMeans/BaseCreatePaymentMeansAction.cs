/*
 * Base for actions that open the create-payment-means form with a user already chosen from the
 * selected object. Subclasses say which user types the finder may search and how to get the user
 * from the selection. Execute opens the form first and then sets that user.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.User;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans
{
    abstract class BaseCreatePaymentMeansAction : SingleSelectionAction
    {
        public override string GetCaption()
        {
            return "Create payment means";
        }

        protected abstract BLBaseGUID[] GetUserTypes(BLUserTypes userTypes);
        protected abstract BLUser GetUser(BLBase selectedObject);

        protected override void Execute(BLBase selectedObject)
        {
            IServer server = selectedObject.Server;
            var repository = new PaymentMeansRepository(server);
            BLUserTypes userTypes = SessionDataCache.Instance[server].Constants.UserTypes;
            BLBaseGUID[] userTypesArray = GetUserTypes(userTypes);
            var logic = new CreatePaymentMeansActionLogic(repository, userTypesArray, server);
            logic.Call();

            // The user is set after Call has shown the form. SelectUser also makes the finder
            // read-only, so the preset user cannot be changed there.
            BLUser user = GetUser(selectedObject);
            logic.SelectUser(new FoundUserRow(user));
        }
    }
}
