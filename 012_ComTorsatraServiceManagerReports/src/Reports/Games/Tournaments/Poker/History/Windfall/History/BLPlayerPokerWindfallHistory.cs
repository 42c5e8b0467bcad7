/*
 * Builds one row of a per-player windfall (poker tournament) history report from a
 * TPokerTournamentPlayerHistory transport object. The base class is built from the nested
 * tournament history, and the constructor body then converts the player-level fields into display
 * values. These include money in the configured wallet pocket, multi-line strings,
 * dictionary-resolved names and tournament-state flags. Attributes on each property drive how it
 * is shown, and GetOrderProperties fixes the column order across inherited and own properties.
 * After construction, only TournamentPlayerStatus can change, through UpdateProperties, and the
 * class also exposes ban and unregister data through its two interfaces.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Common.Dictionaries;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.NickName.Attributes;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.SessionStatistics;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Players;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Ban;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.BanList;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.Utils;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using ServerConstants = Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.History.Windfall.History
{
	[ClassVersion("1.98")]
	internal class BLPlayerPokerWindfallHistory : BLPokerWindfallHistory, IUnregisterPlayerForPlayer, IDataForBunUnbanAction
	{
		/// <summary>
		/// Leaves every get-only property at its default, because nothing here is converted from a
		/// transport object.
		/// </summary>
		protected BLPlayerPokerWindfallHistory() : base()
		{
		}

		protected BLPlayerPokerWindfallHistory(TPokerTournamentPlayerHistory obj, IServer server) : base(obj.history, server)
		{
			// The same pocket is applied to prize, balances, contribution and bounty amounts; comp
			// points below are converted without it.
			ServerConstants.BLWalletPocket walletPocket = Constants.WalletPocket;
			this.Guid = new BLGUID(obj.guid, server);
			BuyIn = obj.buyIn;

			var gamer = TLConverter.GetGamer(obj.player, server);
			ShortId = gamer.ShortId;
			PlayerLogin = gamer.Login;

			BLIntRange plRange = new BLIntRange(obj.place);
			PlayerPlace = plRange.ToString();
			// The player counts as placed when the place is a real range or starts above zero. For
			// example, 0..0 gives false, 3..3 gives true and 2..5 gives true.
			PlayerHasPlace = plRange.From != plRange.To || plRange.From > 0;
			PlayerPrize = TLConverter.GetMoney(obj.prize, walletPocket);
			RegistrationDate = TLConverterBase.GetDateTime(obj.registrationDate);
			PlayerComppoints = TLConverter.GetMoney(obj.compPoints);
			ClosingBalance = TLConverter.GetMoney(obj.closingBalance, walletPocket);
			InitialBalance = TLConverter.GetMoney(obj.initialBalance, walletPocket);
			Contribution = TLConverter.GetMoney(obj.contribution, walletPocket);

			BLCaptcha captcha = TLConverter.GetCaptcha(obj.captcha);
			// HasCaptcha depends only on whether the converter returned an object; the same
			// captcha also feeds the nickname attributes below.
			HasCaptcha = captcha != null;
			LoginDeviceId = StringUtils.GetMultiLineString(obj.loginDeviceIds);
			Clients = DictionaryUtils.GetMultiLineString("DYID_SESSION_CLIENT", server, obj.clients);
			OperatingSystems = DictionaryUtils.GetMultiLineString("DYID_OPERATING_SYSTEM_TYPE", server, obj.operatingSystems);
			IpAddresses = StringUtils.GetMultiLineString(obj.ipAddresses);
			PrizeType = obj.prizeType;
			BountyJackpot = TLConverter.GetMoney(obj.bountyJpWinAmount, walletPocket);
			BountyJpFee = TLConverter.GetMoney(obj.bountyJpFee, walletPocket);
			// Copies the inherited BuyInFee, which is already set because the base constructor has
			// run before this body.
			PlayerTotalFee = BuyInFee;
			UserAgents = obj.userAgents;

			TournamentPlayerStatus = TLConverter.GetTypesSelector("DYID_TOURNAMENT_PLAYER_STATUS", server, obj.tournamentPlayerStatus);
			var tournamentStatuses = Constants.TournamentStatuses;
			BLBaseGUID tournStatus = TLConverterBase.GetBaseGUID(obj.history.status);
			// Only Announced and Registering count as not started, so every other status counts as
			// started, including the cancelled ones.
			IsStarted = !tournStatus.Equals(tournamentStatuses.Announced) && !tournStatus.Equals(tournamentStatuses.Registering);
			// A tournament cancelled before start is therefore both started and closed under these
			// two rules.
			IsSessionClosed = tournStatus.Equals(tournamentStatuses.Completed) || tournStatus.Equals(tournamentStatuses.CanceledAfter) || tournStatus.Equals(tournamentStatuses.CanceledBeforeStart) || tournStatus.Equals(tournamentStatuses.Cancelling);

			// EntityId, TournamentPlayerId and Guid all come from the same obj.guid.
			EntityId = TLConverterBase.GetBaseGUID(obj.guid);
			TournamentPlayerId = TLConverterBase.GetBaseGUID(obj.guid);
			PlayerId = gamer.Guid;

			// Stays null when the transport carries no ban info; the nickname value receives this
			// same reference.
			BanInfo = obj.banInfo != null ? new BLBanInfo(obj.banInfo) : null;
			string nicknamePlayer = UserHelper.GetNickName(gamer);
			List<BLBaseGUID> thirdPartyIds = TLConverterBase.GetGUIDsList(obj.thirdPartySoft);
			NicknameValue = new NicknamePlayerAttributesValue(nicknamePlayer, BanInfo, captcha, thirdPartyIds, false, false, null, obj.hud);
			Statistics = obj.statisticsList.Create(server);
		}

		[CommonCategory]
		[DisplayText("Short ID")]
		[Feature(FeatureKeys.SHORT_ID)]
		public ShortId ShortId
		{
			get;
		}

		[CommonCategory]
		[DisplayText("Player")]
		public string PlayerLogin
		{
			get;
		}

		[CommonCategory]
		[DisplayText("Nickname")]
		public NicknamePlayerAttributesValue NicknameValue
		{
			get;
		}

		[CommonCategory]
		[DisplayText("Place")]
		public string PlayerPlace
		{
			get;
		}

		[CommonCategory]
		[DisplayText("Prize")]
		[EditMaskString(EditMaskKeys.Money)]
		public Money PlayerPrize
		{
			get;
		}

		[CommonCategory]
		[DisplayText("Registration date")]
		[DisplayFormatString("G")]
		public DateTime RegistrationDate
		{
			get;
		}

		[CommonCategory]
		[DisplayText("IP addresses")]
		[MemoString]
		public string IpAddresses
		{
			get;
		}

		[CommonCategory]
		[DisplayText("Device ID")]
		public string LoginDeviceId
		{
			get;
		}

		[CommonCategory]
		[DisplayText("Clients")]
		[MemoString]
		public string Clients
		{
			get;
		}

		[CommonCategory]
		[DisplayText("OS")]
		[MemoString]
		public string OperatingSystems
		{
			get;
		}

		[CommonCategory]
		[DisplayText("User agent")]
		[MemoString]
		public string UserAgents
		{
			get;
		}

		[CommonCategory]
		[DisplayText("Closing balance")]
		[EditMaskString(EditMaskKeys.Money)]
		public Money ClosingBalance
		{
			get;
		}

		[CommonCategory]
		[DisplayText("Initial balance")]
		[EditMaskString(EditMaskKeys.Money)]
		public Money InitialBalance
		{
			get;
		}

		[CommonCategory]
		[DisplayText("Comp points")]
		[EditMaskString(EditMaskKeys.Money)]
		[Feature(FeatureKeys.COMP_POINTS)]
		public Money PlayerComppoints
		{
			get;
		}

		[CommonCategory]
		[DisplayText("Contribution")]
		public Money Contribution
		{
			get;
		}

		[CommonCategory]
		[DefaultHidden()]
		[DisplayText(" - Buy-in")]
		public string BuyIn
		{
			get;
		}

		/// <summary>
		/// Mirrors the inherited StatusName under a player-report caption.
		/// </summary>
		[CommonCategory]
		[DisplayText("Windfall status")]
		public string WindfallStatus => StatusName;

		/// <summary>
		/// This is the only property with a setter, so UpdateProperties can refresh it in place.
		/// </summary>
		[CommonCategory]
		[DisplayText("Status")]
		public TypesSelector TournamentPlayerStatus
		{
			get;
			set;
		}

		[CommonCategory]
		[DisplayText("Prize type")]
		public string PrizeType
		{
			get;
		}

		[CommonCategory]
		[DisplayText("Bounty JP")]
		[Feature(FeatureKeys.BOUNTY_JACKPOT)]
		public Money BountyJackpot
		{
			get;
		}

		[CommonCategory]
		[DisplayText("Bounty JP fees")]
		[Feature(FeatureKeys.BOUNTY_JACKPOT)]
		public Money BountyJpFee
		{
			get;
		}

		[CommonCategory]
		[DisplayText("Total fee")]
		public Money PlayerTotalFee
		{
			get;
		}

		[CommonCategory]
		[DisplayText("Statistics")]
		public SessionStatisticsList Statistics
		{
			get;
		}

		/// <summary>
		/// This and the following properties carry no display attributes, unlike the columns above,
		/// and are read through code.
		/// </summary>
		public bool PlayerHasPlace
		{
			get;
		}

		public bool HasCaptcha
		{
			get;
		}

		public BLBaseGUID PlayerId
		{
			get;
		}

		public BLBaseGUID EntityId
		{
			get;
		}

		public BLBaseGUID TournamentPlayerId
		{
			get;
		}

		public bool IsStarted
		{
			get;
		}

		public bool IsSessionClosed
		{
			get;
		}

		/// <summary>
		/// Exposes the inherited Name.
		/// </summary>
		public string EnvironmentName => Name;

		public BLBanInfo BanInfo
		{
			get;
		}

		/// <summary>
		/// Sets the report column order, mixing inherited tournament columns such as CreationDate,
		/// Seats and LevelLength with this class's player columns.
		/// </summary>
		public override string[] GetOrderProperties()
		{
			return new string[]
			{
				nameof(ShortId),
				nameof(PlayerLogin),
				nameof(NicknameValue),
				nameof(CreationDate),
				nameof(RegistrationDate),
				nameof(StartDate),
				nameof(FinishDate),
				nameof(WindfallId),
				nameof(WindfallSettingId),
				nameof(WindfallNameLink),
				nameof(BountyJpName),
				nameof(InitialBalance),
				nameof(CurrencyCode),
				nameof(Game),
				nameof(Attributes),
				nameof(Tags),
				nameof(BuyInCostDetails),
				nameof(Contribution),
				nameof(BuyIn),
				nameof(WindfallTotalBuyIn),
				nameof(BountyJackpotWin),
				nameof(PlayerTotalFee),
				nameof(BountyJpFee),
				nameof(PlayerPlace),
				nameof(PlayerPrize),
				nameof(PrizeType),
				nameof(BountyJackpot),
				nameof(PlayerComppoints),
				nameof(ClosingBalance),
				nameof(TournamentPlayerStatus),
				nameof(PayoutTable),
				nameof(Seats),
				nameof(Players),
				nameof(WindfallStatus),
				nameof(LevelLength),
				nameof(IpAddresses),
				nameof(LoginDeviceId),
				nameof(Clients),
				nameof(OperatingSystems),
				nameof(UserAgents),
				nameof(Statistics)
			};
		}

		/// <summary>
		/// Refreshes only the player status from a newer transport object; any other transport type
		/// is ignored, and every other property keeps its constructor value.
		/// </summary>
		public override void UpdateProperties(TIdentifiableTransportObject baseObj)
		{
			if (baseObj is TPokerTournamentPlayerHistory obj)
				TournamentPlayerStatus = TLConverter.GetTypesSelector("DYID_TOURNAMENT_PLAYER_STATUS", Server, obj.tournamentPlayerStatus);
		}

		/// <summary>
		/// Satisfies the ban/unban interface explicitly with the inherited Server.
		/// </summary>
		IServer IDataForBunUnbanAction.Server => Server;
	}
}
