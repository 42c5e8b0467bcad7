/*
 * Maps between the client-side quick seat block filter types and their transport counterparts.
 * Both extension methods switch on the filter's runtime type and hand off to the type-specific
 * Init or ConvertToTransport overload. The two wizard filters also take the block field ids, while
 * the two list filters do not. Init fills an existing filter from a transport object, and
 * ConvertToTransport builds a new transport object from a filter.
 */
using System;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.Filters.List;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.Filters.List.Transport;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.Filters.Wizard;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.Filters.Wizard.Transport;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.Filters.Transport
{
    internal static class QuickSeatBlockFilterTransportConverter
    {
        public static void Init(this QuickSeatBlockFilter filter, TQuickSeatBlockFilter tQuickSeatBlockFilter, QuickSeatBlockFieldIds quickSeatBlockFieldIds)
        {
            if (filter == null) throw new ArgumentNullException(nameof(filter));

            // The transport object is cast to the type that matches the filter, so a mismatched
            // pair throws InvalidCastException; a null transport object passes the cast unchanged
            // and goes on to the specific Init.
            switch (filter)
            {
                case QuickSeatTableWizardFilter quickSeatTableWizardFilter:
                    quickSeatTableWizardFilter.Init((TQuickSeatTableWizardFilter)tQuickSeatBlockFilter, quickSeatBlockFieldIds);
                    break;
                case QuickSeatTournamentWizardFilter quickSeatTournamentWizardFilter:
                    quickSeatTournamentWizardFilter.Init((TQuickSeatTournamentWizardFilter)tQuickSeatBlockFilter, quickSeatBlockFieldIds);
                    break;
                case TableQuickSeatListBlockFilter tableQuickSeatListBlockFilter:
                    tableQuickSeatListBlockFilter.Init((TQuickSeatTableListFilter)tQuickSeatBlockFilter);
                    break;
                case TournamentQuickSeatListBlockFilter tournamentQuickSeatListBlockFilter:
                    tournamentQuickSeatListBlockFilter.Init((TQuickSeatTournamentListFilter)tQuickSeatBlockFilter);
                    break;
                // A filter subtype with no case here reaches this throw, so a new subtype needs a
                // branch in both Init and ConvertToTransport.
                default:
                    throw new ArgumentOutOfRangeException(nameof(filter));
            }
        }

        public static TQuickSeatBlockFilter ConvertToTransport(this QuickSeatBlockFilter filter,
            QuickSeatBlockFieldIds quickSeatBlockFieldIds)
        {
            if (filter == null) throw new ArgumentNullException(nameof(filter));

            // Cases are tried in order and the first matching type wins; an unmatched subtype
            // throws ArgumentOutOfRangeException, as in Init.
            return filter switch
            {
                QuickSeatTableWizardFilter quickSeatTableWizardFilter => quickSeatTableWizardFilter.ConvertToTransport(quickSeatBlockFieldIds),
                QuickSeatTournamentWizardFilter quickSeatTournamentWizardFilter => quickSeatTournamentWizardFilter.ConvertToTransport(quickSeatBlockFieldIds),
                TableQuickSeatListBlockFilter tableQuickSeatListBlockFilter => tableQuickSeatListBlockFilter.ConvertToTransport(),
                TournamentQuickSeatListBlockFilter tournamentQuickSeatListBlockFilter => tournamentQuickSeatListBlockFilter.ConvertToTransport(),
                _ => throw new ArgumentOutOfRangeException(nameof(filter))
            };
        }
    }
}
