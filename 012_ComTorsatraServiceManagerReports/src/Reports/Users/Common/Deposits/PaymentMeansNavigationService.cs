/*
 * Opens create, edit and view payment-means dialogs for one player or agent, checking each
 * permission once at construction against names fixed by the factory method that was used. The
 * flags are exposed for callers to gate their UI; Create, Edit and View do not check them
 * themselves. Each of these methods builds an action logic on the shared PaymentMeansRepository
 * and calls it, and create and edit hook a callback that receives the resulting id and name.
 */
using Com.Torsatra.ServiceManager.ReportsBase.Permissions;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.User;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Deposits
{
    class PaymentMeansNavigationService
    {
        readonly BLUser user;
        readonly PaymentMeansRepository repository;

        public static PaymentMeansNavigationService ForPlayer(BLPlayer player)
        {
            return new PaymentMeansNavigationService(player, "Create payment means (Player Explorer)", "Edit payment means (Player Explorer)", "View payment means (Player Explorer)");
        }

        public static PaymentMeansNavigationService ForAgent(BLUser agent)
        {
            return new PaymentMeansNavigationService(agent, "Create payment means (Agent Explorer)", "Edit payment means (Agent Explorer)", "View payment means (Agent Explorer)");
        }

        /// <summary>
        /// Private, so only ForPlayer and ForAgent choose the three permission names.
        /// </summary>
        PaymentMeansNavigationService(BLUser user, string createPermission, string editPermission, string viewPermission)
        {
            this.user = user;
            var server = user.Server;
            repository = new PaymentMeansRepository(server);
            // Each flag is evaluated once here; later permission changes are not seen by this
            // instance.
            CreateEnabled = PermissionsUtils.Check(createPermission, server);
            EditEnabled = PermissionsUtils.Check(editPermission, server);
            ViewEnabled = PermissionsUtils.Check(viewPermission, server);
        }

        public bool CreateEnabled { get; }
        public bool EditEnabled { get; }
        public bool ViewEnabled { get; }

        public void Create(BLBaseGUID paymentMeanType, System.Action<BLBaseGUID, string> added)
        {
            // Only the user's own type is offered to the create action.
            var action = new CreatePaymentMeansActionLogic(repository, new[] { user.UserType }, user.Server);
            action.Call();
            // The user and the payment means type are set on the action after Call.
            action.SelectUser(new FoundUserRow(user));
            action.SelectPaymentMeansType(paymentMeanType);
            // The handler drops the type argument and passes only id and name to the caller.
            action.AfterCreate = (type, id, name) => added(id, name);
        }

        public void Edit(BLBaseGUID paymentMeanType, BLBaseGUID paymentMeanId, System.Action<BLBaseGUID, string> edited)
        {
            // Passing false here versus true in View is the only difference between the edit and
            // view actions.
            var action = new OpenPaymentMeansActionLogic(repository, paymentMeanType, paymentMeanId, false, user.Server);
            action.Call();
            // Edits report back through the same AfterCreate hook as creation, again dropping the
            // type.
            action.AfterCreate = (type, id, name) => edited(id, name);
        }

        public void View(BLBaseGUID paymentMeanType, BLBaseGUID paymentMeanId)
        {
            var action = new OpenPaymentMeansActionLogic(repository, paymentMeanType, paymentMeanId, true, user.Server);
            action.Call();
        }
    }
}
