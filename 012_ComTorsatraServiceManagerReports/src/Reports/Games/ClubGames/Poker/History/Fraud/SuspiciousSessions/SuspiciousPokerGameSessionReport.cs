/*
 * Turns one suspicious poker session received from the server as a TSuspiciousPokerGameSession
 * into a read-only report row. The constructor converts each transport field into a display
 * property and looks up some values on the way: the game caption and wallet come from session-wide
 * game config, and table attribute IDs become short names through a server dictionary. Hero and
 * winner details are each built with the other player passed as the counterpart, and are left at
 * their defaults when that player is absent. The nested attributes sort the properties into five
 * numbered categories, and GetOrderProperties fixes the column order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.Tags;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Common.Notes;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo.PlayerGroups;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.Fraud.SuspiciousSessions
{
	[ClassVersion("1.4")]
	internal class SuspiciousPokerGameSessionReport : BLReportBase
	{
		/// <summary>
		/// The five category attributes are numbered 1 to 5 in the order General, Table, Hero, Hero
		/// stats, Winner, and each displayed property below is tagged with exactly one of them.
		/// </summary>
		private class GeneralCategoryAttribute : OrderedCategoryAttribute
		{
			public GeneralCategoryAttribute() : base("General", 1)
			{
			}
		}

		private class TableCategoryAttribute : OrderedCategoryAttribute
		{
			public TableCategoryAttribute() : base("Table", 2)
			{
			}
		}

		private class HeroCategoryAttribute : OrderedCategoryAttribute
		{
			public HeroCategoryAttribute() : base("Hero", 3)
			{
			}
		}

		private class HeroStatsCategoryAttribute : OrderedCategoryAttribute
		{
			public HeroStatsCategoryAttribute() : base("Hero stats", 4)
			{
			}
		}

		private class WinnerCategoryAttribute : OrderedCategoryAttribute
		{
			public WinnerCategoryAttribute() : base("Winner", 5)
			{
			}
		}

		/// <summary>
		/// Re-declaring with new lets the inherited value carry this report's category and caption
		/// attributes while still returning base.ServerName.
		/// </summary>
		[GeneralCategory]
		[DisplayText("Server")]
		public new string ServerName => base.ServerName;

		/// <summary>
		/// The session ID is the row's own Guid, the same value the hand-history action passes when
		/// it opens this session's hands.
		/// </summary>
		[GeneralCategory]
		[DisplayText("Session ID")]
		public new BLBaseGUID SessionId => base.Guid;

		[GeneralCategory]
		[DisplayText("Start date")]
		[DisplayFormatString("g")]
		public DateTime StartDate { get; }

		[GeneralCategory]
		[DisplayText("Finish date")]
		[DisplayFormatString("g")]
		public DateTime FinishDate { get; }

		/// <summary>
		/// Taken straight from the transport's elapsedTime rather than computed as FinishDate minus
		/// StartDate.
		/// </summary>
		[GeneralCategory]
		[DisplayText("Elapsed time")]
		public TimeSpan ElapsedTime { get; }

		[GeneralCategory]
		[DisplayText("Max players")]
		public int MaxPlayers { get; }

		[TableCategory]
		[DisplayText("Game")]
		public string Game { get; }

		[TableCategory]
		[DisplayText("Stakes")]
		public BLDecimalRange Stakes { get; }

		[TableCategory]
		[DisplayText("Table name")]
		public string TableName { get; }

		[TableCategory]
		[DisplayText("Currency")]
		public string Currency { get; }

		[TableCategory]
		[DisplayText("Seats")]
		public int Seats { get; }

		[TableCategory]
		[DisplayText("Table attributes")]
		public IReadOnlyList<string> TableAttributes { get; }

		[TableCategory]
		[DisplayText("Tags")]
		[Feature(FeatureKeys.TAGS)]
		public BLStrings Tags { get; }

		/// <summary>
		/// Also named by DefaultExplorer, so the hero link is the row's default explorer.
		/// </summary>
		[HeroCategory]
		[DisplayText("Nickname")]
		[ShowLinkButton]
		public PlayerNotesGamerExplorerLink HeroNickname { get; }

		[HeroCategory]
		[DisplayText("Reg. Date")]
		[DisplayFormatString("g")]
		public DateTime HeroRegistrationDate { get; }

		[HeroCategory]
		[DisplayText("Groups")]
		public BLPlayerGroupsInfo HeroPlayerGroups { get; }

		/// <summary>
		/// Summed in the summary row; the link part is enabled only when the count is positive.
		/// </summary>
		[HeroStatsCategory]
		[DisplayText("Hands")]
		[ShowLinkButton("Hands")]
		[Summary(SummaryType.Sum)]
		public NumericLinkValue Hands { get; }

		[HeroStatsCategory]
		[DisplayText("Buy-in")]
		public Money BuyIn { get; }

		[HeroStatsCategory]
		[DisplayText("Payout")]
		public Money Payout { get; }

		[HeroStatsCategory]
		[DisplayText("Loss")]
		public Money Loss { get; }

		[HeroStatsCategory]
		[DisplayText("Loss, %")]
		[EditMaskString(EditMaskKeys.PERCENT)]
		public decimal LossPercent { get; }

		[HeroStatsCategory]
		[DisplayText("Rake")]
		public Money Rake { get; }

		[HeroStatsCategory]
		[DisplayText("Raked hands, %")]
		[EditMaskString(EditMaskKeys.PERCENT)]
		public decimal RakedHands { get; }

		[HeroStatsCategory]
		[DisplayText("VPIP")]
		[DescriptionText("Voluntary put $ in pot")]
		[EditMaskString(EditMaskKeys.PERCENT)]
		public decimal Vpip { get; }

		[HeroStatsCategory]
		[DisplayText("PFR")]
		[DescriptionText("Preflop raise")]
		[EditMaskString(EditMaskKeys.PERCENT)]
		public decimal Pfr { get; }

		[HeroStatsCategory]
		[DisplayText("Fold PF after R")]
		[EditMaskString(EditMaskKeys.PERCENT)]
		public decimal FoldPfAfterR { get; }

		/// <summary>
		/// Shown as a sparkline by the properties descriptor; null when the transport sent no
		/// graph.
		/// </summary>
		[HeroStatsCategory]
		[DisplayText("Graph")]
		public double[] Graph { get; }

		[WinnerCategory]
		[DisplayText("Nickname")]
		[ShowLinkButton]
		public PlayerNotesGamerExplorerLink WinnerNickname { get; }

		[WinnerCategory]
		[DisplayText("Reg. date")]
		[DisplayFormatString("g")]
		public DateTime WinnerRegistrationDate { get; }

		[WinnerCategory]
		[DisplayText("Groups")]
		public BLPlayerGroupsInfo WinnerPlayerGroups { get; }

		[WinnerCategory]
		[DisplayText("Won")]
		public Money Won { get; }

		[WinnerCategory]
		[DisplayText("Won, %")]
		[EditMaskString(EditMaskKeys.PERCENT)]
		public decimal WonPercent { get; }

		/// <summary>
		/// These four properties have no display attributes and are left out of GetOrderProperties.
		/// </summary>
		public BLBaseGUID WalletId { get; }

		public BLBaseGUID TableId { get; }

		public BLBaseGUID TableSettingId { get; }

		public bool IsTableSettingActive { get; }

		public override string DefaultExplorer => nameof(HeroNickname);

		/// <summary>
		/// Property setting follows transport order, and it has one precondition:
		/// transport.gameName must be a key in the poker games dictionary, because the game is
		/// fetched by indexer before anything else depends on it.
		/// </summary>
		protected SuspiciousPokerGameSessionReport(TSuspiciousPokerGameSession transport, IServer server)
			: base(transport, server)
		{
			StartDate = TLConverterBase.GetDateTime(transport.startDate);
			FinishDate = TLConverterBase.GetDateTime(transport.finishDate);
			ElapsedTime = TLConverter.GetTimeSpan(transport.elapsedTime);

			MaxPlayers = transport.maxPlayers;

			// Game is used twice: its Caption becomes the Game column and its Wallet selects the
			// wallet type below.
			BLBaseGame game = SessionData.GamesConfig.PokerGamesDictionary[transport.gameName];
			Game = game.Caption;

			// A single wallet type lookup supplies both WalletId and the Currency short name, so
			// the two always agree.
			BLWalletType walletType = SessionData.GetWalletType(game.Wallet);
			WalletId = walletType.Guid;
			Currency = walletType.ShortName;

			Stakes = TLConverter.GetDecimalRange(transport.lowStake, transport.highStake);

			TableName = transport.tableName;
			Seats = transport.seats;
			TableAttributes = GetTableAttributes(transport.tableAttributes);
			// The ?. turns a missing tag array into null instead of throwing inside ToList.
			Tags = new BLStrings(transport.tableTags?.ToList());

			TSuspiciousPokerGameSessionGamerInfo hero = transport.hero;
			TSuspiciousPokerGameSessionGamerInfo winner = transport.winner;

			// With no hero the Hero columns stay at their defaults: null nickname and groups, and
			// DateTime.MinValue for the registration date.
			if (hero != null)
			{
				SuspiciousPokerGameSessionGamerInfo heroInfo = new SuspiciousPokerGameSessionGamerInfo(hero, winner, server);

				HeroNickname = heroInfo.NickName;
				HeroRegistrationDate = heroInfo.RegistrationDate;
				HeroPlayerGroups = heroInfo.PlayerGroups;
			}

			if (winner != null)
			{
				SuspiciousPokerGameSessionGamerInfo winnerInfo = new SuspiciousPokerGameSessionGamerInfo(winner, hero, server);
				// The displayed nickname text depends on transport.winnersCount, while the link
				// built below still points at winnerInfo.Gamer and carries its note icon.
				string winnerNickname = winnerInfo.GetWinnerNickname(transport.winnersCount);

				WinnerNickname = new PlayerNotesGamerExplorerLink(winnerInfo.Gamer, winnerNickname, winnerInfo.PlayerNoteIconValue);
				WinnerRegistrationDate = winnerInfo.RegistrationDate;
				WinnerPlayerGroups = winnerInfo.PlayerGroups;
			}

			int hands = transport.hands;
			// For example, hands = 0 gives a value of 0 with the link off, which also disables the
			// hand-history action for this row.
			Hands = new NumericLinkValue(hands, hands > 0);

			// All money values here use extendedPrecision: false. Convert new amounts the same way
			// so the columns stay comparable.
			BuyIn = TLConverter.GetMoney(transport.buyIn, extendedPrecision: false);
			Payout = TLConverter.GetMoney(transport.payout, extendedPrecision: false);
			Loss = TLConverter.GetMoney(transport.loss, extendedPrecision: false);
			// Percent values are converted as plain decimals; the descriptor colours LossPercent
			// and WonPercent red from 75 upward.
			LossPercent = TLConverter.GetDecimal(transport.lossPercent);

			Rake = TLConverter.GetMoney(transport.rake, extendedPrecision: false);
			RakedHands = TLConverter.GetDecimal(transport.rakedHands);

			Vpip = TLConverter.GetDecimal(transport.vpip);
			Pfr = TLConverter.GetDecimal(transport.pfr);
			FoldPfAfterR = TLConverter.GetDecimal(transport.foldAfterR);

			// ToArray gives the row its own array; a null graph stays null.
			Graph = transport.graph?.ToArray();

			Won = TLConverter.GetMoney(transport.won, extendedPrecision: false);
			WonPercent = TLConverter.GetDecimal(transport.wonPercent);

			TableId = TLConverterBase.GetBaseGUID(transport.tableId);
			TableSettingId = TLConverterBase.GetBaseGUID(transport.tableSettingsId);
			IsTableSettingActive = transport.tableSettingActive;
		}

		/// <summary>
		/// Leaves every get-only property at its default value.
		/// </summary>
		protected SuspiciousPokerGameSessionReport()
		{
		}

		/// <summary>
		/// Maps table attribute IDs to short names, keeping their order and any repeats. A null
		/// array yields an empty list. Each ID must exist in the
		/// DYID_POKER_TABLE_ATTRIBUTES_SHORT_NAMES dictionary, because the IReadOnlyDictionary
		/// indexer throws KeyNotFoundException for a missing key.
		/// </summary>
		private IReadOnlyList<string> GetTableAttributes(TGuid[] tTableAttributes)
		{
			List<BLBaseGUID> tableAttributes = tTableAttributes?.Select(TLConverterBase.GetBaseGUID).ToList()
			                                   ?? new List<BLBaseGUID>();

			IReadOnlyDictionary<BLBaseGUID, string> allTableAttributes = ServerDictionaries.GetDictionary("DYID_POKER_TABLE_ATTRIBUTES_SHORT_NAMES");
			return tableAttributes.Select(attribute => allTableAttributes[attribute]).ToList();
		}

		public override string GetCaption()
		{
			return "Suspicious sessions";
		}

		/// <summary>
		/// Lists every displayed property except ServerName, in category order, so the Server
		/// column has no fixed position here; the four ID properties are also absent.
		/// </summary>
		public override string[] GetOrderProperties()
		{
			return new[]
			{
				nameof(SessionId),
				nameof(StartDate),
				nameof(FinishDate),
				nameof(ElapsedTime),
				nameof(MaxPlayers),
				nameof(Game),
				nameof(Stakes),
				nameof(TableName),
				nameof(Currency),
				nameof(Seats),
				nameof(TableAttributes),
				nameof(Tags),
				nameof(HeroNickname),
				nameof(HeroRegistrationDate),
				nameof(HeroPlayerGroups),
				nameof(Hands),
				nameof(BuyIn),
				nameof(Payout),
				nameof(Loss),
				nameof(LossPercent),
				nameof(Rake),
				nameof(RakedHands),
				nameof(Vpip),
				nameof(Pfr),
				nameof(FoldPfAfterR),
				nameof(Graph),
				nameof(WinnerNickname),
				nameof(WinnerRegistrationDate),
				nameof(WinnerPlayerGroups),
				nameof(Won),
				nameof(WonPercent),
			};
		}
	}
}
