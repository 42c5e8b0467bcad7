/*
 * Extension methods that move list filters between the domain classes and transport objects. Init
 * fills an existing filter from a transport filter: a private helper copies the shared fields
 * (attributes, tag, games and seats), then the subclass's own range is set if the transport holds
 * one. ConvertToTransport builds a new transport filter from a domain filter, using private
 * overloads that convert ranges and the game list. Each direction has one public overload for
 * table filters and one for tournament filters.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.Filters.List.Transport
{
    internal static class QuickSeatListBlockFilterTransportConverter
    {
        public static void Init(this TableQuickSeatListBlockFilter filter, TQuickSeatTableListFilter tFilter)
        {
            Init(filter, tFilter.attributes, tFilter.tag, tFilter.game, tFilter.seats);

            TDecimalRange tStakes = tFilter.stakes;
            // A null stakes range leaves Stakes as it was when the filter was constructed.
            if (tStakes != null)
            {
                filter.Stakes.SetFromTo(tStakes.low.GetDecimal(), tStakes.high.GetDecimal());
            }
        }

        public static void Init(this TournamentQuickSeatListBlockFilter filter,
            TQuickSeatTournamentListFilter tFilter)
        {
            Init(filter, tFilter.attributes, tFilter.tag, tFilter.game, tFilter.seats);

            TDecimalRange tBuyInCost = tFilter.buyInCost;
            if (tBuyInCost != null)
            {
                filter.TournamentBuyInCost.SetFromTo(tBuyInCost.low.GetDecimal(), tBuyInCost.high.GetDecimal());
            }
        }

        private static void Init(QuickSeatListBlockFilter filter,
            TAttributeState[] attributes,
            string tag,
            string[] game,
            TIntRange seats)
        {
            filter.SetAttributes(attributes.ConvertToDictionaryAttributes());

            // A null game array leaves Games unchanged instead of clearing it.
            if (game != null)
            {
                filter.SetGames(game);
            }

            // seats is used without a null check. GetValueOrDefault turns a missing bound into the
            // default value.
            filter.Seats.SetFromTo(seats.from.GetValueOrDefault(), seats.to.GetValueOrDefault());
            filter.Tag = tag;
        }

        private static TIntRange ConvertToTransport(Range<int> range)
        {
            return new TIntRange
            {
                from = range.From, 
                to = range.To,
            };
        }

        private static TDecimalRange ConvertToTransport(Range<decimal> range)
        {
            return new TDecimalRange
            {
                low = TLConverter.PrepareDecimal(range.From), 
                high = TLConverter.PrepareDecimal(range.To),
            };
        }

        /// <summary>
        /// An empty list is sent as null. Init skips SetGames for null, so an empty list on a new
        /// filter round-trips as empty.
        /// </summary>
        private static string[] ConvertToTransport(IReadOnlyList<string> games)
        {
            if (games.Any() == false)
            {
                return null;
            }
            
            return games.ToArray();
        }
        
        /// <summary>
        /// Returns the shared base transport type, so callers can treat table and tournament
        /// filters alike.
        /// </summary>
        public static TQuickSeatBlockFilter ConvertToTransport(this TableQuickSeatListBlockFilter quickSeatListBlockFilter)
        {
            return new TQuickSeatTableListFilter
            {
                game = ConvertToTransport(quickSeatListBlockFilter.Games),
                seats = ConvertToTransport(quickSeatListBlockFilter.Seats),
                tag = quickSeatListBlockFilter.Tag,
                attributes = TLConverter.PrepareAttributeStates(quickSeatListBlockFilter.Attributes),
                stakes = ConvertToTransport(quickSeatListBlockFilter.Stakes),
            };
        }

        public static TQuickSeatBlockFilter ConvertToTransport(
            this TournamentQuickSeatListBlockFilter tournamentQuickSeatListBlockFilter)
        {
            return new TQuickSeatTournamentListFilter
            {
                game = ConvertToTransport(tournamentQuickSeatListBlockFilter.Games),
                seats = ConvertToTransport(tournamentQuickSeatListBlockFilter.Seats),
                tag = tournamentQuickSeatListBlockFilter.Tag,
                attributes = TLConverter.PrepareAttributeStates(tournamentQuickSeatListBlockFilter.Attributes),
                buyInCost = ConvertToTransport(tournamentQuickSeatListBlockFilter.TournamentBuyInCost),
            };
        }
    }
}
