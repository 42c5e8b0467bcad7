/*
 * Holds the filter values for a paged report of a strategy's poker table sessions and converts
 * them into a TBotStrategyPokerSessionFilter. It has fewer criteria than the bot table filter:
 * date period, games, opponent nickname, table name and currency. GetTransport copies text fields
 * only when they hold more than whitespace. It resolves game names through the selected wallets
 * and then hands the transport to the base InitFilter.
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

	[ClassVersion("1.6")]
	[Paging]
	[Serializable]
	internal class BLStrategyPokerTableFilter : BLReportBaseFilter
    {
		private BLDateTimeRange datePeriod;

		private PokerGamesMultiSelector gameType;

		private string opponentNick;

		private string tableName;

		/// <summary>
		/// The currency choice here also narrows the game names that GetTransport sends.
		/// </summary>
		[CurrencySelector(WalletAttribute.External, false)]
		private WalletGroupedMultiSelector wallets;

		#region Constructor

		protected BLStrategyPokerTableFilter()
		{
		}

		protected BLStrategyPokerTableFilter(IServer server)
            : base(server)
        {
        }

        protected BLStrategyPokerTableFilter(System.Runtime.Serialization.SerializationInfo si, System.Runtime.Serialization.StreamingContext ctx)
            : base(si, ctx)
        {
        }

        #endregion

        #region implemented abstract members of BLReportBaseFilter

        public override object GetTransport()
        {
            var transport = new TBotStrategyPokerSessionFilter();
			// Blank or whitespace-only text is not sent, so the transport field keeps its default.
			// For example, "  " leaves opponentNick unset. Non-blank text is copied as typed,
			// without trimming or PrepareString.
			if (!this.opponentNick.IsTrimmedEmptyString())
			{
				transport.opponentNick = this.opponentNick;
			}
			if (!this.tableName.IsTrimmedEmptyString())
			{
				transport.tableName = this.tableName;
			}
			transport.datePeriod = this.datePeriod.PrepareDateRange();
			// Game names are limited to the selected wallet ids and copied into an array, the same
			// way as in the bot table filter.
			transport.gameNames = this.gameType.GetGameNames(this.wallets.GetSelectedIds()).ToArray();
			// Called after the report fields are filled. Its result is discarded, and the local
			// transport is returned.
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
		[DisplayText("Game")]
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
		[DisplayText("Table name")]
		[EditMaskString(EditMaskKeys.SimpleStringEditable)]
		public string TableName
		{
			get { return tableName; }
			set { tableName = value; }
		}

		[FilterCategory]
		[DisplayText("Currency")]
		public WalletGroupedMultiSelector Wallets
        {
            get { return wallets; }
            set { wallets = value; }
        }

        /// <summary>
        /// The names must match the property names above exactly.
        /// </summary>
        public override string[] GetOrderProperties()
        {
            return new string[] {
				"DatePeriod",
                "Wallets",
                "GameType",
                "TableName",
                "OpponentNick"
            };
        }
    }
}
