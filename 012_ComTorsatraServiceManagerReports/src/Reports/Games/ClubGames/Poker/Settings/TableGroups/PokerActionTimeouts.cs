/*
 * Immutable holder of poker timing settings. The three-argument constructor fills ActionTimeout
 * and the two time banks, which are the fields the report descriptor reads for GameMetaType.Poker.
 * The five-argument constructor fills the first-street, next-street and fantasy timeouts plus the
 * banks, which are read for ChinesePoker. Properties a constructor does not set stay
 * TimeSpan.Zero, and the descriptor skips them.
 */
using System;
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.TableGroups
{
    public class PokerActionTimeouts
    {
        public PokerActionTimeouts(TimeSpan actionTimeout, TimeSpan initialTimeBank, TimeSpan additionalTimeBank)
        {
            ActionTimeout = actionTimeout;
            InitialTimeBank = initialTimeBank;
            AdditionalTimeBank = additionalTimeBank;
        }

        public PokerActionTimeouts(TimeSpan firstStreetTimeout, TimeSpan nextStreetTimeout, TimeSpan fantasyTimeout, TimeSpan initialTimeBank, TimeSpan additionalTimeBank)
        {
            FirstStreetTimeout = firstStreetTimeout;
            NextStreetTimeout = nextStreetTimeout;
            FantasyTimeout = fantasyTimeout;
            InitialTimeBank = initialTimeBank;
            AdditionalTimeBank = additionalTimeBank;
        }

        public TimeSpan FirstStreetTimeout { get; }

        public TimeSpan NextStreetTimeout { get; }

        public TimeSpan FantasyTimeout { get; }

        public TimeSpan ActionTimeout { get; }

        public TimeSpan InitialTimeBank { get; }

        public TimeSpan AdditionalTimeBank { get; }
    }
}
