/*
 * A filter block for list-type quick seat blocks that chooses its filter from the block type.
 * Table lists get a filter with a stakes range, and tournament lists get one with a buy-in cost
 * range. CreateFilter runs inside the base constructor call, before this constructor's own
 * IsListType check.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.Banner;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.Filters.List
{
    internal class QuickSeatListBlock : QuickSeatFilterBlock
    {
        public QuickSeatListBlock(BLBaseGUID id, string name, QuickSeatBlockType quickSeatBlockType, QuickSeatBlockStatus status, IReadOnlyList<QuickSeatBanner> banners)
            : base(id, name, quickSeatBlockType, status, banners, CreateFilter(quickSeatBlockType))
        {
            // This runs only after base construction, so a type that CreateFilter rejects throws
            // from CreateFilter first.
            if (QuickSeatBlockTypes.IsListType(quickSeatBlockType) == false)
            {
                throw new ArgumentOutOfRangeException(nameof(quickSeatBlockType), quickSeatBlockType, null);
            }
        }
        
        /// <summary>
        /// Static because it is called in the base-constructor argument list, before the instance
        /// exists.
        /// </summary>
        private static QuickSeatBlockFilter CreateFilter(QuickSeatBlockType quickSeatBlockType)
        {
            if (QuickSeatBlockTypes.IsTableList(quickSeatBlockType))
            {
                return new TableQuickSeatListBlockFilter();
            }
            if (QuickSeatBlockTypes.IsTournamentList(quickSeatBlockType))
            {
                return new TournamentQuickSeatListBlockFilter();
            }
            
            throw new ArgumentOutOfRangeException(nameof(quickSeatBlockType), quickSeatBlockType, null);
        }
    }
}
