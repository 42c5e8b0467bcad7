/*
 * Extension methods that map blind levels between the transport array TPokerBlindStructure[] and
 * PokerBlindStructureLevel, in both directions. The low stake, high stake and ante are each
 * converted on their own, and list order is kept.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.BlindStructures.Transport
{
    static class PokerBlindStructureLevelTransportConverter
    {
        private static PokerBlindStructureLevel Create(this TPokerBlindStructure pokerBlindStructureItem)
        {
            // The ante is set in the initializer because the level constructor takes only the two
            // stakes.
            return new PokerBlindStructureLevel(TLConverter.GetInt(pokerBlindStructureItem.lowStake), TLConverter.GetInt(pokerBlindStructureItem.highStake))
            {
                Ante = TLConverter.GetInt(pokerBlindStructureItem.ante)
            };
        }

        /// <summary>
        /// A null array yields an empty list instead of throwing; e.g. null gives 0 levels, and 3
        /// transport items give 3 levels in the same order.
        /// </summary>
        public static IReadOnlyList<PokerBlindStructureLevel> Create(this TPokerBlindStructure[] levels)
            => levels?.Select(Create).ToList() ?? new List<PokerBlindStructureLevel>();

        private static TPokerBlindStructure Convert(PokerBlindStructureLevel level)
        {
            return new TPokerBlindStructure
            {
                highStake = new Chips(level.HighStake).CreateTransport(),
                lowStake = new Chips(level.LowStake).CreateTransport(),
                ante = new Chips(level.Ante).CreateTransport()
            };
        }

        /// <summary>
        /// The input must not be null, since Select throws on null; every level becomes one array
        /// element in order.
        /// </summary>
        public static TPokerBlindStructure[] Convert(this IEnumerable<PokerBlindStructureLevel> levels)
            => levels.Select(Convert).ToArray();
    }
}
