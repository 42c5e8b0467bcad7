/*
 * Read-only view of one bot strategy summary, built once from a TBotStrategySummaryInfo for a
 * given server. The constructor converts transport values into money, dates, type selectors and a
 * formatted balance string, and stores them in readonly fields. The game meta type decides whether
 * casino table filter and parameter objects are created. It implements ISimulatorStrategy, whose
 * Status and StrategyType selectors the enable/disable actions read to decide whether they apply.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Reports.Base;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Bot.Strategy.SummaryInfo.UniPokerSimulator
{
    [ClassVersion("1.11")]
    class BLUniSimulatorStrategy : BLReportBase, ISimulatorStrategy
    {
        #region private members ---------------------------------------
        /// <summary>
        /// Every field is readonly and assigned only in the transport constructor.
        /// </summary>
        private readonly long hands;
        private readonly Money adjustments;
        private readonly DateTime lastStartDate;
        private readonly TypesSelector status;
        private readonly TypesSelector strategyType;
        private readonly string face;
        private readonly string strategyName;
        private readonly Money balance;
        private readonly int botsCount;
        private readonly int maxBotsCount;
        /// <summary>
        /// Filled only for casino strategies and left null for poker ones.
        /// </summary>
        private readonly BLSlotMachineFilter casinoTableFilter;
        private readonly BLBotSlotStrategyParameters casinoParameters;
        private readonly bool enableNow;
        private readonly string currentBalanceReserved;
        private readonly string currencyCode;
        private readonly BLBaseGUID wallet;
        #endregion

        public BLUniSimulatorStrategy(TBotStrategySummaryInfo transport, IServer server)
            : base(transport, server)
        {
            hands = transport.rounds;
            face = transport.network;
            strategyName = transport.strategyName;

            var strategyGUID = new BLBaseGUID(transport.strategyType);
            // The strategy type GUID is also kept for the error message of an unsupported game
            // type.
            strategyType = TLConverter.GetTypesSelector<BLBaseGUID>("DYID_BOT_STRATEGY_TYPE", server, strategyGUID, true);

            balance = TLConverter.GetMoney(transport.balance, false);

            botsCount = transport.botsCount;
            maxBotsCount = transport.maxBotsCount;
            adjustments = TLConverter.GetMoney(transport.adjustments, false);
            lastStartDate = TLConverter.GetDateTime(transport.lastStartDate);
            // The enable/disable actions compare this selector's selected item with the server's
            // status constants.
            status = TLConverter.GetTypesSelector("DYID_BOT_STRATEGY_STATUS", server, transport.strategyStatus);

            var formatProvider = SessionDataCache.Instance.GetServerFormatProvider(server);
            var reserved = TLConverter.GetMoney(transport.reserved, false);
            // Formatted with the server's format provider as the balance followed by the reserved
            // amount in parentheses.
            currentBalanceReserved = string.Format(formatProvider, "{0} ({1})", balance, reserved);

            // The game meta type is resolved from the transport GUID using the server constants.
            var gameType = new GameMetaTypeEnumConverter(Constants.GameMetaTypes).CreateEnum(transport.strategyGameMetaType.guid.GetBaseGUID());
            switch (gameType)
            {
                // Poker strategies carry no extra table data, so the casino fields stay null.
                case GameMetaType.Poker:
                    break;
                case GameMetaType.Casino:
                    // Only the first element of tableFilters and parameters is read. An empty
                    // array or an element of another type throws here.
                    casinoTableFilter = new BLSlotMachineFilter((TSlotMachineFilter)transport.tableFilters[0]);
                    casinoParameters = new BLBotSlotStrategyParameters((TBotSlotStrategyParameters)transport.parameters[0]);
                    break;
                default:
                    // Any other game meta type stops construction with an exception that names the
                    // strategy type GUID.
                    throw new Exception($"Unsupported strategy type: {strategyGUID}");
            }


            // The currency code is looked up in the session cache from the wallet GUID.
            currencyCode = SessionDataCache.Instance[server].GetWalletCurrencyCode(new BLBaseGUID(transport.wallet));

            enableNow = transport.enabled;
            wallet = transport.wallet.GetBaseGUID();
        }

        /// <summary>
        /// Leaves every field at its default value.
        /// </summary>
        protected BLUniSimulatorStrategy()
        {
        }

        #region [ public interfaces ] --------------------------------
        [CommonCategory]
        [DisplayText("Played hands")]
        public long Hands => hands;

        [CommonCategory]
        [DisplayText("Face")]
        [Feature(FeatureKeys.DANISH_SLOT)]
        public string Face => face;

        /// <summary>
        /// A new link object is created on each read from the base Guid and the strategy name.
        /// </summary>
        [CommonCategory]
        [DisplayText("Strategy name")]
        [ShowLinkButton]
        public StrategyExplorerLink StrategyNameLink => new StrategyExplorerLink(Guid, strategyName);

        [CommonCategory]
        [DisplayText("Adjustments")]
        [EditMaskString((EditMaskKeys.DIGIT | EditMaskKeys.TIUNG_SIGN))]
        public Money Adjustments => adjustments;

        [CommonCategory]
        [DisplayText("Last start date")]
        [DisplayFormatString("G")]
        public DateTime LastStartDate => lastStartDate;

        [CommonCategory]
        [DisplayText("Status")]
        public TypesSelector Status => status;

        [CommonCategory]
        [DisplayText("Current balance (Reserved)")]
        public string CurrentBalanceReserved => currentBalanceReserved;

        [CommonCategory]
        [DisplayText("Strategy type")]
        public TypesSelector StrategyType => strategyType;

        [CommonCategory]
        [DisplayText("Current number of bots")]
        public int BotsCount => botsCount;

        [CommonCategory]
        [DisplayText("Currency")]
        [Feature(FeatureKeys.MULTIPLE_GENERAL_WALLETS)]
        public string CurrencyCode => currencyCode;

        /// <summary>
        /// Unlike the properties above, these members have no category or display attributes and
        /// are absent from GetOrderProperties.
        /// </summary>
        public Money Balance => balance;

        public BLSlotMachineFilter CasinoTableFilter => casinoTableFilter;

        public BLBotSlotStrategyParameters CasinoParameters => casinoParameters;

        public int MaxBotsCount => maxBotsCount;

        public bool EnableNow => enableNow;

        public BLBaseGUID Wallet => wallet;

        public string StrategyName => strategyName;
        #endregion

        /// <summary>
        /// The strategy name serves as the caption.
        /// </summary>
        public override string GetCaption()
        {
            return strategyName;
        }

        public override string[] GetOrderProperties()
        {
            // Display order of the attributed properties. The names must match the property names.
            return new[] { "Face", "StrategyType", "StrategyNameLink", "CurrencyCode", "Status", "CurrentBalanceReserved", "BotsCount", "Adjustments", "Hands", "LastStartDate" };
        }
    }
}
