/*
 * Loads one quick seat category together with the access rules, used tags and internal link data
 * that its block editors share, and saves a category back. Only the category load is checked for
 * success. The three follow-up loads run one after another, and their results are stored as
 * returned.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.CommManagers;
using Com.Torsatra.ServiceManager.Reports.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.DirectLink;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Common.Tags;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.Common.InternalLinks;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category
{
    /// <summary>
    /// Loads a category with the data its block editors need, and saves it back.
    /// </summary>
    internal class QuickSeatCategoryService
    {
        private readonly QuickSeatRepository quickSeatRepository;
        private readonly UsedTagsRepository usedTagsRepository;
        private readonly AccessRuleRepository accessRuleRepository;
        private readonly InternalLinksDataService internalLinksDataService;
        private readonly SessionContext sessionContext;

        public QuickSeatCategoryService(
            QuickSeatRepository quickSeatRepository,
            UsedTagsRepository usedTagsRepository,
            AccessRuleRepository accessRuleRepository,
            InternalLinksDataService internalLinksDataService,
            SessionContext sessionContext)
        {
            this.quickSeatRepository = quickSeatRepository;
            this.usedTagsRepository = usedTagsRepository;
            this.accessRuleRepository = accessRuleRepository;
            this.internalLinksDataService = internalLinksDataService;
            this.sessionContext = sessionContext;
        }

        /// <summary>
        /// When the category fails to load, nothing else is requested and Empty is returned.
        /// </summary>
        public async Task<CallResult<(QuickSeatCategory, QuickSeatBlocksData)>> GetQuickSeatCategoryData(BLBaseGUID categoryId)
        {
            // The category comes first because the links to resolve are taken from its blocks.
            var callResult = await quickSeatRepository.GetQuickSeatCategory(categoryId);
            if (!callResult.IsLoaded)
            {
                return CallResult<(QuickSeatCategory, QuickSeatBlocksData)>.Empty;
            }

            var quickSeatCategory = callResult.Value;
            // The constants pick the player user type and the quick seat players filter area for
            // the access rule request.
            var constants = sessionContext.Constants;
            // The awaits run in sequence: access rules, then used tags, then link data.
            var quickSeatBlocksData = new QuickSeatBlocksData
            {
                PlayerAccessRules = await accessRuleRepository.LoadRules(constants.UserTypes.Player,
                    constants.UserAccessAreas.QuickSeatPlayersFilter),
                Tags = await usedTagsRepository.LoadUsedTags(),
                // Links of every direct link block are resolved in one request.
                InternalLinksData = await internalLinksDataService.GetInternalLinkData(GetInternalLinks(quickSeatCategory))
            };
            // Both parts are returned as one tuple in a loaded result.
            return new CallResult<(QuickSeatCategory, QuickSeatBlocksData)>((quickSeatCategory, quickSeatBlocksData));
        }

        /// <summary>
        /// Only DirectLinkQuickSeatBlock blocks contribute, and their links are flattened in block
        /// order. A category without such blocks gives an empty list.
        /// </summary>
        private static IReadOnlyList<InternalLink> GetInternalLinks(QuickSeatCategory quickSeatCategory)
        {
            return quickSeatCategory.QuickSeatBlocks.OfType<DirectLinkQuickSeatBlock>()
                .SelectMany(directLinkQuickSeatBlock => directLinkQuickSeatBlock.GetLinks())
                .ToList();
        }

        /// <summary>
        /// The repository result is reduced to its IsLoaded flag, which the caller receives as the
        /// success of the save.
        /// </summary>
        public async Task<bool> SetQuickSeatCategory(QuickSeatCategory quickSeatCategory)
        {
            var callResult = await quickSeatRepository.SetQuickSeatCategory(quickSeatCategory);
            return callResult.IsLoaded;
        }
    }
}
