/*
 * Converts the operation's transport types. The constructor reads a TAccOperation into an
 * Operation, and the static ConvertToTransport builds the TAccOperationFilter that identifies a
 * transaction's operation.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Accounting.Transaction.Transport
{
    /// <summary>
    /// Reads an operation with its parameters and transactions from its transport form.
    /// </summary>
    internal class OperationTransportConverter
    {
        public OperationTransportConverter(TAccOperation transport, IServer server)
        {
            // A null parameter or transaction array becomes an empty one, so Operation always gets
            // non-null lists.
            var parameters = (transport.parameters ?? new TAccOperationParameter[0])
                .Select(parameter => new KeyValuePair<string, string>(parameter.name, parameter.value)).ToList();
            // Nested transactions are converted with the static
            // TransactionTransportConverter.Create, so no converter instance is needed.
            var transactions = (transport.transactions ?? new TAccTransaction[0])
                .Select(TransactionTransportConverter.Create).ToList();
            Operation = new Operation(transport.number, transport.date.GetDateTime(), transport.name, parameters, transactions);
        }

        public Operation Operation { get; }

        /// <summary>
        /// Only the first face is sent, or null when Faces is null or empty. For example, faces
        /// ["a", "b"] give face "a".
        /// </summary>
        public static TAccOperationFilter ConvertToTransport(Transaction transaction)
        {
            return new TAccOperationFilter
            {
                transactionId = TLConverter.PrepareGuid(transaction.Id),
                date = TLConverter.PrepareDateTime(transaction.Date),
                wallet = TLConverter.PrepareGuid(transaction.Amount.Wallet),
                face = transaction.Faces?.FirstOrDefault()
            };
        }
    }
}
