/*
 * Holds the filter values for a paged report of bot poker table sessions and turns them into a
 * TBotPokerSessionFilter for the transport layer. The UI reads and writes the private fields
 * through the attributed properties. GetTransport then reads every field, normalizes strings and
 * ranges, and resolves game names from the game-type selector narrowed by the selected wallets.
 * Last, it lets the base InitFilter add its own settings. The object is serializable, so its state
 * survives through the serialization constructor.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.TablesHistory
{
	using System;
	using System.Linq;
	using Com.Torsatra.ServiceManager.Reports.Base;
	using Com.Torsatra.ServiceManager.Reports.Common;
	using Com.Torsatra.ServiceManager.Reports.Reports.Common.CurrencyFilter;
	using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common;
	using Com.Torsatra.ServiceManager.BaseUI;
	using Com.Torsatra.ServiceManager.BizLogic;
	using Com.Torsatra.ServiceManager.TransportLayer;
	using Com.Torsatra.ServiceManager.Utils;

	[ClassVersion("1.5")]
	[Paging]
	[Serializable]
	internal class BLBotPokerTableFilter : BLReportBaseFilter
    {
		private BLDateTimeRange datePeriod;

		private PokerGamesMultiSelector gameType;

		private string opponentNick;

		private BLDecimalRange stakes;

		private string strategyNameMask;

		private string tableName;

		/// <summary>
		/// The CurrencySelector attribute ties this selector to external wallets. The ids selected
		/// here also narrow the game names that GetTransport sends.
		/// </summary>
		[CurrencySelector(WalletAttribute.External, false)]
		private WalletGroupedMultiSelector wallets;

		protected BLBotPokerTableFilter()
		{
		}

		protected BLBotPokerTableFilter(IServer server)
            : base(server)
        {
        }

        /// <summary>
        /// Used when a serialized filter is restored; the base class reads the stored state from
        /// si.
        /// </summary>
        protected BLBotPokerTableFilter(System.Runtime.Serialization.SerializationInfo si,
			System.Runtime.Serialization.StreamingContext ctx)
            : base(si, ctx)
        {
        }

        #region implemented abstract members of BLReportBaseFilter

        public override object GetTransport()
        {
            // A new transport is built on every call, so repeated calls never share state.
            var transport = new TBotPokerSessionFilter();
			// Both ranges go through their own Prepare methods, so the transport gets converted
			// range objects rather than the UI objects.
			transport.datePeriod = this.datePeriod.PrepareDateRange();
			// Game names depend on two fields. The game-type selector is asked for names limited
			// to the selected wallet ids, so changing the currency changes which games are sent.
			// The result is copied into an array for the transport field.
			transport.gameNames = this.gameType.GetGameNames(this.wallets.GetSelectedIds()).ToArray();
            transport.stakes = this.stakes.PrepareDecimalRange();
            // All three text fields go through TLConverter.PrepareString, unlike the strategy
            // filter, which copies non-blank text unchanged.
            transport.opponentNick = TLConverter.PrepareString(this.opponentNick);
            transport.strategyNameMask = TLConverter.PrepareString(this.strategyNameMask);
            transport.tableName = TLConverter.PrepareString(this.tableName);
            // Runs after the report-specific fields are set. Its return value is discarded, and
            // the transport built here is returned.
            InitFilter(transport);
            return transport;
        }

        #endregion

        [FilterCategory]
		[DisplayText("Date period")]
        public BLDateTimeRange DatePeriod
        {
            get { return datePeriod; }
            set { datePeriod = value; }
        }
        [FilterCategory]
		[DisplayText("Game type")]
        public PokerGamesMultiSelector GameType
        {
            get { return gameType; }
            set { gameType = value; }
        }
        [FilterCategory]
		[DisplayText("Player")]
		[EditMaskString(EditMaskKeys.SimpleStringEditable32)]
        public string OpponentNick
        {
            get { return opponentNick; }
            set { opponentNick = value; }
        }
        [FilterCategory]
		[DisplayText("Stakes")]
		[EditMaskString(EditMaskKeys.Numeric)]
        public BLDecimalRange Stakes
        {
            get { return stakes; }
            set { stakes = value; }
        }
        [FilterCategory]
		[DisplayText("Table name")]
		[EditMaskString(EditMaskKeys.SimpleStringEditable)]
        public string TableName
        {
            get { return tableName; }
            set { tableName = value; }
        }
        [FilterCategory]
		[DisplayText("Strategy name")]
		[EditMaskString(EditMaskKeys.SimpleStringEditable)]
        public string StrategyNameMask
        {
            get { return strategyNameMask; }
            set { strategyNameMask = value; }
        }
        [FilterCategory]
		[DisplayText("Currency")]
        public WalletGroupedMultiSelector Wallets
        {
            get { return wallets; }
            set { wallets = value; }
        }

        /// <summary>
        /// Each string must match a property name above exactly; a misspelled name no longer refers
        /// to any property.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new string[] {
				"DatePeriod",
                "StrategyNameMask",
                "Wallets",
                "GameType",
                "Stakes",
                "TableName",
                "OpponentNick"
            };
        }
    }
}
