/*
 * Agent version of the detailed transaction history filter. It backs the inherited OperationTypes
 * and WalletsInternal properties with its own fields, whose attributes choose the data: operation
 * types come from the "DYID_TRANSACTION_HISTORY_TYPE" dictionary, and wallets are of the External
 * kind. It also fixes the order in which the filter properties are shown.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.DetailedTransactionHistory;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Agent.Cashier.DetailedTransactionHistory
{
    [Serializable]
    [Paging]
    [ClassVersion("1.7")]
    internal class BLAgentDetailedTransactionHistoryFilter : BLDetailedTransactionHistoryFilter
    {
        [OperationTypeSelector("DYID_TRANSACTION_HISTORY_TYPE", false)]
        private OperationTypesTreeMultiSelector operationTypes;

        [CurrencySelector(WalletAttribute.External, false)]
        private WalletGroupedMultiSelector wallets;

        protected BLAgentDetailedTransactionHistoryFilter(IServer server)
            : base(server)
        {
        }

        protected BLAgentDetailedTransactionHistoryFilter(SerializationInfo si, StreamingContext ctx)
            : base(si, ctx)
        {
        }

        protected BLAgentDetailedTransactionHistoryFilter()
        {
        }

        public override OperationTypesTreeMultiSelector OperationTypes
        {
            get => operationTypes;
            set => operationTypes = value;
        }

        /// <summary>
        /// WalletsInternal is protected. The Wallets name listed below is not declared here and
        /// comes from the base filter.
        /// </summary>
        protected override WalletGroupedMultiSelector WalletsInternal
        {
            get => wallets;
            set => wallets = value;
        }

        /// <summary>
        /// Names such as Date, Wallets and InitiatorFilters are inherited, while OperationTypes is
        /// the override above.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new[]
            {
                "Date",
                "Wallets",
                "InitialBalance",
                "CashAmount",
                "OperationTypes",
                "DetailsMask",
                "InitiatorFilters"
            };
        }
    }
}
