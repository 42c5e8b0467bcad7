/*
 * Holds the accessibility part of a windfall poker tournament settings form: the chat
 * accessibility choice, a registration access rule, a reconnection access rule and a
 * hide-tournament flag. Init must run first. It stores the bean that SetDefault reads and sets
 * AccessRulesVisible, which SetSettings, SetAccessRules and Save all check. Values come in through
 * SetDefault or SetSettings and go back out through Save into a PokerWindfallSetting. A messenger
 * subscription to access rule change messages ties the hide-tournament flag to whether a
 * registration rule is selected.
 */
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Mvvm;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Core.ViewModels
{
    internal class AccessibilityViewModel : BaseValidateViewModel
    {
        private bool _accessRulesVisible;
        private PokerWindfallSettingsBean _bean;
        private bool _hideTournament;
        private bool _hideTournamentEnabled;
        private BLBaseGUID _selectedChatAccessibility;
        private ObservableCollection<GuidItemViewModel> _chatAccessibilities;

        public AccessibilityViewModel(IMessenger messenger, AccessRuleNavigationService accessRuleNavigationService)
        {
            // Only the registration selector gets the messenger; the reconnection selector gets
            // null in its place. Both allow an empty item, which matches the null keys that
            // SetDefault and Save use.
            RegistrationRuleViewModel = new AccessRuleSingleSelectionViewModel(accessRuleNavigationService, messenger)
            {
                AllowNullItem = true
            };
            ReconnectionRuleViewModel = new AccessRuleSingleSelectionViewModel(accessRuleNavigationService, null)
            {
                AllowNullItem = true
            };

            messenger.Register<AccessRuleChangedMessage>(this, AccessRuleChanged);
        }

        public bool HideTournament
        {
            get => _hideTournament;
            set => SetPropertyValue(ref _hideTournament, value);
        }

        public BLBaseGUID SelectedChatAccessibility
        {
            get => _selectedChatAccessibility;
            set => SetPropertyValue(ref _selectedChatAccessibility, value);
        }

        public ObservableCollection<GuidItemViewModel> ChatAccessibilities
        {
            get => _chatAccessibilities;
            set => SetPropertyValue(ref _chatAccessibilities, value);
        }

        public bool HideTournamentEnabled
        {
            get => _hideTournamentEnabled;
            set => SetPropertyValue(ref _hideTournamentEnabled, value);
        }

        public AccessRuleSingleSelectionViewModel RegistrationRuleViewModel { get; }
        public AccessRuleSingleSelectionViewModel ReconnectionRuleViewModel { get; }

        public bool AccessRulesVisible
        {
            get => _accessRulesVisible;
            set => SetPropertyValue(ref _accessRulesVisible, value);
        }

        /// <summary>
        /// The hide toggle is enabled only while a registration rule is selected. Example: no rule,
        /// then rule A chosen gives enabled true and hide true. Then rule B gives enabled true and
        /// leaves hide unchanged. Then clearing the rule gives enabled false and hide false.
        /// </summary>
        private void AccessRuleChanged(AccessRuleChangedMessage message)
        {
            bool prevHideTournamentEnabled = HideTournamentEnabled;
            HideTournamentEnabled = RegistrationRuleViewModel.SelectedKey != null;
            // This also runs when the toggle stays disabled, and the check below then puts
            // HideTournament back to false.
            if (!prevHideTournamentEnabled)
            {
                HideTournament = true;
            }

            if (!HideTournamentEnabled)
            {
                HideTournament = false;
            }
        }

        public void Init(PokerWindfallSettingsBean bean)
        {
            _bean = bean;
            AccessRulesVisible = bean.AccessRulesFeatureEnabled;
            ChatAccessibilities = ComboUtils.GetGuidItemViewModels(bean.ChatAccessibility);
        }

        /// <summary>
        /// This needs _bean from Init. Chat accessibility falls back to the key of the bean's first
        /// entry.
        /// </summary>
        public void SetDefault()
        {
            SelectedChatAccessibility = _bean.ChatAccessibility.FirstOrDefault().Key;
            RegistrationRuleViewModel.SelectedKey = null;
            ReconnectionRuleViewModel.SelectedKey = null;
            HideTournament = false;
        }

        public void SetSettings(PokerWindfallSetting windfallSetting)
        {
            SelectedChatAccessibility = windfallSetting.ChatAccessibility;
            if (AccessRulesVisible)
            {
                RegistrationRuleViewModel.SelectedKey = windfallSetting.AccessRule;
                // A stored hide flag is applied only if the toggle is enabled, as read after the
                // registration rule has been assigned above.
                HideTournament = HideTournamentEnabled && windfallSetting.HideTournamentChecked;
                ReconnectionRuleViewModel.SelectedKey = windfallSetting.ReconnectionAccessRule;
            }
        }

        public void SetAccessRules(IReadOnlyList<BLAccessRuleItem> accessRules)
        {
            if (AccessRulesVisible == false)
            {
                return;
            }

            RegistrationRuleViewModel.SetData(accessRules);
            // The reconnection selector reuses the registration selector's item list, so both
            // offer the same rules.
            ReconnectionRuleViewModel.Items = RegistrationRuleViewModel.Items;
        }

        /// <summary>
        /// When access rules are hidden, both rules and the hide flag are cleared so none stay in
        /// the saved setting. Otherwise hide is stored only when the toggle is both enabled and
        /// checked.
        /// </summary>
        public void Save(PokerWindfallSetting windfallSetting)
        {
            windfallSetting.ChatAccessibility = SelectedChatAccessibility;
            if (AccessRulesVisible)
            {
                windfallSetting.ReconnectionAccessRule = ReconnectionRuleViewModel.SelectedKey;
                windfallSetting.AccessRule = RegistrationRuleViewModel.SelectedKey;
                windfallSetting.HideTournamentChecked = HideTournamentEnabled && HideTournament;
            }
            else
            {
                windfallSetting.ReconnectionAccessRule = null;
                windfallSetting.AccessRule = null;
                windfallSetting.HideTournamentChecked = false;
            }
        }

        public void SetViewMode()
        {
            // The chained assignment marks both selectors and this view model read-only. The hide
            // toggle is also disabled.
            ReconnectionRuleViewModel.IsReadOnly = RegistrationRuleViewModel.IsReadOnly = IsReadOnly = true;
            HideTournamentEnabled = false;
        }
    }
}
