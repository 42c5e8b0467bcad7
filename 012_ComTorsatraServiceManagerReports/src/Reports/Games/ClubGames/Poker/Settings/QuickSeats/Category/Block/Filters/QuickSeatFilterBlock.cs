/*
 * Base for quick-seat blocks that carry a filter alongside their banners. The banner list is
 * wrapped in MultiLanguageContent, and the Banners override returns its LocalizedContent rather
 * than the raw list. The filter is stored as given and exposed read-only.
 */
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Localization;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.Banner;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.Filters
{
    internal abstract class QuickSeatFilterBlock : QuickSeatBlock
    {
        private readonly MultiLanguageContent<QuickSeatBanner> banners;

        protected QuickSeatFilterBlock(BLBaseGUID id, string name, QuickSeatBlockType quickSeatBlockType,
            QuickSeatBlockStatus status, IReadOnlyList<QuickSeatBanner> banners,
            QuickSeatBlockFilter filter) : base(id, name, quickSeatBlockType, status)
        {
            this.banners = new MultiLanguageContent<QuickSeatBanner>(banners);
            Filter = filter;
        }

        public QuickSeatBlockFilter Filter { get; }
        /// <summary>
        /// Returns the localized view held by the MultiLanguageContent wrapper, not the list passed
        /// to the constructor.
        /// </summary>
        public override IReadOnlyList<QuickSeatBanner> Banners => banners.LocalizedContent;
    }
}
