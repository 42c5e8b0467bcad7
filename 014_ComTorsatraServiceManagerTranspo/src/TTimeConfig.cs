/*
 * Game timing settings, each a nullable number so that any field can be left unset; most are long
 * values whose names end in Millis, while three are int values named in minutes or seconds. Mind
 * the suffix when converting: an int minutes value of 5 equals 300000 in a Millis field.
 */
using System;

namespace Com.Torsatra.ServiceManager.TransportLayer
{
    public class TTimeConfig : TBaseTransportObject
    {
        public Nullable<long> buyInLimitPeriodMillis;
        public Nullable<long> chineseDelayBetweenRoundsMillis;
        public Nullable<long> chineseShowWinnerCombinationMillis;
        public Nullable<long> delayAfterBettingRoundMillis;
        public Nullable<long> delayAfterBettingRoundWhenAllGoAllInMillis;
        public Nullable<long> delayBeforeStartingFirstHandMillis;
        public Nullable<long> delayBetweenHandsMillis;
        /// <summary>
        /// An int in minutes, unlike the long Millis field for kicking players from the table.
        /// </summary>
        public Nullable<int> kickInactivePlayersFromBoostAfterMinutes;
        public Nullable<long> kickInactivePlayersFromTableAfterMillis;
        public Nullable<long> showBbjAnimationMillis;
        public Nullable<long> showBountyJpAnimationMillis;
        public Nullable<long> showCanceledTournamentsTimeoutMillis;
        public Nullable<long> showKoAnimationMillis;
        public Nullable<long> showWinnerCombinationMillis;
        public Nullable<int> timeToAcceptRejectRematchSeconds;
        public Nullable<long> timeToBuyChipsMillis;
        public Nullable<long> timeToPostStraddleMillis;
        public Nullable<long> timeToShowMuckPocketCardsMillis;
        public Nullable<int> unregisterLoggedOutPlayersFromSngAfterMinutes;
    }
}
