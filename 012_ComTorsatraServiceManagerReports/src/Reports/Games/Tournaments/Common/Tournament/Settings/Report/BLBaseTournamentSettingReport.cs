/*
 * Turns one tournament-settings transport object into a read-only report row. The constructor
 * reads the transport once and looks up its game in the session's game configuration. It converts
 * captions, money, time spans, GUIDs, the wallet pocket and attributes into display properties,
 * whose attributes set each column's category, caption and feature gating. GetGameName picks the
 * game caption by the concrete transport type and adds a fantasy suffix for Chinese poker. After
 * construction, only UpdateProperties can change the row, and it changes only Tags.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.LocalizedText;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.Tags;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.Report
{
	/// <summary>
	/// Every property is get-only except Tags, which has a private setter, so nothing else on a
	/// built row can change.
	/// </summary>
	internal abstract class BLBaseTournamentSettingReport : BLReportBase
	{
		/// <summary>
		/// Leaves every property at its default value.
		/// </summary>
		protected BLBaseTournamentSettingReport()
		{
		}

		protected BLBaseTournamentSettingReport(TAbstractTournamentSettings transport, IServer server)
			: base(transport, server)
		{
			// When the base constructor records an error, the row keeps every
			// property at its default instead of reading the transport.
			if (StatusState == ObjectStatus.Error)
			{
				return;
			}

			// Name is the first caption after sorting with a comparer built from the session's
			// default language code. An empty captions list makes First throw.
			var localizedTextComparer = new LocalizedTextComparer(SessionData.Options.DefaultLanguageCode);
			Name = TLConverter.GetLocalizedStrings(transport.captions).OrderBy(caption => caption, localizedTextComparer).First().Value;
			PayoutTableName = transport.payoutTable;
			TournamentType = IsChineseGameMetaType(SessionData.GamesConfig.GamesDictionary[transport.gameName])
				? TournamentType.Chinese
				: TournamentType.Poker;
			// Status keeps a selector for display, while StatusId keeps the raw GUID of the same
			// value.
			Status = TLConverter.GetTypesSelector("DYID_TOURNAMENT_SETTINGS_STATUS", server, transport.status);
			StatusId = transport.status.GetBaseGUID();
			var game = SessionData.GamesConfig.GamesDictionary[transport.gameName];
			Game = GetGameName(server, transport, game);
			WalletId = game.Wallet;
			var walletPockets = Constants.WalletPocket;
			// The pocket GUID becomes a pocket enum through the wallet-pocket constants. With
			// WalletId, which is set just above, that enum resolves the currency code, so the
			// order of these lines matters.
			var pocketType = new PocketTypesEnumConverter(walletPockets).CreateEnum(transport.pocket.GetBaseGUID());
			CurrencyCode = SessionData.GetPocketWalletCurrencyCode(pocketType, WalletId);
			// All three amounts are converted with the same wallet-pocket constants used for the
			// pocket type.
			BuyIn = TLConverter.GetMoney(transport.buyIn, walletPockets);
			Fee = TLConverter.GetMoney(transport.fee, walletPockets);
			BuyInCost = TLConverter.GetMoney(transport.totalCost, walletPockets);
			LevelLength = TLConverter.GetTimeSpan(transport.levelLength);
			StartDate = transport.liveTournamentStartDate.GetDateTime();
			AccessRuleName = GetAccessRuleName(transport.accessRuleName, transport.reconnectionAccessRuleName);
			// When played is missing, the row still gets a link value, built without a number.
			Played = transport.played.HasValue
				? new NumericLinkValue(transport.played.Value, true)
				: new NumericLinkValue(true);
			// A null tags list reaches BLStrings as a null array because of the null-conditional
			// operator.
			Tags = new BLStrings(transport.tags?.ToArray());
			MinPlayers = transport.minPlayers;
			TourneyType = transport.tourneyType.GetBaseGUID();
			Password = TLConverter.PrepareString(transport.password);
			Passwords = TLConverter.PrepareStringArray(transport.passwords);
			PasswordType = transport.passwordType.GetBaseGUID();
			SeriesId = transport.seriesId.GetBaseGUID();
			SeriesName = transport.seriesName;
			ChipsPerPlayer = transport.chipsPerPlayer.GetDecimal();
			Seats = transport.seats;
			var tournamentAttributeIds = Constants.TournamentAttributeIds;
			// Raw attribute values are mapped to TournamentAttribute items through the tournament
			// attribute id constants.
			Attributes = new TournamentAttributeEnumConverter(tournamentAttributeIds)
				.CreateEnumList(transport.attributes);
			BountyJpName = transport.bountyJpName;
		}

		/// <summary>
		/// The cases are tested from top to bottom, and the first match wins. Chinese poker
		/// settings always get the fantasy suffix and poker settings never do. Windfall settings
		/// get it only when the game's meta type is Chinese poker. Any other transport type throws
		/// TorsatraException.
		/// </summary>
		private static string GetGameName(IServer server, TAbstractTournamentSettings transport, BLBaseGame game)
		{
			switch (transport)
			{
				case TChinesePokerTournamentSettings chinesePokerTransport:
					return GetGameWithFantasySuffix(server, chinesePokerTransport.fantasyType, game);
				case TPokerTournamentSettings tournamentSettings:
					return game.Caption;
				case TPokerWindfallSettings windfallSettings:
					return !IsChineseGameMetaType(game) ? game.Caption : GetGameWithFantasySuffix(server, windfallSettings.fantasyType, game);
				default:
					throw new TorsatraException($"Unsupported transport object type: {transport.GetType()}");
			}
		}

		/// <summary>
		/// Builds the caption, a space, and the current text of the DYID_OFC_FANTASY_GAME_SUFFIX
		/// selector for the fantasy type.
		/// </summary>
		private static string GetGameWithFantasySuffix(
			IServer server,
			TGuid fantasyType,
			BLBaseGame game)
		{
			var chinesePokerFantasyType = TLConverter.GetTypesSelector("DYID_OFC_FANTASY_GAME_SUFFIX", server, fantasyType);

			return game.Caption + " " + chinesePokerFantasyType.GetCurrentItemText;
		}

		private static bool IsChineseGameMetaType(BLBaseGame game)
		{
			return game.GameMetaType == GameMetaType.ChinesePoker;
		}

		/// <summary>
		/// If both names are set, it returns "Registration: A", a line break, then "Reconnection:
		/// B". If only the reconnection name is set, there is no leading line break. If both are
		/// null or empty, it returns an empty string.
		/// </summary>
		private static string GetAccessRuleName(string accessRuleName, string reconnectionAccessRuleName)
		{
			var result = new StringBuilder();

			if (!string.IsNullOrEmpty(accessRuleName))
			{
				result.Append("Registration: ");
				result.Append(accessRuleName);
			}
			if (!string.IsNullOrEmpty(reconnectionAccessRuleName))
			{
				if (result.Length > 0)
				{
					result.AppendLine();
				}
				result.Append("Reconnection: ");
				result.Append(reconnectionAccessRuleName);
			}

			return result.ToString();
		}

		public TournamentType TournamentType { get; }

		[CommonCategory]
		[DisplayText("Name")]
		public string Name { get; }

		[CommonCategory]
		[DisplayText("Start date")]
		public System.DateTime StartDate { get; }

		[CommonCategory]
		[DisplayText("Seats")]
		public int Seats { get; }

		[CommonCategory]
		[DisplayText("Payout table")]
		public string PayoutTableName { get; }

		[CommonCategory]
		[DisplayText("Status")]
		public TypesSelector Status { get; }

		[CommonCategory]
		[DisplayText("Currency")]
		[RowCurrencyColumn]
		public string CurrencyCode { get; }

		[CommonCategory]
		[DisplayText("Access rule")]
		[Feature(FeatureKeys.ACCESS_RULES)]
		[MemoString]
		public string AccessRuleName { get; }

		[CommonCategory]
		[DisplayText("Min players")]
		public int MinPlayers { get; }

		[CommonCategory]
		[DisplayText("Tags")]
		[Feature(FeatureKeys.TAGS)]
		public BLStrings Tags { get; private set; }

		[CommonCategory]
		[DisplayText("Game")]
		public string Game { get; }

		/// <summary>
		/// True whenever SeriesId is not null.
		/// </summary>
		public bool IsSatelliteTournament => SeriesId != null;

		public BLBaseGUID WalletId { get; }

		[CommonCategory]
		[DisplayText("Level length")]
		[FarAlignment]
		public System.TimeSpan LevelLength { get; }

		public BLBaseGUID TourneyType { get; }

		[CommonCategory]
		[DisplayText("Chips per player")]
		[EditMaskString(EditMaskKeys.CHIPS_WNEG)]
		public decimal ChipsPerPlayer { get; }

		[CommonCategory]
		[DisplayText("Series ID")]
		[DefaultHidden]
		public BLBaseGUID SeriesId { get; }

		[CommonCategory]
		[DisplayText("Series name")]
		[Feature(FeatureKeys.SATELLITES)]
		public string SeriesName { get; }

		/// <summary>
		/// The grid summary adds up Played values across rows.
		/// </summary>
		[CommonCategory]
		[DisplayText("Played")]
		[ShowLinkButton("POKER_TOURNAMENT_HISTORY_LINK")]
		[Summary(SummaryType.Sum)]
		public NumericLinkValue Played { get; }

		[CommonCategory]
		[DisplayText("Attributes")]
		public IReadOnlyList<TournamentAttribute> Attributes { get; }

		public Money BuyIn { get; }
		public Money Fee { get; }
		public Money BuyInCost { get; }
		public string Password { get; }
		public string[] Passwords { get; }
		public BLBaseGUID PasswordType { get; }

		[CommonCategory]
		[DisplayText("Bounty JP name")]
		[Feature(FeatureKeys.BOUNTY_JACKPOT)]
		public string BountyJpName { get; }

		public BLBaseGUID StatusId { get; }

		/// <summary>
		/// Transport types other than TTournamentSettingsTags are ignored. A tags transport
		/// replaces the whole Tags list, and a null list is handled the same way as in the
		/// constructor.
		/// </summary>
		public override void UpdateProperties(TIdentifiableTransportObject transport)
		{
			switch (transport)
			{
				case TTournamentSettingsTags settingsTags:
					Tags = new BLStrings(settingsTags.tags?.ToArray()); 
					break;
			}
		}
	}
}
