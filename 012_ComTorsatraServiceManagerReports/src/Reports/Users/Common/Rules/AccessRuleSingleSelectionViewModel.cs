/*
 * Single-selection list of access rules that hands add, view and edit to an
 * AccessRuleNavigationService and keeps its items in step with what the editor saves. Its create,
 * view and edit flags are copied once from that service at construction. After a new rule is
 * saved, it is appended as a new item. After an edit, the matching item gets the new name and
 * session-dependence flag, and each selection change is broadcast through the optional messenger.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules.View;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules
{
    internal class AccessRuleSingleSelectionViewModel : GuidSingleSelectionViewModel<AccessRuleItemViewModel>
    {
        private readonly AccessRuleItemsFactory itemsFactory;

        private readonly AccessRuleNavigationService accessRuleNavigationService;

        private readonly IMessenger messenger;

        /// <summary>
        /// Without a factory, SetData falls back to the static AccessRuleItemsFactory.CreateItems.
        /// </summary>
        public AccessRuleSingleSelectionViewModel(AccessRuleNavigationService accessRuleNavigationService, 
            IMessenger messenger = null)
            :this(null, accessRuleNavigationService, messenger)
        {
        }

        public AccessRuleSingleSelectionViewModel(AccessRuleItemsFactory itemsFactory, 
            AccessRuleNavigationService accessRuleNavigationService, 
            IMessenger messenger = null)
        {
            this.itemsFactory = itemsFactory;
            this.accessRuleNavigationService = accessRuleNavigationService;
            this.messenger = messenger;
            CreateEnabled = accessRuleNavigationService.CreateEnabled;
            ViewEnabled = accessRuleNavigationService.ViewEnabled;
            EditEnabled = accessRuleNavigationService.EditEnabled;
        }

        protected override void OnSelectedItem()
        {
            base.OnSelectedItem();
            // IsNullItem is the negation of IsNotNullSelectedItem, so clearing the selection sends
            // true. When no messenger was given, nothing is sent.
            messenger?.Send(new AccessRuleChangedMessage(!IsNotNullSelectedItem));
        }

        public void SetData(IReadOnlyList<BLAccessRuleItem> accessRules)
        {
            // Replaces the whole item list: an instance factory builds table items, and otherwise
            // the static factory builds plain items.
            Items = itemsFactory != null ? 
                itemsFactory.CreateTableItems(accessRules) : 
                AccessRuleItemsFactory.CreateItems(accessRules);
        }

        protected override void OnAdd()
        {
            accessRuleNavigationService.Add(OnCreate);
        }

        protected override void OnEdit(AccessRuleItemViewModel parameter)
        {
            accessRuleNavigationService.Edit(parameter.Key, OnSave);
        }

        protected override void OnView(AccessRuleItemViewModel parameter)
        {
            accessRuleNavigationService.View(parameter.Key);
        }

        private void OnCreate(bool isLoaded, BLAccessRules accessRules)
        {
            // When the editor reports false, the list is left unchanged and accessRules is not
            // read.
            if (!isLoaded)
            {
                return;
            }

            AddNewItem(accessRules);
        }

        private void AddNewItem(BLAccessRules accessRules)
        {
            // The item is keyed by the saved rule's Guid, so a later edit through UpdateItem can
            // find it by that key.
            AddNewItem(new AccessRuleItemViewModel(accessRules.Guid, accessRules.RuleName, accessRules.UserSessionDependent), true);
        }

        private void OnSave(bool isLoaded, BLAccessRules accessRules)
        {
            if (!isLoaded)
            {
                return;
            }

            UpdateItem(accessRules);
        }

        private void UpdateItem(BLAccessRules accessRules)
        {
            var item = UpdateItem(accessRules.Guid, accessRules.RuleName);
            // The base UpdateItem takes only a key and a name, so the session-dependence flag is
            // set on the returned item afterwards.
            item.UserSessionDependent = accessRules.UserSessionDependent;
        }
    }
}
