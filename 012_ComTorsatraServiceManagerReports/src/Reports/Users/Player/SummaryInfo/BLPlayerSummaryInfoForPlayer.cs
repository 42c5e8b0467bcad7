/*
 * Extends the base player summary with poker and Chinese poker disconnection-protection figures, a
 * game bonus amount and an address-verified flag, all read once from a TPlayerSummaryInfo in the
 * constructor. Each protection block is filled only when its setting on info is non-null, so
 * otherwise its three strings and its setting id stay null. The game bonus and address flag are
 * always assigned. GetOrderProperties mixes inherited and new property names in display order.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.Cashier.GameBonus;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.DisconnectionProtection;
using Com.Torsatra.ServiceManager.TransportLayer;
using System;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.SummaryInfo
{
	[ClassVersion("1.27")]
	internal class BLPlayerSummaryInfoForPlayer : BLPlayerSummaryInfo
	{
		/// <summary>
		/// Text from ToString on the poker setting's ProtectionsLeft; null when info carries no
		/// poker setting.
		/// </summary>
		[CommonCategory]
		[DisplayText("Poker DP left")]
		[Feature(FeatureKeys.POKER_RING_GAMES)]
		public string PokerProtectionsLeft { get; }

		[CommonCategory]
		[DisplayText("Poker DP resets left")]
		[Feature(FeatureKeys.POKER_RING_GAMES)]
		public string PokerResetsLeft { get; }

		[CommonCategory]
		[DisplayText("Poker DP period ends")]
		[Feature(FeatureKeys.POKER_RING_GAMES)]
		public string PokerPeriodEnd { get; }

		/// <summary>
		/// The Chinese poker trio mirrors the poker trio but is filled from a separate setting, so
		/// either group can be present without the other.
		/// </summary>
		[CommonCategory]
		[DisplayText("Chinese poker DP left")]
		[Feature(FeatureKeys.CHINESE_POKER_RING_GAMES)]
		public string ChineseProtectionsLeft { get; }

		[CommonCategory]
		[DisplayText("Chinese poker DP resets left")]
		[Feature(FeatureKeys.CHINESE_POKER_RING_GAMES)]
		public string ChineseResetsLeft { get; }

		[CommonCategory]
		[DisplayText("Chinese poker DP period ends")]
		[Feature(FeatureKeys.CHINESE_POKER_RING_GAMES)]
		public string ChinesePeriodEnd { get; }

		/// <summary>
		/// Unlike the protection strings, this is assigned on every pass through the info
		/// constructor, from two money values.
		/// </summary>
		[CommonCategory]
		[DisplayText("GB (In play)")]
		[Feature(FeatureKeys.GAME_BONUS)]
		public GameBonusAmount GameBonusForPlayer { get; }

		/// <summary>
		/// Both setting ids are set only alongside their protection strings, and neither appears in
		/// GetOrderProperties, nor does AddressVerified.
		/// </summary>
		public BLBaseGUID PokerDpSettingId { get; }
		public BLBaseGUID ChineseDpSettingId { get; }

		public bool AddressVerified { get; }

		/// <summary>
		/// Leaves every property at its default; being protected, only derived types can call it.
		/// </summary>
		protected BLPlayerSummaryInfoForPlayer()
		{
		}

		/// <summary>
		/// The base constructor runs first on the same info and server, so inherited properties are
		/// already set when this body starts.
		/// </summary>
		protected BLPlayerSummaryInfoForPlayer(TPlayerSummaryInfo info, IServer server) : base(info, server)
		{
			// Guards the wrapper construction; with a null setting the poker fields are simply
			// left unset.
			if (info.disconnectionProtectionSetting != null)
			{
				var protection = new BLPlayerDisconnectionProtectionSetting(info.disconnectionProtectionSetting);

				PokerDpSettingId = protection.Guid;

				PokerProtectionsLeft = protection.ProtectionsLeft.ToString();
				PokerResetsLeft = protection.ResetsLeft.ToString();
				PokerPeriodEnd = protection.PeriodEnd.ToString();
			}

			if (info.chinesePokerDisconnectionProtectionSetting != null)
			{
				var protection = new BLPlayerDisconnectionProtectionSetting(info.chinesePokerDisconnectionProtectionSetting);

				ChineseDpSettingId = protection.Guid;

				ChineseProtectionsLeft = protection.ProtectionsLeft.ToString();
				ChineseResetsLeft = protection.ResetsLeft.ToString();
				ChinesePeriodEnd = protection.PeriodEnd.ToString();
			}

			// Both amounts pass through the same converter with the same false argument, then are
			// paired regular first, in-play second.
			var regularPortion = TLConverter.GetMoney(info.gameBonus, false);
			var bonusPortion = TLConverter.GetMoney(info.inPlayGameBonus, false);
			GameBonusForPlayer = new GameBonusAmount(regularPortion, bonusPortion);

			AddressVerified = info.addressVerified;
		}

		/// <summary>
		/// Using nameof ties each entry to a real property, so a rename updates the list at compile
		/// time instead of leaving a stale string.
		/// </summary>
		public override string[] GetOrderProperties()
		{
			return new[]
			{
				nameof(Account), nameof(NickName), nameof(ShortId), nameof(Alias), nameof(Email), nameof(FullName), nameof(Sex), nameof(Network), nameof(StatusName), nameof(Attributes),
				nameof(IsDeclined), nameof(IsTrust), nameof(IsSuspicious), nameof(IsBlackList), nameof(ChatAllowed), nameof(Hud), nameof(IsStoredDoc), nameof(RegDate), nameof(LastVisitDate),
				nameof(LastLobbyEntryDate), nameof(GameCount), nameof(Balance), nameof(DetailedCash), nameof(DetailedBonus), nameof(GameBonusForPlayer), nameof(TournamentMoney), nameof(Tickets),
				nameof(Comppoints), nameof(PlayerLevel), nameof(Deposits), nameof(Withdrawals), nameof(TransfersFromAgents), nameof(TransfersToAgents), nameof(IpAddress),
				nameof(RegistrationPromoCodeName), nameof(ReferredByLink), nameof(ReferrerLink), nameof(PlayerGroups), nameof(Clans),
				nameof(PokerProtectionsLeft), nameof(PokerResetsLeft), nameof(PokerPeriodEnd), nameof(ChineseProtectionsLeft), nameof(ChineseResetsLeft), nameof(ChinesePeriodEnd)
			};
		}
	}
}
