using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Accounting.Transaction
{
    /// <summary>
    /// Which transactions to load: a wallet and accounts, within a period and face, capped at
    /// MaxRecords rows.
    /// </summary>
    internal class TransactionsFilter
    {
        public TransactionsFilter(BLBaseGUID walletId, IReadOnlyList<Account> accounts)
        {
            WalletId = walletId;
            Accounts = accounts;
        }

        public BLBaseGUID WalletId { get; }

        public IReadOnlyList<Account> Accounts { get; }

        public BLDateTimeRange Period { get; set; }

        /// <summary>
        /// The empty string stands for the whole server.
        /// </summary>
        public string Face { get; set; }

        public int MaxRecords { get; set; }
    }
}
