/*
 * Wraps a hand history's combinations array as a read-only list of CardsCombination, converting
 * each transport item in order; a null array makes Select throw.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common
{
    class CardsCombinationsList
    {
        public CardsCombinationsList(THandHistoryCombination[] handHistoryCombinations)
        {
            Combinations = handHistoryCombinations.Select(combination => new CardsCombination(combination)).ToList();
        }

        public IReadOnlyList<CardsCombination> Combinations { get; }
    }
}
