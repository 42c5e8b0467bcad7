/*
 * Wraps one access-rule single-selection view model for the poker tables filter and adds a hint
 * flag the view can bind to. The selected rule, the rule list and the read-only state are all
 * forwarded to that inner view model, which holds the actual state.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.PokerTables.View
{
    using System.Collections.Generic;
    using BizLogic;
    using UIComponents.WPF;
    using Users.Common.Rules;

    internal class PokerTablesFilterViewModel : BaseViewModel
    {
        private bool hintVisibility;

        public PokerTablesFilterViewModel(AccessRuleSingleSelectionViewModel accessRuleViewModel)
        {
            AccessRuleViewModel = accessRuleViewModel;
        }

        public AccessRuleSingleSelectionViewModel AccessRuleViewModel { get; }

        /// <summary>
        /// Keeps this view model's read-only flag and the inner selector's flag in step.
        /// </summary>
        public void SetReadOnly(bool isReadonly)
        {
            IsReadOnly = isReadonly;
            AccessRuleViewModel.IsReadOnly = isReadonly;
        }

        public BLBaseGUID SelectedRuleId
        {
            get => AccessRuleViewModel.SelectedKey;
            set => AccessRuleViewModel.SelectedKey = value;
        }

        public void SetData(IReadOnlyList<BLAccessRuleItem> accessRules)
        {
            AccessRuleViewModel.SetData(accessRules);
        }

        public bool HintVisibility
        {
            get => hintVisibility;
            set => SetPropertyValue(ref hintVisibility, value);
        }
    }
}
