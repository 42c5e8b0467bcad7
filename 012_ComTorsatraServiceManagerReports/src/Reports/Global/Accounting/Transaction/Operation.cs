/*
 * An immutable accounting operation made from a TAccOperation by OperationTransportConverter and
 * shown by OperationViewModel: its number, date, name, ordered parameters and every transaction in
 * it.
 */
using System;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Accounting.Transaction
{
    /// <summary>
    /// The accounting operation a transaction belongs to: its parameters and all its transactions.
    /// </summary>
    internal class Operation
    {
        /// <summary>
        /// References are stored as given, with no copy or null check. The converter passes empty
        /// lists where the transport has none.
        /// </summary>
        public Operation(long number, DateTime date, string name, IReadOnlyList<KeyValuePair<string, string>> parameters,
            IReadOnlyList<Transaction> transactions)
        {
            Number = number;
            Date = date;
            Name = name;
            Parameters = parameters;
            Transactions = transactions;
        }

        public long Number { get; }

        public DateTime Date { get; }

        public string Name { get; }

        /// <summary>
        /// The parameters are a list of pairs rather than a dictionary, so their order and any
        /// repeated names from the transport are kept.
        /// </summary>
        public IReadOnlyList<KeyValuePair<string, string>> Parameters { get; }

        public IReadOnlyList<Transaction> Transactions { get; }
    }
}
