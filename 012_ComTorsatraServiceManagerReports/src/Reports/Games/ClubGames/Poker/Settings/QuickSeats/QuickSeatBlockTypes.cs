/*
 * Sorts each block type into one of three editor groups using pure predicates. GetQuickSeatUiType
 * turns that grouping into a UI kind by testing lists, then wizards, then direct links. The groups
 * share no member, so the order of the tests does not change the result. A block type missing from
 * every predicate has no UI kind and makes GetQuickSeatUiType throw, so a new enum member must be
 * added to one of the groups.
 */
using System;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.View;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats
{
    /// <summary>
    /// Groups the block types by the editor they use: lists of tables or tournaments, seating
    /// wizards (the table and tournament wizards, smart tiles included) and direct links.
    /// </summary>
    internal static class QuickSeatBlockTypes
    {
        public static bool IsTableList(QuickSeatBlockType quickSeatBlockType)
            => quickSeatBlockType == QuickSeatBlockType.TableList;

        public static bool IsTournamentList(QuickSeatBlockType quickSeatBlockType)
            => quickSeatBlockType == QuickSeatBlockType.TournamentList || quickSeatBlockType == QuickSeatBlockType.WindfallList;

        public static bool IsListType(QuickSeatBlockType quickSeatBlockType)
            => IsTableList(quickSeatBlockType) || IsTournamentList(quickSeatBlockType);

        public static bool IsTableWizardType(QuickSeatBlockType quickSeatBlockType)
        {
            switch (quickSeatBlockType)
            {
                case QuickSeatBlockType.PokerTablesWizard:
                case QuickSeatBlockType.PokerBoostWizard:
                case QuickSeatBlockType.ChineseTablesWizard:
                case QuickSeatBlockType.RummyTablesWizard:
                // The smart tiles for tables count as table wizards, so each of them maps to
                // SeatingWizard just as the wizards do.
                case QuickSeatBlockType.ChineseTablesSmartTile:
                case QuickSeatBlockType.PokerBoostSmartTile:
                case QuickSeatBlockType.PokerTablesSmartTile:
                case QuickSeatBlockType.RummyTablesSmartTile:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// WindfallsSmartTile is the only tournament wizard; WindfallList stays in the list group.
        /// </summary>
        public static bool IsTournamentWizardType(QuickSeatBlockType quickSeatBlockType)
            => quickSeatBlockType == QuickSeatBlockType.WindfallsSmartTile;

        public static bool IsWizardType(QuickSeatBlockType quickSeatBlockType)
            => IsTableWizardType(quickSeatBlockType) || IsTournamentWizardType(quickSeatBlockType);

        public static bool IsDirectLinkType(QuickSeatBlockType quickSeatBlockType)
            => quickSeatBlockType == QuickSeatBlockType.DirectLink;

        /// <summary>
        /// Example: PokerBoostSmartTile fails IsListType, passes IsTableWizardType and returns
        /// SeatingWizard. DirectLink fails both earlier tests and returns DirectLink.
        /// </summary>
        public static QuickSeatUiType GetQuickSeatUiType(QuickSeatBlockType quickSeatBlockType)
        {
            if (IsListType(quickSeatBlockType))
                return QuickSeatUiType.GamesList;
            if (IsWizardType(quickSeatBlockType))
                return QuickSeatUiType.SeatingWizard;
            if (IsDirectLinkType(quickSeatBlockType))
                return QuickSeatUiType.DirectLink;
            // Reached only by a value outside all three groups, such as a newly added enum member.
            throw new ArgumentOutOfRangeException(nameof(quickSeatBlockType), quickSeatBlockType, null);
        }
    }
}
