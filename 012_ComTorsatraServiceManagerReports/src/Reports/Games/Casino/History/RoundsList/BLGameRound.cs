/*
 * Turns one TPlayerRound transport into a report row for a casino round. The constructor converts
 * dates, money amounts, the session GUID and the player once; the properties only expose the
 * stored values. For games whose options include GoldJackpot, buy-in, bet, gain/loss, jackpot fee
 * and comp points stay unset, while win is always filled. GetOrderProperties fixes the column
 * order, and DefaultExplorer opens the player link. SessionId, Number and GameName feed the
 * detailed-history actions, which build a web URL from them.
 */
using System;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.ExplorerLink;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Utils;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RoundsList
{
	[ClassVersion("1.17")]
	internal class BLGameRound : BLReportBase
	{
		#region Variables

		private readonly DateTime startDate;
		private readonly DateTime finishDate;
		private readonly string face;
		private readonly BLGame game;
		private readonly Money buyIn;
		private readonly Money bet;
		private readonly Money win;
		private readonly BLBaseGUID sessionId;
		private readonly int number;
		private readonly Money gainLossAmount;
		private readonly decimal gainLossPercent;
		private readonly Money jackpotFee;
		private readonly BLGamer gamer;
		private readonly string roomName;
		private readonly Money compPoints;
		#endregion

		#region Properties

		[CommonCategory]
		[DisplayText("Start date")]
		[DisplayFormatString("G")]
		public DateTime StartDate => startDate;

		[CommonCategory]
		[DisplayText("Finish date")]
		[DisplayFormatString("G")]
		public DateTime FinishDate => finishDate;

		[CommonCategory]
		[DisplayText("Face")]
		public string Face => face;

		/// <summary>
		/// Display caption of the round's game; GameName below carries the name the
		/// detailed-history actions use for lookups.
		/// </summary>
		[CommonCategory]
		[DisplayText("Game")]
		public string Game => game.Caption;

		[CommonCategory]
		[DisplayText("Game machine")]
		[Feature(Registrators.FeatureKeys.GAME_MACHINES)]
		public string GameMachine => game.Table;

		[CommonCategory]
		[DisplayText("Player")]
		[ShowLinkButton(false)]
		public GamerExplorerLink PlayerLogin
		{
			get
			{
				// A round with no resolved player shows an empty cell instead of a link. Each read
				// creates a new link object around the same gamer.
				if (gamer == null)
				{
					return null;
				}
				return new GamerExplorerLink(gamer);
			}
		}

		[CommonCategory]
		[DisplayText("Nickname")]
		[Feature(FeatureKeys.DANISH_SLOT)]
		public string PlayerNickname => UserHelper.GetNickName(gamer);

		[CommonCategory]
		[DisplayText("Buy-in")]
		[EditMaskString(EditMaskKeys.Money)]
		[FeatureNot(FeatureKeys.SEAMLESS_WALLET)]
		public Money BuyIn => buyIn;

		[CommonCategory]
		[DisplayText("Bet")]
		[EditMaskString(EditMaskKeys.Money)]
		public Money Bet => bet;

		[CommonCategory]
		[DisplayText("Win")]
		[EditMaskString(EditMaskKeys.Money)]
		public Money Win => win;

		[CommonCategory]
		[DisplayText("Gain/Loss amount")]
		[EditMaskString(EditMaskKeys.Money)]
		public Money GainLossAmount => gainLossAmount;

		[CommonCategory]
		[DisplayText("Gain/Loss %")]
		[EditMaskString(EditMaskKeys.Percent)]
		public decimal GainLossPercent => gainLossPercent;

		[CommonCategory]
		[DisplayText("Total jackpot fee")]
		[Feature(FeatureKeys.DANISH_SLOT_JACKPOT)]
		public Money JackpotFee => jackpotFee;

		[CommonCategory]
		[DisplayText("Round number")]
		public int Number => number;

		[CommonCategory]
		[DisplayText("Comp points")]
		[Feature(FeatureKeys.COMP_POINTS)]
		public Money CompPoints => compPoints;

		[CommonCategory]
		[DisplayText("Room name")]
		[Feature(FeatureKeys.GAME_ROOMS)]
		public string RoomName => roomName;

		/// <summary>
		/// Filled only by the constructor; a transport without a short ID gives 0.
		/// </summary>
		[CommonCategory]
		[DisplayText("Short ID")]
		[Feature(FeatureKeys.SHORT_ID)]
		[DisplayFormatString("#########")]
		public int PlayerShortId { get; private set; }

		public BLBaseGUID SessionId => sessionId;

		public string GameName => game.GameName;
		#endregion

		#region BLReportBase implementation

		public override string GetCaption()
		{
			return "Game Round";
		}

		/// <summary>
		/// Names PlayerLogin, so the round's default explorer is the player link.
		/// </summary>
		public override string DefaultExplorer => nameof(PlayerLogin);

		public override string[] GetOrderProperties()
		{
			return new[] { nameof(Number), nameof(StartDate), nameof(FinishDate),
				nameof(Face), nameof(Game), nameof(RoomName), nameof(GameMachine),
				nameof(PlayerShortId), nameof(PlayerLogin), nameof(PlayerNickname),
				nameof(BuyIn), nameof(Bet), nameof(Win),
				nameof(GainLossAmount), nameof(GainLossPercent),
				nameof(JackpotFee), nameof(CompPoints)
			};
		}
		#endregion

		#region Constructors

		protected BLGameRound() { }

		protected BLGameRound(TPlayerRound playerRound, IServer server) : base(playerRound, server)
		{
			startDate = playerRound.startDate.GetDateTime();
			finishDate = playerRound.finishDate.GetDateTime();
			face = playerRound.face;
			game = new BLGame(playerRound.game, server);

			// For GoldJackpot games the money fields in this block keep their default values, and
			// gainLossPercent stays 0. Win, session, number and player are still read from the
			// transport.
			if (!game.Options.Contains(Constants.GamesConfigOptions.GoldJackpot))
			{
				buyIn = playerRound.balance.GetMoney();
				bet = playerRound.bets.GetMoney();
				gainLossAmount = playerRound.gainLoss.GetMoney();
				gainLossPercent = playerRound.gainLossPercent.GetDecimal();
				jackpotFee = playerRound.jackpotFee.GetMoney(true);
				compPoints = playerRound.compPoints.GetMoney();
			}
			// Payouts are read for every game, whatever its options.
			win = playerRound.payouts.GetMoney();
			sessionId = playerRound.sessionId.GetBaseGUID();
			number = playerRound.number;
			gamer = playerRound.player.GetGamer(server);
			roomName = playerRound.roomName;
			// A null playerShortId is stored as 0, so the Short ID column never holds a null.
			PlayerShortId = playerRound.playerShortId ?? 0;
		}
		#endregion
	}
}
