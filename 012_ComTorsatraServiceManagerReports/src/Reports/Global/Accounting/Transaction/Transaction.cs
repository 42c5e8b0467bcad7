/*
 * An immutable accounting transaction made by TransactionTransportConverter.Create. Its Id, Date,
 * Amount wallet and first face are the keys that OperationTransportConverter sends to find the
 * operation it belongs to.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Accounting.Transaction
{
    /// <summary>
    /// One accounting transaction: the account code and its subcontos, the amount in a wallet and
    /// the faces it belongs to.
    /// </summary>
    internal class Transaction
    {
        /// <summary>
        /// Nothing is validated. Number and Faces can arrive as null when the transport has no
        /// value for them.
        /// </summary>
        public Transaction(BLBaseGUID id, DateTime date, string number, string code, string name, Money amount,
            string subconto1, string subconto2, string subconto3, IReadOnlyList<string> faces)
        {
            Id = id;
            Date = date;
            Number = number;
            Code = code;
            Name = name;
            Amount = amount;
            Subconto1 = subconto1;
            Subconto2 = subconto2;
            Subconto3 = subconto3;
            Faces = faces;
        }

        public BLBaseGUID Id { get; }

        public DateTime Date { get; }

        /// <summary>
        /// This is the transport's number value, or null when the transport has no number object.
        /// </summary>
        public string Number { get; }

        public string Code { get; }

        public string Name { get; }

        public Money Amount { get; }

        public string Subconto1 { get; }

        public string Subconto2 { get; }

        public string Subconto3 { get; }

        /// <summary>
        /// This can be null. TransactionItemViewModel and OperationTransportConverter both handle a
        /// null value.
        /// </summary>
        public IReadOnlyList<string> Faces { get; }
    }
}
