/*
 * Wraps the server's payment-means service methods so that each one is a single call returning a
 * Task of AsyncCallEventArgs. Every public method packs its ids and arguments into an object array
 * and passes it to SimplifiedServiceCall.AsyncCallTask together with the repository's IServer and
 * a method id from MethodIdCM. Property lists are converted to transport form before sending. The
 * trailing type argument, or list of types, names the business types that go with each call. The
 * view and edit lookups share one private helper.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Cashouts.ViewPaymentMean;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.PaymentMeans;
using Com.Torsatra.ServiceManager.TransportLayer;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using IServer = Com.Torsatra.ServiceManager.BizLogic.IServer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans
{
    /// <summary>
    /// Holds no state besides the server, so one instance can issue any number of calls.
    /// </summary>
    public class PaymentMeansRepository
    {
        /// <summary>
        /// Every call made by this repository goes to this server.
        /// </summary>
        private readonly IServer server;

        public PaymentMeansRepository(IServer server) => this.server = server;

        #region Payment means

        /// <summary>
        /// The properties are enumerated once, when the call is made, and each is turned into its
        /// transport object. Passing null for properties makes the LINQ Select throw before any
        /// call starts.
        /// </summary>
        public Task<AsyncCallEventArgs> CreatePaymentMeansForPlayer(BLBaseGUID playerId, BLBaseGUID paymentMeansId, IEnumerable<BLPaymentMeansProperty> properties) =>
            SimplifiedServiceCall.AsyncCallTask(MethodIdCM.CREATE_PAYMENT_MEANS_FOR_PLAYER, server, new object[] { playerId, paymentMeansId, properties.Select(prop => prop.CreateTransport()).ToArray() }, typeof(BLPaymentMeansListItem));

        /// <summary>
        /// Same as the player variant except for the method id and the owner id, which here is an
        /// agent.
        /// </summary>
        public Task<AsyncCallEventArgs> CreatePaymentMeansForAgent(BLBaseGUID agentId, BLBaseGUID paymentMeansId, IEnumerable<BLPaymentMeansProperty> properties) =>
            SimplifiedServiceCall.AsyncCallTask(MethodIdCM.CREATE_PAYMENT_MEANS_FOR_AGENT, server, new object[] { agentId, paymentMeansId, properties.Select(prop => prop.CreateTransport()).ToArray() }, typeof(BLPaymentMeansListItem));

        /// <summary>
        /// Passes two result types rather than one, BLPaymentMeansListItem and
        /// BLPlayerPaymentMeansListItem.
        /// </summary>
        public Task<AsyncCallEventArgs> MarkPaymentMeansAsActive(BLBaseGUID paymentMeansId) =>
            SimplifiedServiceCall.AsyncCallTask(MethodIdCM.MARK_PAYMENT_MEANS_AS_ACTIVE, server, new object[] { paymentMeansId },
                new List<System.Type> { typeof(BLPaymentMeansListItem), typeof(BLPlayerPaymentMeansListItem) });

        public Task<AsyncCallEventArgs> MarkPaymentMeansAsDeleted(BLBaseGUID paymentMeansId) =>
            SimplifiedServiceCall.AsyncCallTask(MethodIdCM.MARK_PAYMENT_MEANS_AS_DELETED, server, new object[] { paymentMeansId },
                new List<System.Type> { typeof(BLPaymentMeansListItem), typeof(BLPlayerPaymentMeansListItem) });

        /// <summary>
        /// Takes only the cashout request id and reads the payment means stored with that request.
        /// </summary>
        public Task<AsyncCallEventArgs> ViewPaymentMeansSavedInCashoutRequest(BLBaseGUID cashoutRequestId) =>
            SimplifiedServiceCall.AsyncCallTask(MethodIdCM.VIEW_PAYMENT_MEANS_SAVED_IN_CASHOUT_REQUEST, server, new object[] { cashoutRequestId }, typeof(BLPaymentMeansView));

        public Task<AsyncCallEventArgs> ViewPaymentMeansForCashoutRequest(BLBaseGUID cashoutRequestId, BLBaseGUID paymentMeanId)
        {
            // Wraps both ids in one argument object, and only its transport form is sent, as the
            // sole argument.
            var cashout = new BLViewPaymentMeansForCashoutRequestArgs(cashoutRequestId, paymentMeanId);
            return SimplifiedServiceCall.AsyncCallTask(MethodIdCM.VIEW_PAYMENT_MEANS_FOR_CASHOUT_REQUEST, server, new object[] { cashout.CreateTransport() }, typeof(BLPaymentMeansView));
        }

        /// <summary>
        /// Takes a payment means type id, not a payment means id, and lists the property
        /// descriptions for that type.
        /// </summary>
        public Task<AsyncCallEventArgs> GetPaymentMeansPropertiesByType(BLBaseGUID paymentMeansType) =>
            SimplifiedServiceCall.AsyncCallTask(MethodIdCM.LIST_PAYMENT_MEANS_PROPERTIES_DESCRIPTIONS, server, new object[] { paymentMeansType },
                typeof(BLPaymentMeansPropertyDescription));

        public Task<AsyncCallEventArgs> GetPaymentMeansForView(BLBaseGUID paymentMeansId) =>
            GetViewPaymentMeans(MethodIdCM.VIEW_PAYMENT_MEANS, paymentMeansId);

        public Task<AsyncCallEventArgs> GetPaymentMeansForEdit(BLBaseGUID paymentMeansId) =>
            GetViewPaymentMeans(MethodIdCM.GET_PAYMENT_MEANS_FOR_EDIT, paymentMeansId);

        /// <summary>
        /// Both GetPaymentMeansForView and GetPaymentMeansForEdit pass the same id and expect the
        /// same BLPaymentMeansView type. Only the method id differs between them.
        /// </summary>
        private Task<AsyncCallEventArgs> GetViewPaymentMeans(MethodId methodName, BLBaseGUID paymentMeansId) =>
            SimplifiedServiceCall.AsyncCallTask(methodName, server, new object[] { paymentMeansId }, typeof(BLPaymentMeansView));

        /// <summary>
        /// Sends only the properties supplied, converted to transport objects, alongside the
        /// payment means id.
        /// </summary>
        public Task<AsyncCallEventArgs> UpdatePaymentMean(BLBaseGUID paymentMeansId, IEnumerable<BLPaymentMeansProperty> properties) =>
            SimplifiedServiceCall.AsyncCallTask(MethodIdCM.UPDATE_PAYMENT_MEANS, server, new object[] { paymentMeansId, properties.Select(prop => prop.CreateTransport()).ToArray() }, typeof(BLPaymentMeansListItem));

        #endregion
    }
}
