/*
 * Represents one row of a strategy poker table history, built once from a TBotPokerSession
 * transport and then read-only. The constructor gets the server's cached session data and uses it
 * to resolve the game and its wallet. From the wallet it takes the currency code and wallet type,
 * and it converts money and dates into display types. The attributed properties expose these
 * values. GetOrderProperties sets their sequence, and DefaultExplorer together with the protected
 * Strategy link gives a strategy explorer for the row.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.TablesHistory
{
	using System;
	using Com.Torsatra.ServiceManager.Reports.Base;
	using Com.Torsatra.ServiceManager.Reports.Common;
	using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
	using Com.Torsatra.ServiceManager.Reports.Common.Games;
	using Com.Torsatra.ServiceManager.Reports.Reports.Users.Bot.Strategy.SummaryInfo.UniPokerSimulator;
	using Com.Torsatra.ServiceManager.BaseUI;
	using Com.Torsatra.ServiceManager.BizLogic;
	using Com.Torsatra.ServiceManager.TransportLayer;

	[ClassVersion("1.6")]
	[Serializable]
	internal class BLStrategyPokerTable : BLReportBase
    {
        #region Constructor

		protected BLStrategyPokerTable()
		{
		}

        /// <summary>
        /// Initializes a new instance of the <see cref="Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.TablesHistory.BLStrategyPokerTable"/> class.
        /// </summary>
        /// <param name="transport">Transport.</param>
        /// <param name="server">Server.</param>
        protected BLStrategyPokerTable(TBotPokerSession transport, IServer server)
            : base(transport, server)
        {
			// Cached per server; it supplies the games configuration and the wallet lookups that
			// the following lines depend on.
			var sessionData = SessionDataCache.Instance[server];
			this.strategy = new BLUniSimulatorStrategy(transport.strategy, server);
			// The game is looked up by the transport's game name. Its wallet then drives both the
			// currency code and the wallet type below.
			this.game = sessionData.GamesConfig.PokerGamesDictionary[transport.gameName];
			var wallet = this.game.Wallet;
			this.currencyCode = sessionData.GetWalletCurrencyCode(wallet);
			this.tableName = transport.tableName;
			this.buyIn = TLConverter.GetMoney(transport.buyIn, false);
			this.bets = TLConverter.GetMoney(transport.bets, false);
			this.win = TLConverter.GetMoney(transport.win, false);
			this.startDate = transport.startDate.GetDateTime();
			this.finishDate = transport.finishDate.GetDateTime();
			// The wallet type is used only to decide whether the hands link is enabled.
			var walletType = sessionData.GetWalletType(wallet);
			var runningGameHandsCount = transport.hands;
            // The second argument is true only when the session is not archived, has at least one
            // hand, and its wallet type has the External flag. For example, 120 hands in an
            // archived session still shows 120 but passes false. A live external session with 0
            // hands also passes false.
            this.handsLink = new LinkValue(runningGameHandsCount,
				(!transport.archived
				&& runningGameHandsCount != 0
				&& walletType.WalletAttribute.HasFlag(WalletAttribute.External)));

			// A get-only auto-property, so it can be set only here. It is not listed in
			// GetOrderProperties.
			this.IsTableSettingActive = transport.tableSettingActive;
        }

        #endregion

        /// <summary>
        /// Every field is readonly and set once in the transport constructor. The parameterless
        /// constructor leaves them at their defaults.
        /// </summary>
        private readonly BLUniSimulatorStrategy strategy;
		private readonly BLBaseGame game;
        private readonly string currencyCode;
        private readonly string tableName;
        private readonly LinkValue handsLink;
        private readonly Money buyIn;
        private readonly Money bets;
        private readonly Money win;
        private readonly DateTime startDate;
        private readonly DateTime finishDate;

		[CommonCategory]
        [DisplayText("Strategy name")]
        public string StrategyName
        {
            get
            {
                return this.strategy.StrategyName.ToString();
            }
        }
        [CommonCategory]
		[DisplayText("Currency")]
        public string MoneyType
        {
            get
            {
                return this.currencyCode;
            }
        }
        [CommonCategory]
		[DisplayText("Game type")]
        public string GameType
        {
            get
            {
                return this.game.Caption;
            }
        }
        [CommonCategory]
		[DisplayText("Table name")]
        public string TableName
        {
            get
            {
                return this.tableName;
            }
        }
        [CommonCategory]
		[DisplayText("Hands")]
		[ShowLinkButton("Hands")]
        public LinkValue Hands
        {
            get
            {
                return this.handsLink;
            }
        }
        [CommonCategory]
		[DisplayText("Buy-in")]
		[EditMaskString(EditMaskKeys.Numeric)]
        public Money BuyIn
        {
            get
            {
                return this.buyIn;
            }
        }
        [CommonCategory]
		[DisplayText("Bets")]
		[EditMaskString(EditMaskKeys.Numeric)]
        public Money Bets
        {
            get
            {
                return this.bets;
            }
        }
        [CommonCategory]
		[DisplayText("Win")]
		[EditMaskString(EditMaskKeys.Numeric)]
        public Money Win
        {
            get
            {
                return this.win;
            }
        }
        [CommonCategory]
		[DisplayText("Start date")]
        [DisplayFormatString("G")]
        public DateTime StartDate
        {
            get
            {
                return this.startDate;
            }
        }
        [CommonCategory]
		[DisplayText("Finish date")]
        [DisplayFormatString("G")]
        public DateTime FinishDate
        {
            get
            {
                return this.finishDate;
            }
        }

        /// <summary>
        /// Each read builds a new StrategyExplorerLink around the same strategy object.
        /// DefaultExplorer returns "Strategy", which matches this property's name.
        /// </summary>
        protected StrategyExplorerLink Strategy
        {
            get
            {
                return new StrategyExplorerLink(this.strategy);
            }
        }

		public override string GetCaption()
		{
			// For a table named "T1" this gives "Poker Table T1".
			return String.Format("Poker Table {0}", this.tableName);
		}

		public override string DefaultExplorer
		{
			get
			{
				return "Strategy";
			}
		}

		public bool IsTableSettingActive { get; }

		/// <summary>
		/// Lists the displayed properties by name. IsTableSettingActive and Strategy are not
		/// included.
		/// </summary>
		public override string[] GetOrderProperties()
		{
			return new string[]
			{
				"StrategyName",
				"MoneyType",
				"GameType",
				"TableName",
				"Hands",
				"BuyIn",
				"Bets",
				"Win",
				"StartDate",
				"FinishDate",
			};
		}
    }
}
