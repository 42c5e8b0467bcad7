/*
 * Plain mutable holder for the same poker settings as BLPokerTimeoutsSettings, with no logic of
 * its own.
 */
using System;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.Timeouts
{
	class CommonGameConfig
	{
		public TimeSpan? TimeToBuyChips { get; set; }

		public TimeSpan? TimeToPostStraddle { get; set; }

		public TimeSpan? TimeToShowMuckPocketCards { get; set; }

		public TimeSpan? TimeoutToShowCanceledTournaments { get; set; }

		public TimeSpan? DelayBeforeStartingFirstHand { get; set; }

		public TimeSpan? DelayBetweenHands { get; set; }

		public TimeSpan? DelayAfterBettingRound { get; set; }

		public TimeSpan? DelayAfterBettingRoundWhenAllGoAllIn { get; set; }

		/// <summary>
		/// Spelled ShowWinnersCombination, unlike ShowWinnerCombination on BLPokerTimeoutsSettings.
		/// </summary>
		public TimeSpan? ShowWinnersCombination { get; set; }

		public TimeSpan? ShowBbjAnimation { get; set; }

		public TimeSpan? ShowKoAnimation { get; set; }

		public TimeSpan? ShowBountyJpAnimation { get; set; }

		public TimeSpan? BuyInLimitPeriod { get; set; }

		/// <summary>
		/// The table kick limit is split here into a time and a hand count, where
		/// BLPokerTimeoutsSettings holds one tuple.
		/// </summary>
		public TimeSpan? KickInactivePlayersFromTableAfterTime { get; set; }

		/// <summary>
		/// A TimeSpan here, while BLPokerTimeoutsSettings keeps the boost limit as an int of
		/// minutes.
		/// </summary>
		public TimeSpan? KickInactivePlayersFromBoostAfterTime { get; set; }

		public int? KickInactivePlayersFromTableAfterHands { get; set; }

		public int? UnregisterLoggedOutPlayersFromSng { get; set; }

		public bool? RematchHuSng { get; set; }

		public int? TimeToAcceptRejectRematch { get; set; }

		public bool? PlaySameSng { get; set; }

		public TimeSpan? ChineseDelayBetweenRounds { get; set; }

		public TimeSpan? ChineseShowWinnerCombination { get; set; }
		
		public BLTicketExpirationReminderConfig TicketExpirationReminderConfig { get; set; }

		/// <summary>
		/// These animation settings are AnimationConfig objects rather than the bool flags of
		/// BLPokerTimeoutsSettings.
		/// </summary>
		public AnimationConfig BustedPlayerAnimationNonKoTournaments { get; set; }

		public AnimationConfig BustedPlayerAnimationKoTournaments { get; set; }

		public AnimationConfig BombPotAnimation { get; set; }
	}
}
