/*
 * Presents a server's poker timing, animation, inactivity, rematch and ticket-reminder settings as
 * a report object whose values are almost all fixed at construction. The protected constructor
 * unpacks a TCommonGameConfig transport: millisecond-named fields of its timeConfig become
 * nullable TimeSpan values through TLConverter.GetTimeSpan, animationConfigs supply plain enabled
 * flags, and a few fields are copied as raw counts. Attributes on each property place it in an
 * ordered category, give it a label and tie it to feature keys, while GetOrderProperties fixes the
 * row order inside those groups. Only TimeoutToShowCanceledTournaments has a setter; every other
 * property keeps the value the constructor gave it.
 */
using System;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.BizLogic.Interfaces;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Registrators;
using Com.Torsatra.ServiceManager.ReportsBase;
using Com.Torsatra.ServiceManager.TransportLayer;
using Com.Torsatra.ServiceManager.Reports.Base;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.Timeouts
{
	/// <summary>
	/// Derives from BLReportBase, which is handed the transport and server before this
	/// constructor's body runs and is asked for the caption and property order through the two
	/// overrides at the end.
	/// </summary>
	[ClassVersion( "1.20" )]
	class BLPokerTimeoutsSettings : BLReportBase
	{
		/// <summary>
		/// Leaves every property at its default: null for the nullable values and for both parts of
		/// the tuple, false for the plain bool flags.
		/// </summary>
		protected BLPokerTimeoutsSettings()
		{
		}

		/// <summary>
		//Time for making buy-in in cash games
		/// </summary>
		[OrderedCategory( "Timeouts", 0 )]
		[DisplayText( "Time to buy chips:" )]
		[DescriptionText( "Time for making buy-in in cash games" )]
		[Feature( FeatureKeys.POKER_RING_GAMES )]
		public TimeSpan? TimeToBuyChips
		{
			get;
		}

		/// <summary>
		//Time for making straddle and restraddle bets
		/// </summary>
		[OrderedCategory( "Timeouts", 0 )]
		[DisplayText( "Time to post straddle:" )]
		[DescriptionText( "Time for making straddle and restraddle bets" )]
		[Feature( FeatureKeys.POKER_RING_GAMES )]
		public TimeSpan? TimeToPostStraddle
		{
			get;
		}

		/// <summary>
		//Time to decide whether to show pocket cards or muck them
		/// </summary>
		[OrderedCategory( "Timeouts", 0 )]
		[DisplayText( "Time to show/muck pocket cards:" )]
		[DescriptionText( "Time to decide whether to show pocket cards or muck them" )]
		public TimeSpan? TimeToShowMuckPocketCards
		{
			get;
		}

		/// <summary>
		//Timeout to show canceled tournaments
		/// </summary>
		[OrderedCategory( "Timeouts", 0 )]
		[DisplayText( "Timeout to show canceled tournaments:" )]
		[Feature( FeatureKeys.POKER_TOURNAMENTS )]
		public TimeSpan? TimeoutToShowCanceledTournaments
		{
			// The only property here with a setter, so unlike the others it can be changed after
			// construction.
			get; set;
		}

		/// <summary>
		//Delay before starting the first hand on table when players just took seat
		/// </summary>
		[OrderedCategory( "Card dealing delays", 1 )]
		[DisplayText( "Delay before starting first hand:" )]
		[DescriptionText( "Delay before starting the first hand on table when players just took seat" )]
		[Feature( FeatureKeys.POKER_RING_GAMES )]
		public TimeSpan? DelayBeforeStartingFirstHand
		{
			get;
		}

		[OrderedCategory( "Card dealing delays", 1 )]
		[DisplayText( "Delay between hands:" )]
		[DescriptionText( "Delay between end of hand and start of next one" )]
		public TimeSpan? DelayBetweenHands
		{
			get;
		}

		[OrderedCategory( "Card dealing delays", 1 )]
		[DisplayText( "Delay after betting round:" )]
		[DescriptionText( "Delay after end of betting round before showing flop, turn and river or dealing pocket cards in stud games" )]
		public TimeSpan? DelayAfterBettingRound
		{
			get;
		}

		/// <summary>
		/// The leading tab in the label, together with its place right after DelayAfterBettingRound
		/// in GetOrderProperties, shows it as a sub-case of that delay.
		/// </summary>
		[OrderedCategory( "Card dealing delays", 1 )]
		[DisplayText( "\t... when all go all-in:" )]
		[DescriptionText( "Delay after end of betting round before showing flop, turn and river or dealing pocket cards in stud games when all players go all-in only" )]
		public TimeSpan? DelayAfterBettingRoundWhenAllGoAllIn
		{
			get;
		}

		/// <summary>
		//Time for showing winner combination at the end of hand
		/// </summary>
		[OrderedCategory( "Animation time", 2 )]
		[DisplayText( "Show winner combination:" )]
		[DescriptionText( "Time for showing winner combination at the end of hand" )]
		public TimeSpan? ShowWinnerCombination
		{
			get;
		}

		/// <summary>
		//Time for showing BBJ animation at the end of hand when jackpot is hit
		/// </summary>
		[OrderedCategory( "Animation time", 2 )]
		[DisplayText( "Show BBJ animation:" )]
		[DescriptionText( "Time for showing BBJ animation at the end of hand when jackpot is hit" )]
		[Feature( FeatureKeys.BAD_BEAT_JACKPOT )]
		public TimeSpan? ShowBbjAnimation
		{
			get;
		}

		/// <summary>
		/// A plain on/off flag rather than a duration, read from
		/// animationConfigs.bustedNonKo.enabled instead of from timeConfig.
		/// </summary>
		[OrderedCategory( "Animation time", 2 )]
		[DisplayText( "Busted player animation for non-KO tournaments:" )]
		[Feature( FeatureKeys.KNOCKOUT_TOURNAMENTS )]
		public bool BustedNonKoAnimation
		{
			get;
		}

		[OrderedCategory( "Animation time", 2 )]
		[DisplayText( "Busted player animation for KO tournaments:" )]
		[Feature( FeatureKeys.KNOCKOUT_TOURNAMENTS )]
		public bool BustedKoAnimation
		{
			get;
		}

		/// <summary>
		//Time for show ko animation
		/// </summary>
		[OrderedCategory( "Animation time", 2 )]
		[DisplayText( "Show KO animation:" )]
		[Feature( FeatureKeys.KNOCKOUT_TOURNAMENTS )]
		public TimeSpan? ShowKoAnimation
		{
			get;
		}

		/// <summary>
		//Time for showing Bounty JP animation at the end of hand when jackpot is hit
		/// </summary>
		[OrderedCategory( "Animation time", 2 )]
		[DisplayText( "Show bounty JP animation:" )]
		[Feature( FeatureKeys.BOUNTY_JACKPOT )]
		public TimeSpan? ShowBountyJpAnimation
		{
			get;
		}

		/// <summary>
		/// Like the busted-player flags, this is a non-nullable bool taken from animationConfigs,
		/// here from bombPot.enabled.
		/// </summary>
		[OrderedCategory( "Animation time", 2 )]
		[DisplayText( "Show bomb pot animation:" )]
		[Feature( FeatureKeys.POKER_RING_GAMES )]
		public bool ShowBombPotAnimation
		{
			get;
		}

		/// <summary>
		//Period when player is unable to reenter a cash table with amount of buy-in less than previous stack
		/// </summary>
		[OrderedCategory( "Buy-in obligation for short-stacks", 3 )]
		[DisplayText( "Buy-in limit period:" )]
		[DescriptionText( "Period when player is unable to reenter a cash table with amount of buy-in less than previous stack" )]
		[Feature( FeatureKeys.POKER_RING_GAMES )]
		public TimeSpan? BuyInLimitPeriod
		{
			get;
		}

		/// <summary>
		/// Pairs a time limit with a hand count: the first item comes from
		/// timeConfig.kickInactivePlayersFromTableAfterMillis, the second from the top-level
		/// transport.kickInactivePlayersFromTableAfterHands, and either part may be null on its
		/// own.
		/// </summary>
		[OrderedCategory( "Inactivity settings", 4 )]
		[DisplayText( "" )]
		[Feature( FeatureKeys.POKER_RING_GAMES )]
		public ( TimeSpan?, int? ) KickInactivePlayersFromTable
		{
			get;
		}

		/// <summary>
		/// Holds the raw number from kickInactivePlayersFromBoostAfterMinutes, not a TimeSpan, so
		/// the value counts minutes.
		/// </summary>
		[OrderedCategory( "Inactivity settings", 4 )]
		[DisplayText( "" )]
		[Feature( FeatureKeys.BOOST_POKER )]
		public int? KickInactivePlayersFromBoost
		{
			get;
		}

		/// <summary>
		/// Also a raw count of minutes, copied from unregisterLoggedOutPlayersFromSngAfterMinutes
		/// without conversion.
		/// </summary>
		[OrderedCategory( "Inactivity settings", 4 )]
		[DisplayText( "" )]
		[Feature( FeatureKeys.POKER_TOURNAMENTS )]
		public int? UnregisterLoggedOutPlayersFromSng
		{
			get;
		}

		/// <summary>
		//	Enables rematch for HU sng
		/// </summary>
		[OrderedCategory( "Rematch game settings", 5 )]
		[DisplayText( "Offer rematch for HU sng is" )]
		[DescriptionText( "Allow players to replay just played heads-up sit'n'go with the same opponent" )]
		[Feature( FeatureKeys.POKER_TOURNAMENTS )]
		public bool? RematchHuSng
		{
			get;
		}

		/// <summary>
		//	Time Rematch form is shown to players after a sit'n'go is finished
		/// </summary>
		[OrderedCategory( "Rematch game settings", 5 )]
		[DisplayText( "\tTime to accept/reject rematch:" )]
		[DescriptionText( "Time \"Rematch\" form is shown to players after a sit'n'go is finished" )]
		[Feature( FeatureKeys.POKER_TOURNAMENTS )]
		public int? TimeToAcceptRejectRematch
		{
			// Copied unchanged from timeToAcceptRejectRematchSeconds, so it counts seconds, unlike
			// the TimeSpan properties that start from milliseconds.
			get;
		}

		/// <summary>
		//	Enables play same sng
		/// </summary>
		[OrderedCategory( "Rematch game settings", 5 )]
		[DisplayText( "Offer to play the same sng is" )]
		[DescriptionText( "Allow players to play new sit'n'go of the same sng setting" )]
		[Feature( FeatureKeys.POKER_TOURNAMENTS )]
		public bool? PlaySameSng
		{
			get;
		}

		/// <summary>
		//Delay between Chinese rounds
		/// </summary>
		[OrderedCategory( "Card dealing delays", 1 )]
		[DisplayText( "Delay between matches (Chinese):" )]
		[DescriptionText( "Delay between end of previous round and start of new round" )]
		[Feature( FeatureKeys.CHINESE_POKER_RING_GAMES )]
		public TimeSpan? ChineseDelayBetweenRounds
		{
			get;
		}

		/// <summary>
		//Time for showing winner combination(Chinese) at the end of hand
		/// </summary>
		[OrderedCategory( "Animation time", 2 )]
		[DisplayText( "Show winner combination (Chinese):" )]
		[DescriptionText( "Time for showing winner combination at the end of hand" )]
		[Feature( FeatureKeys.CHINESE_POKER_RING_GAMES )]
		public TimeSpan? ChineseShowWinnerCombination
		{
			get;
		}

		/// <summary>
		/// Its Feature attribute needs both TICKETS and EMAIL_NOTIFICATION, the same pair the
		/// constructor checks before filling it; when either feature or the transport's reminder
		/// config is missing, it stays null.
		/// </summary>
		[OrderedCategory( "Ticket expiration notification", 2 )]
		[DisplayText( "Notification is" )]
		[Feature( FeatureOperator.And, FeatureKeys.TICKETS, FeatureKeys.EMAIL_NOTIFICATION )]
		public BLTicketExpirationReminderConfig Notification
		{
			get;
		}

		#region Constructor

		/// <summary>
		/// Precondition: transport, transport.timeConfig and transport.animationConfigs must be
		/// non-null, because they are dereferenced here without checks; each is read once into a
		/// local and then mapped field by field.
		/// </summary>
		protected BLPokerTimeoutsSettings(TCommonGameConfig transport, IServer server) : base(transport, server)
		{
			var timeoutsConfig = transport.timeConfig;
			// Each ...Millis field goes through TLConverter.GetTimeSpan, and the property keeps
			// whatever nullable TimeSpan that returns.
			TimeToBuyChips = TLConverter.GetTimeSpan(timeoutsConfig.timeToBuyChipsMillis);
			TimeToPostStraddle = TLConverter.GetTimeSpan(timeoutsConfig.timeToPostStraddleMillis);
			TimeToShowMuckPocketCards = TLConverter.GetTimeSpan(timeoutsConfig.timeToShowMuckPocketCardsMillis);
			TimeoutToShowCanceledTournaments = TLConverter.GetTimeSpan(timeoutsConfig.showCanceledTournamentsTimeoutMillis);
			DelayBeforeStartingFirstHand = TLConverter.GetTimeSpan(timeoutsConfig.delayBeforeStartingFirstHandMillis);
			DelayBetweenHands = TLConverter.GetTimeSpan(timeoutsConfig.delayBetweenHandsMillis);
			DelayAfterBettingRound = TLConverter.GetTimeSpan(timeoutsConfig.delayAfterBettingRoundMillis);
			DelayAfterBettingRoundWhenAllGoAllIn = TLConverter.GetTimeSpan(timeoutsConfig.delayAfterBettingRoundWhenAllGoAllInMillis);
			ShowWinnerCombination = TLConverter.GetTimeSpan(timeoutsConfig.showWinnerCombinationMillis);
			ShowBbjAnimation = TLConverter.GetTimeSpan(timeoutsConfig.showBbjAnimationMillis);
			var animationConfigs = transport.animationConfigs;
			// bustedKo, bustedNonKo and bombPot are read through .enabled directly, so each must
			// be present in animationConfigs.
			BustedKoAnimation = animationConfigs.bustedKo.enabled;
			BustedNonKoAnimation = animationConfigs.bustedNonKo.enabled;
			ShowKoAnimation = TLConverter.GetTimeSpan(timeoutsConfig.showKoAnimationMillis);
			ShowBountyJpAnimation = TLConverter.GetTimeSpan(timeoutsConfig.showBountyJpAnimationMillis);
			BuyInLimitPeriod = TLConverter.GetTimeSpan(timeoutsConfig.buyInLimitPeriodMillis);
			// The hand count is read from transport itself, not from timeoutsConfig, even though
			// the time half of the tuple comes from timeoutsConfig.
			KickInactivePlayersFromTable = (TLConverter.GetTimeSpan(timeoutsConfig.kickInactivePlayersFromTableAfterMillis), transport.kickInactivePlayersFromTableAfterHands);
			// No TimeSpan conversion here: the minute and second counts below are stored as the
			// plain numbers the transport carries.
			KickInactivePlayersFromBoost = timeoutsConfig.kickInactivePlayersFromBoostAfterMinutes;
			UnregisterLoggedOutPlayersFromSng = timeoutsConfig.unregisterLoggedOutPlayersFromSngAfterMinutes;
			// The rematch and play-same flags come from the top level of the transport rather than
			// from timeoutsConfig.
			RematchHuSng = transport.rematchInHuSng;
			TimeToAcceptRejectRematch = timeoutsConfig.timeToAcceptRejectRematchSeconds;
			PlaySameSng = transport.playSameSng;
			ChineseDelayBetweenRounds = TLConverter.GetTimeSpan( timeoutsConfig.chineseDelayBetweenRoundsMillis );
			ChineseShowWinnerCombination = TLConverter.GetTimeSpan( timeoutsConfig.chineseShowWinnerCombinationMillis );
			ShowBombPotAnimation = animationConfigs.bombPot.enabled;

			// Both features are looked up for this particular server through the FeatureManager
			// singleton before the reminder is built.
			var hasTicketFeature = FeatureManager.Instance.HasFeature( new Feature( FeatureKeys.TICKETS ), server );
			var hasEmailNotificationFeature = FeatureManager.Instance.HasFeature( new Feature( FeatureKeys.EMAIL_NOTIFICATION ), server );
			if ( hasTicketFeature && hasEmailNotificationFeature && transport.ticketExpirationReminderConfig != null )
			{
				// BLTicketExpirationReminderConfig reads its argument's fields without a null
				// check, which is why the null test above must come first.
				Notification = new BLTicketExpirationReminderConfig( transport.ticketExpirationReminderConfig );
			}
		}
		#endregion

		#region Public methods

		#region BLBase Members

		public override string GetCaption()
		{
			return "Other settings";
		}

		/// <summary>
		/// Names every property declared in this class exactly once, in display order; it departs
		/// from declaration order by moving ChineseDelayBetweenRounds up beside the other dealing
		/// delays and ChineseShowWinnerCombination to just after ShowBombPotAnimation. The entries
		/// are plain strings the compiler does not check, so renaming a property leaves its entry
		/// stale.
		/// </summary>
		public override string[] GetOrderProperties()
		{
			return new[]
			{
				"TimeToBuyChips",
				"TimeToPostStraddle",
				"TimeToShowMuckPocketCards",
				"TimeoutToShowCanceledTournaments",
				"DelayBeforeStartingFirstHand",
				"DelayBetweenHands",
				"DelayAfterBettingRound",
				"DelayAfterBettingRoundWhenAllGoAllIn",
				"ChineseDelayBetweenRounds",
				"ShowWinnerCombination",
				"ShowBbjAnimation",
				"BustedNonKoAnimation",
				"BustedKoAnimation",
				"ShowKoAnimation",
				"ShowBountyJpAnimation",
				"ShowBombPotAnimation",
				"ChineseShowWinnerCombination",
				"BuyInLimitPeriod",
				"KickInactivePlayersFromTable",
				"KickInactivePlayersFromBoost",
				"UnregisterLoggedOutPlayersFromSng",
				"RematchHuSng",
				"TimeToAcceptRejectRematch",
				"PlaySameSng",
				"Notification"
			};
		}
		#endregion

		#endregion
	}
}
