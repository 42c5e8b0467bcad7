/*
 * Filter for the player detailed transaction history report. It holds the concrete operation type
 * and wallet selector fields, which the base filter reads and writes through the two overridden
 * properties. The attributes on each field configure that selector. The serialization constructor
 * and the parameterless constructor add nothing beyond the base.
 */
using System;
using System.Runtime.Serialization;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.DetailedTransactionHistory;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.DetailedTransactionHistory
{
    [Serializable]
    [Paging]
    [ClassVersion("1.9")]
    internal class BLPlayerDetailedTransactionHistoryFilter : BLDetailedTransactionHistoryFilter
    {
        /// <summary>
        /// Options for this selector come from the transaction history type dictionary named in the
        /// attribute.
        /// </summary>
        [OperationTypeSelector("DYID_TRANSACTION_HISTORY_TYPE", true)]
        private OperationTypesTreeMultiSelector operationTypes;

        /// <summary>
        /// The user-preferred entry is left out, so only wallet currencies can be chosen.
        /// </summary>
        [GeneralCurrencySelector(showUserPreferred : false)]
        private WalletGroupedMultiSelector wallets;

        protected BLPlayerDetailedTransactionHistoryFilter(IServer server) : base(server){ /*empty*/}

        protected BLPlayerDetailedTransactionHistoryFilter(SerializationInfo si, StreamingContext ctx)
            : base(si, ctx){ /*empty*/}

        /// <summary>
        /// This field is the only storage behind the override, so whatever the base filter sets
        /// here is exactly what it reads back.
        /// </summary>
        public override OperationTypesTreeMultiSelector OperationTypes
        {
            get { return operationTypes; }
            set { operationTypes = value; }
        }

        protected override WalletGroupedMultiSelector WalletsInternal
        {
            get { return wallets; }
            set { wallets = value; }
        }

        /// <summary>
        /// Order of the filter controls. Most of these names, such as InitialBalance, DetailsMask
        /// and InitiatorFilters, are members declared outside this class.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new string[]
                {
                    "OperationId", "Date", "Wallets", "InitialBalance", "CashAmount", "BonusAmount",
                    "GameBonusAmount", "TournamentMoneyAmount", "TournamentTicketAmount", "OperationTypes", "DetailsMask",
                    "InitiatorFilters"
                };
        }

        protected BLPlayerDetailedTransactionHistoryFilter() { /*empty*/ }
    }
}
