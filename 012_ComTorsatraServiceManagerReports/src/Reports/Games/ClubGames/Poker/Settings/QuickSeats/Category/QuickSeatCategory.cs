using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Config;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category
{
    /// <summary>
    /// A quick seat category with its ordered blocks; the id is the one of its config.
    /// </summary>
    internal class QuickSeatCategory : Entity
    {
        public QuickSeatCategory(QuickSeatCategoryConfig config, IReadOnlyList<QuickSeatBlock> quickSeatBlocks)
            : base(config.Guid)
        {
            Config = config;
            QuickSeatBlocks = quickSeatBlocks;
        }

        public QuickSeatCategoryConfig Config { get; }

        public IReadOnlyList<QuickSeatBlock> QuickSeatBlocks { get; }
    }
}
