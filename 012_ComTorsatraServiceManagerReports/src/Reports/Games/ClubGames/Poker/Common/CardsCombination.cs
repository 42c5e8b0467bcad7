/*
 * Copies the name and card string of one hand-history combination from its transport object into a
 * read-only pair that the combinations list formats.
 */
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Common
{
    class CardsCombination
    {
        public CardsCombination(THandHistoryCombination handHistoryCombination)
        {
            CombinationName = handHistoryCombination.name;
            Cards = handHistoryCombination.cards;
        }

        public string CombinationName { get; }
        public string Cards { get; }
    }
}
