using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.Banner;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block
{
    /// <summary>
    /// One quick seat block of a category; subclasses add the filter or the links and hold the
    /// banners.
    /// </summary>
    internal abstract class QuickSeatBlock : Entity
    {
        protected QuickSeatBlock(BLBaseGUID id, string name, QuickSeatBlockType quickSeatBlockType, QuickSeatBlockStatus status)
            : base(id)
        {
            Name = name;
            QuickSeatBlockType = quickSeatBlockType;
            Status = status;
        }

        public string Name { get; }

        public QuickSeatBlockType QuickSeatBlockType { get; }

        public QuickSeatBlockStatus Status { get; }

        /// <summary>
        /// The player access rule of the block; set after construction for every block kind.
        /// </summary>
        public BLBaseGUID AccessRule { get; set; }

        public abstract IReadOnlyList<QuickSeatBanner> Banners { get; }
    }
}
