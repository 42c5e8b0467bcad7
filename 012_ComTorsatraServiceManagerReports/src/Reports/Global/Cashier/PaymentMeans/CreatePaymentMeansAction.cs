/*
 * Server-tree action that opens the create-payment-means form with no preset user. The user finder
 * can search both agents and players on the chosen server.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.ReportsBase;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans
{
    class CreatePaymentMeansAction : ServerTreeAction
    {
        public override string GetCaption()
        {
            return "Create payment means";
        }

        protected override string Permission => "Create payment means (Server Explorer)";

        protected override void Execute(IServer server)
        {
            var repository = new PaymentMeansRepository(server);
            BLUserTypes userTypes = SessionDataCache.Instance[server].Constants.UserTypes;
            // Both types must be ones GetActiveStatuses handles, or the logic constructor throws.
            var userTypesArray = new[] {userTypes.Agent, userTypes.Player};
            var logic = new CreatePaymentMeansActionLogic(repository, userTypesArray, server);
            logic.Call();
        }
    }
}
