/*
 * Wraps one rummy table history row from the server transport type TRummyTable as a read-only
 * report record. The protected constructor converts each transport field through TLConverter and
 * TLConverterBase. It also uses the per-server session data from SessionDataCache to resolve the
 * game, its wallet currency code and its wallet type. GameType is read from the resolved game on
 * every access, and Hands carries a link flag that the table hand history action checks before it
 * enables itself. ConverToTransport builds a partial TRummyTable back from the stored values, and
 * GetOrderProperties fixes the column order of the report.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.TransportLayer;
using System;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common.UploadFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Rummy.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Rummy.History.TablesHistory
{
    /// <summary>
    /// Rummy table history record.
    /// </summary>
    [Serializable]
    [ClassVersion("1.12")]
    class BLRummyTable : BLReportBaseEditable<TRummyTable> {
        #region Properties
        /// <summary>
        /// Table Id.
        /// </summary>
        [CommonCategory]
        [DisplayText("Table ID")]
        [DefaultHidden]
        public BLBaseGUID TableId { get; }

        /// <summary>
        /// Table setting Id.
        /// </summary>
        [CommonCategory]
        [DisplayText("Table setting ID")]
        [DefaultHidden]
        public BLBaseGUID TableSettingId { get; }

        /// <summary>
        /// Average pot.
        /// </summary>
        [CommonCategory]
        [DisplayText("Avg. pot")]
        [EditMaskString(EditMaskKeys.MONEY_IN_CENTS)]
        public Money AveragePot { get; }

        /// <summary>
        /// Finish date.
        /// </summary>
        [CommonCategory]
        [DisplayText("Finish date")]
        [DisplayFormatString("G")]
        public DateTime FinishDate { get; }

        /// <summary>
        /// Game type.
        /// </summary>
        [CommonCategory]
        [DisplayText("Game")]
        public string GameType => game.Caption;

        /// <summary>
        /// Hands.
        /// </summary>
        [CommonCategory]
        [DisplayText("Hands")]
        [ShowLinkButton("Hands")]
        [Summary(SummaryType.Count)]
        public NumericLinkValue Hands { get; }

        /// <summary>
        /// Stake + Fee.
        /// </summary>
        [CommonCategory]
        [DisplayText("Stake + Fee")]
        public BLDecimalPair StakeFee { get; }

        /// <summary>
        /// Currency.
        /// </summary>
        [CommonCategory]
        [DisplayText("Currency")]
        public string MoneyType { get; }

        /// <summary>
        /// Name.
        /// </summary>
        [CommonCategory]
        [DisplayText("Name")]
        public string Name { get; }

        /// <summary>
        /// Pot.
        /// </summary>
        [CommonCategory]
        [DisplayText("Pot")]
        [EditMaskString(EditMaskKeys.MONEY_IN_CENTS)]
        public Money Pot { get; }

        /// <summary>
        /// Limit.
        /// </summary>
        [CommonCategory]
        [DisplayText("Limit")]
        public int Limit { get; }

        /// <summary>
        /// Raked hands %.
        /// </summary>
        [CommonCategory]
        [DisplayText("Raked hands %")]
        [EditMaskString(EditMaskKeys.DIGITS_100)]
        public int RakedHandsPercent { get; }

        /// <summary>
        /// Start date.
        /// </summary>
        [CommonCategory]
        [DisplayText("Start date")]
        [DisplayFormatString("g")]
        public DateTime StartDate { get; }

        /// <summary>
        /// Comp points.
        /// </summary>
        [CommonCategory]
        [DisplayText("Comp points")]
        [Feature(FeatureKeys.COMP_POINTS)]
        public Money CompPoints { get; }

        /// <summary>
        /// Rake.
        /// </summary>
        [CommonCategory]
        [DisplayText("Rake")]
        [EditMaskString(EditMaskKeys.MONEY_IN_CENTS)]
        public Money Rake { get; }
        #endregion Properties

        /// <summary>
        /// Resolved from the session's rummy games by the transport game name in the constructor;
        /// GameType and ConverToTransport both read it.
        /// </summary>
        private readonly BLBaseGame game;
        /// <summary>
        /// Raw hand count kept beside Hands so ConverToTransport can send the plain integer back.
        /// </summary>
        private readonly int hands;
        /// <summary>
        /// Stake and fee are kept as separate Money values because StakeFee only holds them as a
        /// pair, and the transport needs each one on its own.
        /// </summary>
        private readonly Money fee;
        private readonly Money stake;

        protected BLRummyTable() { }

        /// <summary>
        /// Order matters here: bean must be fetched before the game lookup, and the game must be
        /// resolved before its Wallet gives the currency code and wallet type.
        /// </summary>
        protected BLRummyTable(TRummyTable info, IServer server)
            : base(info, server)
        {
            TableId = TLConverterBase.GetBaseGUID(info.tableId);
            TableSettingId = TLConverterBase.GetBaseGUID(info.settingId);
            AveragePot = TLConverter.GetMoney(info.averagePot, false);
            FinishDate = TLConverterBase.GetDateTime(info.finishDate);

            BLSessionData bean = SessionDataCache.Instance[server];

            // The transport game name is the key into the session's rummy games, so it must be
            // present there for this record to be built.
            game = bean.GamesConfig.RummyGamesDictionary[info.gameName];

            BLBaseGUID walletId = game.Wallet;
            MoneyType = bean.GetWalletCurrencyCode(walletId);

            CompPoints = TLConverter.GetMoney(info.compPoints, false);
            stake = TLConverter.GetMoney(info.stake, false);
            Name = info.name;
            Pot = TLConverter.GetMoney(info.pot, false);
            Rake = TLConverter.GetMoney(info.rake, false);
            Limit = info.scoreLimit;
            fee = TLConverter.GetMoney(info.fee, false);
            RakedHandsPercent = info.rakedHandsPercent;
            StartDate = TLConverterBase.GetDateTime(info.startDate);
            // StakeFee is built from the raw transport stake and fee, not from the converted stake
            // and fee fields set above.
            StakeFee = TLConverter.GetDecimalPair(info.stake, info.fee);

            BLWalletType walletType = bean.GetWalletType(walletId);

            hands = info.hands;
            // The link is offered only when there is at least one hand and the game's wallet has
            // the External flag. For example, 12 hands on an external wallet shows a link, while 0
            // hands, or a wallet without that flag, shows the plain count.
            // ViewDetailedHandHistoryForRummyTableAction enables itself from this flag.
            Hands = new NumericLinkValue(
                hands,
                (hands != 0) && walletType.WalletAttribute.HasFlag(WalletAttribute.External));
        }

        #region Override methods
        /// <summary>
        /// Only the dates, game name, score limit, hands, stake, name, pot and fee are copied back.
        /// Ids, rake, average pot, comp points and raked hands percent keep the transport type's
        /// defaults. Dates and money go through the TLConverter Prepare methods, the reverse of the
        /// Get conversions in the constructor.
        /// </summary>
        protected override TRummyTable ConverToTransport()
        {
            return new TRummyTable
            {
                startDate = TLConverter.PrepareDateTime(StartDate),
                finishDate = TLConverter.PrepareDateTime(FinishDate),
                gameName = game.Name,
                scoreLimit = Limit,
                hands = hands,
                stake = TLConverter.PrepareMoney(stake),
                name = Name,
                pot = TLConverter.PrepareMoney(Pot),
                fee = TLConverter.PrepareMoney(fee),
            };
        }

        public override string GetCaption()
        {
            return "Rummy Table History";
        }

        /// <summary>
        /// Column order for the report. nameof ties each entry to its property name, so renaming a
        /// property updates the list, but a new property shows up in this order only if it is added
        /// here by hand.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new string[]
            {
                nameof(TableId),
                nameof(TableSettingId),
                nameof(MoneyType),
                nameof(GameType),
                nameof(Limit),
                nameof(StakeFee),
                nameof(Name),
                nameof(Hands),
                nameof(Pot),
                nameof(Rake),
                nameof(AveragePot),
                nameof(RakedHandsPercent),
                nameof(CompPoints),
                nameof(StartDate),
                nameof(FinishDate)
            };
        }
        #endregion Override methods
    }
}
