/*
 * Carries data one way: a caller fills these settable properties and readers take them as they
 * are. No property has logic, so collections stay null and flags stay false until assigned.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Common.Languages;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Config;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Common.InternalLinks;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category
{
    /// <summary>
    /// Server settings and texts the category window needs before any block is loaded.
    /// </summary>
    internal class QuickSeatInitData
    {
        public QuickSeatCategoryConfig QuickSeatCategoryConfig { get; set; }

        /// <summary>
        /// The block types the category allows, with their descriptions.
        /// </summary>
        public IReadOnlyDictionary<QuickSeatBlockType, string> QuickSeatBlockTypes { get; set; }

        /// <summary>
        /// Unlike the block types, which are keyed to their text, the UI kinds come as a plain
        /// list. QuickSeatBlockTypes.GetQuickSeatUiType gives the kind for one block type.
        /// </summary>
        public IReadOnlyList<QuickSeatUiType> QuickSeatBlockUiTypes { get; set; }

        public IReadOnlyDictionary<QuickSeatBlockStatus, string> Statuses { get; set; }

        public IReadOnlyList<Language> Languages { get; set; }

        public LanguageCode DefaultLanguageCode { get; set; }

        public string ServerUrl { get; set; }

        public IReadOnlyCollection<InternalLinkType> LinkTypes { get; set; }

        /// <summary>
        /// The three game flags are independent of each other, and nothing here checks them against
        /// the block types or UI kinds offered.
        /// </summary>
        public bool PokerGamesAvailable { get; set; }

        public bool ChinesePokerGamesAvailable { get; set; }

        public bool RummyGamesAvailable { get; set; }
    }
}
