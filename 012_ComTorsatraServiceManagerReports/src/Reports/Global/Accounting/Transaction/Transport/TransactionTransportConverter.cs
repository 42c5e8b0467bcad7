/*
 * Converts between Transaction and the transaction transport types. TransactionRepository names
 * this class as the result type of its service call and reads Transaction from each instance. The
 * static Create is also used by OperationTransportConverter for nested transactions.
 */
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Accounting.Transaction.Transport
{
    /// <summary>
    /// Reads a transaction from its transport form in the constructor; writes a filter with
    /// ConvertToTransport.
    /// </summary>
    internal class TransactionTransportConverter
    {
        /// <summary>
        /// This has the same (transport, server) shape as OperationTransportConverter, and the
        /// instance exists only to hold the converted Transaction.
        /// </summary>
        public TransactionTransportConverter(TAccTransaction transport, IServer server)
        {
            Transaction = Create(transport);
        }

        public Transaction Transaction { get; }

        public static Transaction Create(TAccTransaction transport)
        {
            // A null number object gives a null Number. The faces array is passed through as is,
            // so a null array stays null.
            return new Transaction(
                TLConverter.GetBaseGUID(transport.guid),
                transport.date.GetDateTime(),
                transport.number?.value,
                transport.code,
                transport.name,
                TLConverter.GetMoney(transport.amount),
                transport.subconto1,
                transport.subconto2,
                transport.subconto3,
                transport.faces);
        }

        /// <summary>
        /// Empty account parts and the empty face go as null.
        /// </summary>
        public static TAccTransactionsFilter ConvertToTransport(TransactionsFilter filter)
        {
            // MaxRecords is sent unchanged, zero included. The account keys keep the order of
            // filter.Accounts. A null Accounts list throws in Select.
            return new TAccTransactionsFilter
            {
                wallet = TLConverter.PrepareGuid(filter.WalletId),
                face = TLConverter.PrepareString(filter.Face),
                reportPeriod = TLConverter.PrepareDateRange(filter.Period),
                maxCountRecord = filter.MaxRecords,
                transactions = filter.Accounts.Select(account => new TAccTransactionKey
                {
                    account = TLConverter.PrepareString(account.Code),
                    subconto1 = TLConverter.PrepareString(account.Subconto1),
                    subconto2 = TLConverter.PrepareString(account.Subconto2),
                    subconto3 = TLConverter.PrepareString(account.Subconto3)
                }).ToArray()
            };
        }
    }
}
