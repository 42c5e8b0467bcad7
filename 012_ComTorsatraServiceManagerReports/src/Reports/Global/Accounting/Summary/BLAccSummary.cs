/*
 * Turns one accounting summary record received from a server into a read-only report row. The
 * constructor copies each field of the transport object into a get-only property, converting
 * amounts through TLConverter. Attributes on each property give its display text, category, edit
 * mask and feature keys. GetOrderProperties then lists the data properties and the empty splitter
 * properties in the order the report shows them, and GetCaption names the report after the server.
 */
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.BizLogic;


namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Accounting.Summary
{
    [ClassVersion("1.27")]
    [ReportWithSingleCurrency]
    internal class BLAccSummary : BLReportBase
    {
        #region Constructors

        /// <summary>
        /// Copies the transport object field by field; since every data property is get-only, this
        /// constructor and the parameterless one are the only places values can be set. Amounts go
        /// through TLConverter.GetMoney, counts are assigned directly as long values, and one sum
        /// goes through GetDecimal.
        /// </summary>
        protected BLAccSummary(TAccSummary accSummary, IServer server)
            : base(accSummary, server)
        {
            // The order of these assignments does not matter: each reads a different field of
            // accSummary and writes a different property.
            this.LockedBonuses = TLConverter.GetMoney(accSummary.lockedBonuses);
            this.CasinoBalance = TLConverter.GetMoney(accSummary.casinoBalance);
            // Counts are plain long fields on the transport object and need no conversion, unlike
            // the amounts around them.
            this.TotalPlayers = accSummary.totalPlayers;
            this.TotalPlayersBalance = TLConverter.GetMoney(accSummary.totalPlayersBalance);
            this.TotalPurchaseTransactions = accSummary.totalPurchaseTransactions;
            this.TotalPurchases = TLConverter.GetMoney(accSummary.totalPurchases);
            this.TotalPendingCashouts = TLConverter.GetMoney(accSummary.totalPendingCashouts);
            this.TotalChargebacks = TLConverter.GetMoney(accSummary.totalChargebacks);
            this.TotalWithdrawalsTransactions = accSummary.totalWithdrawalsTransactions;
            // The source field is totalWithdrawals; the property keeps the name TotalCreditBacks
            // and is shown as "Total withdrawals".
            this.TotalCreditBacks = TLConverter.GetMoney(accSummary.totalWithdrawals);
            this.NumberOfRegistrationsForSelTime = accSummary.numberOfRegistrationsForSelTime;
            this.NumberOfNewCustomersWhoMadePurchasesForSelTime = accSummary.numberOfNewCustomersWhoMadePurchasesForSelTime;
            this.TotalPurchasesForSelTime = TLConverter.GetMoney(accSummary.totalPurchasesForSelTime);
            this.TotalChargeBacksForSelTime = TLConverter.GetMoney(accSummary.totalChargeBacksForSelTime);
            this.TotalInitiatedCashoutsForSelTime = TLConverter.GetMoney(accSummary.totalInitiatedCashoutsForSelTime);
            this.TotalApprovedCashoutsForSelTime = TLConverter.GetMoney(accSummary.totalApprovedCashoutsForSelTime);
            this.TotalCanceledCashoutsForSelTime = TLConverter.GetMoney(accSummary.totalCanceledCashoutsForSelTime);
            this.PayableToWebmasters = TLConverter.GetMoney(accSummary.payableToWebmasters);
            this.TotalWebmasters = accSummary.totalWebmasters;
            // The agent count comes from totalAgents and the agent balance from agentBalance, so
            // the transport and property names do not match one to one here.
            this.TotalAgentsNumber = accSummary.totalAgents;
            // Despite "Number" in the property names, these two transfer figures are converted
            // with GetMoney and stored as Money amounts.
            this.TotalTransfersNumberAgentPlayer = TLConverter.GetMoney(accSummary.totalTransfersAgentToPlayer);
            this.TotalTransfersNumberAgentAgent = TLConverter.GetMoney(accSummary.totalTransfersAgentToAgent);
            this.TotalAgentsBalance = TLConverter.GetMoney(accSummary.agentBalance);
            this.PayableAgents = TLConverter.GetMoney(accSummary.payableToAgents);
            // The simulator balance is read from the transport field botStrategyBalance.
            this.ActivitySimulatorBalance = TLConverter.GetMoney(accSummary.botStrategyBalance);
            this.CumulativeGameBanksAmount = TLConverter.GetMoney(accSummary.cumulativeGameBanksAmount);
            this.GoldJackpotAmount = TLConverter.GetMoney(accSummary.goldJackpotAmount);
            this.NumberOfFirstLoginsForSelectedTime = accSummary.numberOfFirstLoginsForSelectedTime;
            this.NumberOfFirstTransfersFromRemoteSystemForSelectedTime = accSummary.numberOfFirstTransfersFromRemoteSystemForSelectedTime;
            // This is the only amount converted with GetDecimal, so its property is a decimal and
            // not Money; it still carries the money edit mask.
            this.SumOfFirstTransfersFromRemoteSystemForSelectedTime = TLConverter.GetDecimal(accSummary.sumOfFirstTransfersFromRemoteSystemForSelectedTime);
            this.ChargebackFeesFromUsers = TLConverter.GetMoney(accSummary.chargebackFeesFromUsers);
            this.DepositFeesFromUsers = TLConverter.GetMoney(accSummary.depositFeesFromUsers);
            this.WithdrawalFeesFromUsers = TLConverter.GetMoney(accSummary.withdrawalFeesFromUsers);
            this.CumulativeBbjAmount = TLConverter.GetMoney(accSummary.cumulativeBbjAmount);
            this.CumulativeContestJpAmount = TLConverter.GetMoney(accSummary.cumulativeContestJpAmount);
        }

        /// <summary>
        /// Leaves every property at its default (null for Money, 0 for counts and the decimal).
        /// Being protected, it can be reached only from this class or a derived type.
        /// </summary>
        protected BLAccSummary()
        {
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Splitter properties hold no data and always return an empty string. They exist only to
        /// be named in GetOrderProperties, where each marks a break between groups of rows.
        /// </summary>
        [SplitterField()]
        public string Splitter8 { get { return ""; } }

        /// <summary>
        /// The caption matches the first OrderedCategory name, and the order list puts this
        /// splitter just before the end-of-period rows.
        /// </summary>
        [SplitterField(caption: "House data by the end of the period")]
        public string Splitter2 { get { return ""; } }
        
        [SplitterField()]
        public string Splitter3 { get { return ""; } }
        
        /// <summary>
        /// The two feature keys are joined with Or. This splitter heads the deposit and cashout
        /// rows, each of which carries DEPOSITS or CASHOUTS.
        /// </summary>
        [SplitterField()]
        [Feature(logicalOperator: FeatureOperator.Or, FeatureKeys.DEPOSITS, FeatureKeys.CASHOUTS)]
        public string Splitter4 { get { return ""; } }

        /// <summary>
        /// Carries the same AGENTS key as the agent rows it precedes in the order list.
        /// </summary>
        [SplitterField()]
        [Feature(FeatureKeys.AGENTS)]
        public string Splitter10 { get { return ""; } }

        /// <summary>
        /// Carries the same AFFILIATE key as the two affiliate rows it precedes in the order list.
        /// </summary>
        [SplitterField()]
        [Feature(FeatureKeys.AFFILIATE)]
        public string Splitter5 { get { return ""; } }

        [SplitterField()]
        public string Splitter9 { get { return ""; } }

        /// <summary>
        /// The caption matches the second OrderedCategory name; in the order list this splitter
        /// comes after Splitter9 and before the for-period rows.
        /// </summary>
        [SplitterField(caption: "House data for the period")]
        public string Splitter6 { get { return ""; } }

        //House data by the end of the period
        [OrderedCategory("House data by the end of the period", 1), DisplayText("Locked bonuses"),
            EditMaskString(EditMaskKeys.MONEY_WITHOUT_SIGN), Feature(FeatureKeys.LOCKED_BONUSES)]
        public Money LockedBonuses { get; }

        [OrderedCategory("House data by the end of the period", 1), DisplayText("House balance"),
            EditMaskString(EditMaskKeys.MONEY_WITHOUT_SIGN)]
        public Money CasinoBalance { get; }

        /// <summary>
        /// Count properties such as this one carry Summary(), while the Money properties do not.
        /// </summary>
        [OrderedCategory("House data by the end of the period", 1), DisplayText("Total number of players"), Summary()]
        public long TotalPlayers { get; }

        [OrderedCategory("House data by the end of the period", 1), DisplayText("Total players balance"),
            EditMaskString(EditMaskKeys.MONEY_WITHOUT_SIGN)]
        public Money TotalPlayersBalance { get; }

        [OrderedCategory("House data by the end of the period", 1), DisplayText("Total number of deposits"), Summary()]
        [Feature(FeatureKeys.DEPOSITS)]
        public long TotalPurchaseTransactions { get; }

        [OrderedCategory("House data by the end of the period", 1), DisplayText("Total deposits"),
            EditMaskString(EditMaskKeys.MONEY_WITHOUT_SIGN), Feature(FeatureKeys.DEPOSITS)]
        public Money TotalPurchases { get; }

        [OrderedCategory("House data by the end of the period", 1), DisplayText("Total pending cashouts"),
            EditMaskString(EditMaskKeys.MONEY_WITHOUT_SIGN), Feature(FeatureKeys.CASHOUTS)]
        public Money TotalPendingCashouts { get; }

        [OrderedCategory("House data by the end of the period", 1), DisplayText("Total chargebacks"),
            EditMaskString(EditMaskKeys.MONEY_WITHOUT_SIGN), Feature(FeatureKeys.DEPOSITS)]
        public Money TotalChargebacks { get; }

        [OrderedCategory("House data by the end of the period", 1), DisplayText("Total number of withdrawals"), Summary()]
        [Feature(FeatureKeys.CASHOUTS)]
        public long TotalWithdrawalsTransactions { get; }

        [OrderedCategory("House data by the end of the period", 1), DisplayText("Total withdrawals"),
            EditMaskString(EditMaskKeys.MONEY_WITHOUT_SIGN), Feature(FeatureKeys.CASHOUTS)]
        public Money TotalCreditBacks { get; }

        [OrderedCategory("House data for the period", 2), DisplayText("Number of registrations for selected time"), Summary()]
        public long NumberOfRegistrationsForSelTime { get; }

        [OrderedCategory("House data for the period", 2), DisplayText("Number of first deposits for period"), Summary()]
        [Feature(FeatureKeys.DEPOSITS)]
        public long NumberOfNewCustomersWhoMadePurchasesForSelTime { get; }

        [OrderedCategory("House data for the period", 2), DisplayText("Total deposits for selected time"),
            EditMaskString(EditMaskKeys.MONEY_WITHOUT_SIGN), Feature(FeatureKeys.DEPOSITS)]
        public Money TotalPurchasesForSelTime { get; }

        [OrderedCategory("House data for the period", 2), DisplayText("Total chargebacks for selected time"),
            EditMaskString(EditMaskKeys.MONEY_WITHOUT_SIGN), Feature(FeatureKeys.DEPOSITS)]
        public Money TotalChargeBacksForSelTime { get; }

        [OrderedCategory("House data for the period", 2), DisplayText("Total initiated cashouts for selected time"),
            EditMaskString(EditMaskKeys.MONEY_WITHOUT_SIGN), Feature(FeatureKeys.CASHOUTS)]
        public Money TotalInitiatedCashoutsForSelTime { get; }

        [OrderedCategory("House data for the period", 2), DisplayText("Total approved cashouts for selected time"),
            EditMaskString(EditMaskKeys.MONEY_WITHOUT_SIGN), Feature(FeatureKeys.CASHOUTS)]
        public Money TotalApprovedCashoutsForSelTime { get; }

        [OrderedCategory("House data for the period", 2), DisplayText("Total canceled cashouts for selected time"),
            EditMaskString(EditMaskKeys.MONEY_WITHOUT_SIGN), Feature(FeatureKeys.CASHOUTS)]
        public Money TotalCanceledCashoutsForSelTime { get; }

        /// <summary>
        /// The category attribute names the for-period group, but the order list places this
        /// property and TotalWebmasters under Splitter5, before Splitter6. Position comes from
        /// GetOrderProperties and the group name from the attribute, so changing one does not move
        /// the other.
        /// </summary>
        [OrderedCategory("House data for the period", 2), DisplayText("Payable to affiliates"),
            EditMaskString(EditMaskKeys.MONEY_WITHOUT_SIGN), Feature(FeatureKeys.AFFILIATE)]
        public Money PayableToWebmasters { get; }

        [OrderedCategory("House data for the period", 2), DisplayText("Total number of affiliates"), Summary()]
        [Feature(FeatureKeys.AFFILIATE)]
        public long TotalWebmasters { get; }

        /// <summary>
        /// The category attribute is declared here, but where this row appears in the agent group
        /// is set only by GetOrderProperties, not by the position of its declaration.
        /// </summary>
        [OrderedCategory("House data by the end of the period", 1), Summary(), DisplayText("Total number of agents"), Feature(FeatureKeys.AGENTS)]
        public long TotalAgentsNumber { get; }

        [OrderedCategory("House data by the end of the period", 1), DisplayText("Total transfers agent to player"),
         EditMaskString(EditMaskKeys.MONEY_WITHOUT_SIGN), Feature(FeatureKeys.AGENTS)]
        public Money TotalTransfersNumberAgentPlayer { get; }

        [OrderedCategory("House data by the end of the period", 1), DisplayText("Total transfers agent to agent"),
         EditMaskString(EditMaskKeys.MONEY_WITHOUT_SIGN), Feature(FeatureKeys.AGENTS)]
        public Money TotalTransfersNumberAgentAgent { get; }

        [OrderedCategory("House data by the end of the period", 1), DisplayText("Total agents balance"),
         EditMaskString(EditMaskKeys.MONEY_WITHOUT_SIGN), Feature(FeatureKeys.AGENTS)]
        public Money TotalAgentsBalance { get; }

        [OrderedCategory("House data by the end of the period", 1), DisplayText("Payable to agents"),
         EditMaskString(EditMaskKeys.MONEY_WITHOUT_SIGN), Feature(FeatureKeys.AGENTS)]
        public Money PayableAgents { get; }

        /// <summary>
        /// Is listed second in the report, right after CasinoBalance, even though it is declared
        /// much later.
        /// </summary>
        [OrderedCategory("House data by the end of the period", 1), DisplayText("Activity simulator balance"), EditMaskString(EditMaskKeys.MONEY_WITHOUT_SIGN),
            Feature(FeatureKeys.SIMULATOR)]
        public Money ActivitySimulatorBalance { get; }

        /// <summary>
        /// Shown in the for-period group; it is listed after the cashout rows and before the
        /// first-login count.
        /// </summary>
        [OrderedCategory("House data for the period", 2), DisplayText("Cumulative game banks amount"), EditMaskString(EditMaskKeys.MONEY_WITHOUT_SIGN),
            Feature(FeatureKeys.CASINO_BASE)]
        public Money CumulativeGameBanksAmount { get; }

        /// <summary>
        /// Shown in the end-of-period group after LockedBonuses, under the player rows.
        /// </summary>
        [OrderedCategory("House data by the end of the period", 1), DisplayText("Total gold jackpot amount"),
            Feature(FeatureKeys.DANISH_SLOT_JACKPOT), EditMaskString(EditMaskKeys.MONEY_WITHOUT_SIGN)]
        public Money GoldJackpotAmount { get; }

        [OrderedCategory("House data for the period", 2), DisplayText("Number of first-time logins for selected time"), Summary()]
        public long NumberOfFirstLoginsForSelectedTime { get; }

        [OrderedCategory("House data for the period", 2), DisplayText("Number of first-time transfers from remote system for selected time"), Summary(),
         Feature(FeatureKeys.REMOTE_BALANCE_INTEGRATION)]
        public long NumberOfFirstTransfersFromRemoteSystemForSelectedTime { get; }

        /// <summary>
        /// Is the last entry in the order list, after the matching count of first transfers, and
        /// shares its REMOTE_BALANCE_INTEGRATION key.
        /// </summary>
        [OrderedCategory("House data for the period", 2),
         DisplayText("Total amount of first-time transfers from remote system for selected time"), EditMaskString(EditMaskKeys.MONEY_WITHOUT_SIGN),
         Feature(FeatureKeys.REMOTE_BALANCE_INTEGRATION)]
        public decimal SumOfFirstTransfersFromRemoteSystemForSelectedTime { get; }

        /// <summary>
        /// This fee row and the two after it have no EditMaskString, unlike most other Money
        /// properties here.
        /// </summary>
        [OrderedCategory("House data for the period", 2), DisplayText("Chargeback fees from users"),
         Feature(FeatureKeys.DEPOSITS)]
        public Money ChargebackFeesFromUsers { get; }

        /// <summary>
        /// Lists two feature keys with no logicalOperator, unlike Splitter4, which names Or
        /// explicitly.
        /// </summary>
        [OrderedCategory("House data for the period", 2), DisplayText("Deposit fees from users"),
         Feature(FeatureKeys.DEPOSITS, FeatureKeys.TRANSACTION_FEES_FROM_USERS)]
        public Money DepositFeesFromUsers { get; }

        [OrderedCategory("House data for the period", 2), DisplayText("Withdrawal fees from users"),
         Feature(FeatureKeys.CASHOUTS, FeatureKeys.TRANSACTION_FEES_FROM_USERS)]
        public Money WithdrawalFeesFromUsers { get; }

        /// <summary>
        /// Each of the two cumulative jackpot amounts lists two feature keys, one of them
        /// POKER_RING_GAMES; in the order list they follow the house and simulator balances.
        /// </summary>
        [OrderedCategory("House data by the end of the period", 1), DisplayText("Cumulative BBJ amount"),
         Feature(FeatureKeys.BAD_BEAT_JACKPOT, FeatureKeys.POKER_RING_GAMES)]
        public Money CumulativeBbjAmount { get; }

        [OrderedCategory("House data by the end of the period", 1), DisplayText("Cumulative contest JP amount"),
        Feature(FeatureKeys.CONTESTS, FeatureKeys.POKER_RING_GAMES)]
        public Money CumulativeContestJpAmount { get; }
        #endregion Properties

        /// <summary>
        /// Builds the report title from the server's string form.
        /// </summary>
        public override string GetCaption()
        {
            // If Server is null, the null-conditional gives null, and concatenating null with a
            // string yields only " Summary", so no exception is thrown.
            return Server?.ToString() + " Summary";
        }

        /// <summary>
        /// Returns the display order of the rows by property name. Using nameof means a renamed
        /// property changes its entry too, while a misspelled name fails to compile.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            // 43 entries: the 8 splitters and all 35 data properties, each exactly once. This
            // order differs from the declaration order. A new property must also be added here at
            // the place it should appear.
            return new[]
           {
                nameof(Splitter8),
                nameof(Splitter2),
                nameof(CasinoBalance),
                nameof(ActivitySimulatorBalance),
                nameof(CumulativeBbjAmount),
                nameof(CumulativeContestJpAmount),
                nameof(Splitter3),
                nameof(TotalPlayers),
                nameof(TotalPlayersBalance),
                nameof(LockedBonuses),
                nameof(GoldJackpotAmount),
                nameof(Splitter4),
                nameof(TotalPurchaseTransactions),
                nameof(TotalPurchases),
                nameof(TotalPendingCashouts),
                nameof(TotalChargebacks),
                nameof(TotalWithdrawalsTransactions),
                nameof(TotalCreditBacks),
                nameof(Splitter10),
                nameof(TotalAgentsNumber),
                nameof(TotalAgentsBalance),
                nameof(TotalTransfersNumberAgentPlayer),
                nameof(TotalTransfersNumberAgentAgent),
                nameof(PayableAgents),
                nameof(Splitter5),
                nameof(TotalWebmasters),
                nameof(PayableToWebmasters),
                nameof(Splitter9),
                nameof(Splitter6),
                nameof(NumberOfRegistrationsForSelTime),
                nameof(NumberOfNewCustomersWhoMadePurchasesForSelTime),
                nameof(TotalPurchasesForSelTime),
                nameof(DepositFeesFromUsers),
                nameof(TotalChargeBacksForSelTime),
                nameof(ChargebackFeesFromUsers),
                nameof(TotalInitiatedCashoutsForSelTime),
                nameof(TotalApprovedCashoutsForSelTime),
                nameof(WithdrawalFeesFromUsers),
                nameof(TotalCanceledCashoutsForSelTime),
                nameof(CumulativeGameBanksAmount),
                nameof(NumberOfFirstLoginsForSelectedTime),
                nameof(NumberOfFirstTransfersFromRemoteSystemForSelectedTime),
                nameof(SumOfFirstTransfersFromRemoteSystemForSelectedTime),
            };
        }
    }
}
