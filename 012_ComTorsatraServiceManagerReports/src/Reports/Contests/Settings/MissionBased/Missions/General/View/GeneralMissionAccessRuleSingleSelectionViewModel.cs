/*
 * Lets the access-rule selector hold no rule, but flags an empty SelectedItem as an error while
 * isNullItem is true. That state starts true. Each AccessRuleChangedMessage received under this
 * instance's Items token replaces it, and SelectedItem is then validated again.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules.View;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.General.View
{
    internal class GeneralMissionAccessRuleSingleSelectionViewModel : AccessRuleSingleSelectionViewModel
    {
        /// <summary>
        /// Starts true, so an empty selection counts as an error until a message says otherwise.
        /// </summary>
        private bool isNullItem;

        public GeneralMissionAccessRuleSingleSelectionViewModel(AccessRuleItemsFactory itemsFactory, AccessRuleNavigationService accessRuleNavigationService, IMessenger messenger)
            : base(itemsFactory, accessRuleNavigationService, messenger)
        {
            AllowNullItem = true;
            isNullItem = true;
            // Subscribes with Items as the token, so only messages sent under that same token
            // reach OnAccessRuleChanged.
            messenger.Register<AccessRuleChangedMessage>(this, Items, OnAccessRuleChanged);
        }

        private void OnAccessRuleChanged(AccessRuleChangedMessage message)
        {
            isNullItem = message.IsNullItem;
            Validate(nameof(SelectedItem));
        }

        /// <summary>
        /// Yields the error only when all three conditions hold: the property is SelectedItem,
        /// isNullItem is true and nothing is selected. With isNullItem false and nothing selected,
        /// no error is produced.
        /// </summary>
        protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {
            if (propertyName == nameof(SelectedItem) && isNullItem && SelectedItem == null)
            {
                yield return new ValidationError("Both Tables UAC and Tournaments UAC cannot be null");
            }
        }
    }
}
