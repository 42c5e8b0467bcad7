/*
 * Base for the per-UI-type factories that list the addable block types as menu items and create
 * the matching block view models. It keeps the player access rule navigation service so subclasses
 * can build access rule selectors.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.View
{
    internal abstract class QuickSeatUiTypeViewFactory
    {
        #region Services

        private readonly PlayerAccessRuleNavigationService playerAccessRuleNavigationService;

        #endregion Services

        #region Constructor

        protected QuickSeatUiTypeViewFactory(PlayerAccessRuleNavigationService playerAccessRuleNavigationService)
            => this.playerAccessRuleNavigationService = playerAccessRuleNavigationService;

        #endregion Constructor

        #region Factory Methods

        public abstract IReadOnlyList<(QuickSeatBlockType quickSeatBlockType, string menuItemName)> GetMenuItems(
            QuickSeatInitData quickSeatInitData);

        public abstract QuickSeatBlockViewModel CreateQuickSeatBlockViewModel(QuickSeatBlockType quickSeatBlockType);

        /// <summary>
        /// Each call returns a new selector with AllowNullItem set, so a block's access rule can be
        /// left empty.
        /// </summary>
        protected AccessRuleSingleSelectionViewModel CreateAccessRuleViewModel()
            => new AccessRuleSingleSelectionViewModel(playerAccessRuleNavigationService)
            {
                AllowNullItem = true
            };
        
        #endregion Factory Methods
    }
}
