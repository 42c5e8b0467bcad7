/*
 * Loads the accounting transactions and operations of one server through SimplifiedServiceCall.
 * Each method first turns its argument into a transport filter, then names a converter type, casts
 * each returned object to that type and reads the built model from it. When the call result is not
 * loaded, the methods return the shared empty result instead of a partial one.
 */
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Accounting.Transaction.Transport;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Accounting.Transaction
{
    /// <summary>
    /// Accounting transactions and operations of one server.
    /// </summary>
    internal class TransactionRepository : BaseRepository
    {
        public TransactionRepository(IServer server) : base(server)
        {
        }

        public async Task<ListCallResult<Transaction>> GetTransactions(TransactionsFilter filter)
        {
            // The converter type passed as the last argument is the type that the returned objects
            // are cast to below.
            var result = await SimplifiedServiceCall.AsyncCallTask(MethodIdCM.GET_ACC_TRANSACTIONS, server,
                new object[] { TransactionTransportConverter.ConvertToTransport(filter) }, typeof(TransactionTransportConverter));
            // The converted list keeps the server's order, and a not-loaded call gives
            // ListCallResult.EmptyList.
            return result.IsLoaded
                ? new ListCallResult<Transaction>(result.Objects.Cast<TransactionTransportConverter>().Select(converter => converter.Transaction).ToList())
                : ListCallResult<Transaction>.EmptyList;
        }

        /// <summary>
        /// The operation is found by the transaction's id, date, wallet and first face.
        /// </summary>
        public async Task<CallResult<Operation>> GetOperation(Transaction transaction)
        {
            var result = await SimplifiedServiceCall.AsyncCallTask(MethodIdCM.GET_ACC_OPERATION, server,
                new object[] { OperationTransportConverter.ConvertToTransport(transaction) }, typeof(OperationTransportConverter));
            // Single() throws if a loaded result holds no operation or more than one.
            return result.IsLoaded
                ? new CallResult<Operation>(result.Objects.Cast<OperationTransportConverter>().Single().Operation)
                : CallResult<Operation>.Empty;
        }
    }
}
