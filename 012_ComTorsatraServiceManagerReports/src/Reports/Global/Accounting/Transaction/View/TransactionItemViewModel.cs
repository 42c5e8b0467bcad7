/*
 * A read-only grid row over one Transaction, exposing its fields flat for columns. The amount is
 * given both as text formatted for the server and as a raw decimal.
 */
using System;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Accounting.Transaction.View
{
    /// <summary>
    /// One grid row of a transaction; the amount is shown in the transaction's wallet format.
    /// </summary>
    internal class TransactionItemViewModel
    {
        public TransactionItemViewModel(Transaction transaction, ServerFormatProvider formatProvider)
        {
            Transaction = transaction;
            // The text is formatted once here, so a later change to the format provider does not
            // affect existing rows.
            AmountText = string.Format(formatProvider, "{0}", transaction.Amount);
        }

        public Transaction Transaction { get; }

        public DateTime Date => Transaction.Date;

        public string Number => Transaction.Number;

        public string Code => Transaction.Code;

        public string Name => Transaction.Name;

        /// <summary>
        /// This exposes only the decimal value. The wallet appears only in AmountText.
        /// </summary>
        public decimal Amount => Transaction.Amount.Value;

        public string AmountText { get; }

        public string Subconto1 => Transaction.Subconto1;

        public string Subconto2 => Transaction.Subconto2;

        public string Subconto3 => Transaction.Subconto3;

        /// <summary>
        /// For example, faces ["a", "b"] give "a, b". A null list gives an empty string.
        /// </summary>
        public string Faces => string.Join(", ", Transaction.Faces ?? new string[0]);
    }
}
