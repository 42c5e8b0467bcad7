/*
 * Wizard block whose filter is built from its block type during construction, so a table wizard
 * type always carries a table wizard filter and a tournament wizard type a tournament one.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.Banner;
using System.Collections.Generic;
using System;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.Filters.Wizard
{
    internal class QuickSeatWizardBlock : QuickSeatFilterBlock
    {
        public QuickSeatWizardBlock(BLBaseGUID id, string name, QuickSeatBlockType quickSeatBlockType, QuickSeatBlockStatus status,
            IReadOnlyList<QuickSeatBanner> banners)
            : base(id, name, quickSeatBlockType, status, banners, CreateFilter(quickSeatBlockType))
        {
        }

        /// <summary>
        /// Static because it runs inside the base constructor call. Table wizard is checked first,
        /// and a type neither check accepts throws ArgumentOutOfRangeException, so the block cannot
        /// be built.
        /// </summary>
        private static QuickSeatBlockFilter CreateFilter(QuickSeatBlockType quickSeatBlockType)
        {
            if (QuickSeatBlockTypes.IsTableWizardType(quickSeatBlockType))
                return new QuickSeatTableWizardFilter();
            if (QuickSeatBlockTypes.IsTournamentWizardType(quickSeatBlockType))
                return new QuickSeatTournamentWizardFilter();
            throw new ArgumentOutOfRangeException(nameof(quickSeatBlockType), quickSeatBlockType, null);
        }
    }
}
