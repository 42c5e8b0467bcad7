/*
 * Builds one row of a tournament poker hands-history report from a transport hand, either a
 * regular poker hand or a Chinese poker hand. Both protected constructors upcast to THistoryHand
 * and share one private constructor. That constructor fills the common fields, looks the game up
 * in the session game configuration and turns captchas and bans into business objects. It then
 * branches on the concrete transport type for the type-specific columns. GetOrderProperties fixes
 * the column order, mixing these properties with ones declared on the base report.
 */
using System.Linq;

using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common.StakesAnte;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.History.HandsHistory;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.Hands.Attributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Ban;
using Com.Torsatra.ServiceManager.TransportLayer;

using BLBanInfo = Com.Torsatra.ServiceManager.Reports.Reports.Global.Ban.BLBanInfo;
using Money = Com.Torsatra.ServiceManager.Reports.Common.TLConverter;
using TLConverter = Com.Torsatra.ServiceManager.Reports.Common.TLConverter;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Common
{
	#region BLBasePokerTournamentHand

	[ClassVersion("1.1")]
	internal class BLBasePokerTournamentHand : BaseHistoryHandReport
	{
		#region Properties

		[HandCategory]
		[DisplayText("#")]
		[FarAlignment]
		public HandPlayerAttributesValue IconHandNumber
		{
			get;
		}

		[TableCategory]
		[DisplayText("Blinds/Score")]
		public PokerStakesAnte BlindsOrPointScore
		{
			get;
		}

		[TableCategory]
		[DisplayText("Level")]
		public int Level
		{
			get;
		}

		[TableCategory]
		[DisplayText("Match #")]
		[AllowMerge]
		[DisplayFormatString("#########")]
		public long? MatchNumber
		{
			get;
		}

		[TableCategory]
		[DisplayText("Round")]
		[Feature(FeatureKeys.SHOOTOUT_TOURNAMENTS)]
		public int? RoundNumber
		{
			get;
		}

		public BLBaseGUID TournamentId
		{
			get;
		}

		public HistoryHand HistoryHand
		{
			get;
		}

		#endregion

		#region Construction

		protected BLBasePokerTournamentHand()
		{
		}

		protected BLBasePokerTournamentHand(TPokerHand transport, IServer server)
			: this((THistoryHand)transport, server)
		{

		}

		protected BLBasePokerTournamentHand(TChinesePokerHand transport, IServer server)
			: this((THistoryHand)transport, server)
		{

		}

		private BLBasePokerTournamentHand(THistoryHand transport, IServer server)
			: base(transport, server)
		{
			HistoryHand = HistoryHand.Create(transport, server);
			StartDate = transport.startDate.GetDateTime();
			FinishDate = transport.endDate.GetDateTime();
			HandNumber = transport.number;
			TableName = transport.name;
			Players = transport.playersCount;

			// transport.gameName must be a key of GamesDictionary. The game found there supplies
			// the caption and the wallet, and for regular poker it is also passed to the stakes
			// value.
			BLBaseGame game = SessionData.GamesConfig.GamesDictionary[transport.gameName];
			GameCaption = game.Caption;
			// A missing level shows as 0.
			Level = transport.level ?? 0;
			TournamentId = new BLBaseGUID(transport.tournamentId);
			WalletId = game.Wallet;

			// RoundNumber stays null unless the round is positive; e.g. 3 shows as 3, while 0
			// leaves the cell empty.
			if (transport.roundNumber > 0)
			{
				RoundNumber = transport.roundNumber;
			}

			TCaptcha[] tCaptchas = transport.captchas;
			// A null captcha or ban array gives a null list rather than an empty one, and both
			// lists go into the hand number icon value below.
			var captchas = tCaptchas?.Select(captcha => new Games.Common.BLCaptcha(captcha)).ToList();

			TBanInfo[] banInfos = transport.bans;
			var banInfo = banInfos?
							.Select(ban => new BLBanInfo(ban))
							.ToList();

			// Regular poker hands carry blinds, ante, pot and board cards. Chinese poker hands
			// instead carry a point score and a match number, and also pass their
			// disconnection-protected players to the icon value.
			if (transport is TPokerHand hand)
			{
				BlindsOrPointScore = new PokerStakesAnte(hand.smallBlind, hand.bigBlind, hand.ante, game, server, null);

				Pot = Money.GetMoney(hand.pot);
				BoardCards = hand.boardCards;

				IconHandNumber = new HandPlayerAttributesValue(
					HandNumber,
					banInfo,
					captchas,
					PlayerThirdPartySoftTransportConverter.Create(transport.thirdPartySoft, server)
				);
			}
			else if (transport is TChinesePokerHand chineseHand)
			{
				BlindsOrPointScore = new PokerStakesAnte(chineseHand.pointScore);
				// Non-positive match numbers become null; e.g. 12 stays 12, while 0 shows an empty
				// cell.
				MatchNumber = chineseHand.matchNumber > 0 ? chineseHand.matchNumber : (long?)null;

				IconHandNumber = new HandPlayerAttributesValue(
					HandNumber,
					banInfo,
					captchas,
					PlayerThirdPartySoftTransportConverter.Create(transport.thirdPartySoft, server),
					disconnectionProtectedPlayers: chineseHand.disconnectionProtectedPlayers
				);
			}
		}

		#endregion

		#region Reports

		public override string GetCaption()
		{
			return "Hands History";
		}

		/// <summary>
		/// Sets the report's column order. StartDate, FinishDate, GameCaption, TableName, Players,
		/// Pot and BoardCards are assigned in the constructor but declared on the base report.
		/// </summary>
		public override string[] GetOrderProperties()
		{
			return new string[] {
				nameof(StartDate),
				nameof(FinishDate),
				nameof(GameCaption),
				nameof(RoundNumber),
				nameof(Level),
				nameof(BlindsOrPointScore),
				nameof(MatchNumber),
				nameof(TableName),
				nameof(IconHandNumber),
				nameof(Players),
				nameof(Pot),
				nameof(BoardCards)
			};
		}

		#endregion
	}

	#endregion
}
