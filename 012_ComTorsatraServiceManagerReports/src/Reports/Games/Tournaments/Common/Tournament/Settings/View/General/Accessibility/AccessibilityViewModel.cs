/*
 * Edits a tournament's accessibility settings: chat accessibility, registration and reconnection
 * access rules, a hide-tournament flag and a password child view model. Load must run first,
 * because the AccessRulesVisible value it sets gates SetAccessRules, Init and Save. Init copies a
 * stored setting into the properties, and Save writes them back to the base class's
 * tournamentSetting. When rules are hidden, Save clears the rule fields. An
 * AccessRuleChangedMessage recomputes whether hiding the tournament is available.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Password;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Accessibility
{
    class AccessibilityViewModel : BaseTournamentSettingViewModel
    {
        /// <summary>
        /// Both selectors accept a null selection, which SetDefault uses for no rule; only the
        /// registration selector gets the messenger. PasswordViewModel is not created here, so it
        /// must be assigned before Load, Init or Save dereference it.
        /// </summary>
        public AccessibilityViewModel(AccessRuleNavigationService accessRuleNavigationService, IMessenger messenger)
        {
            RegistrationRuleViewModel = new AccessRuleSingleSelectionViewModel(accessRuleNavigationService, messenger) { AllowNullItem = true };
            ReconnectionRuleViewModel = new AccessRuleSingleSelectionViewModel(accessRuleNavigationService) { AllowNullItem = true };
            messenger.Register<AccessRuleChangedMessage>(this, AccessRuleChanged);
        }

        /// <summary>
        /// Hiding is possible only while a registration rule is selected. Traces: no rule to a rule
        /// turns HideTournament on, and a rule to no rule turns it off. No rule to no rule sets it
        /// true then false, ending false, and a rule to a rule leaves it unchanged. The second
        /// check must follow the first so the no-rule case ends false.
        /// </summary>
        private void AccessRuleChanged(AccessRuleChangedMessage message)
        {
            var wasEnabled = HideTournamentEnabled;
            HideTournamentEnabled = RegistrationRuleViewModel.SelectedKey != null;
            if (!wasEnabled) HideTournament = true;//activate when first time HideTournament becomes enabled
            if (!HideTournamentEnabled) HideTournament = false; //and deactivate when disabled
        }

        public AccessRuleSingleSelectionViewModel RegistrationRuleViewModel { get; }
        public AccessRuleSingleSelectionViewModel ReconnectionRuleViewModel { get; }
        public PasswordViewModel PasswordViewModel { get; set; }

        private bool accessRulesVisible;
        public bool AccessRulesVisible
        {
            get => accessRulesVisible;
            set => SetPropertyValue(nameof(AccessRulesVisible), ref accessRulesVisible, value);
        }

        private ObservableCollection<GuidItemViewModel> chatAccessibilities;
        public ObservableCollection<GuidItemViewModel> ChatAccessibilities
        {
            get => chatAccessibilities;
            set => SetPropertyValue(nameof(ChatAccessibilities), ref chatAccessibilities, value);
        }

        private BLBaseGUID selectedChatAccessibility;
        public BLBaseGUID SelectedChatAccessibility
        {
            get => selectedChatAccessibility;
            set => SetPropertyValue(nameof(SelectedChatAccessibility), ref selectedChatAccessibility, value);
        }

        private global::Com.Torsatra.ServiceManager.Reports.Common.ServerConstants.BLSharedTypes SharedTypes => bean.SharedTypes;

        private bool hideTournament;
        public bool HideTournament
        {
            get => hideTournament;
            set => SetPropertyValue(nameof(HideTournament), ref hideTournament, value);
        }

        private bool hideTournamentEnabled;
        public bool HideTournamentEnabled
        {
            get => hideTournamentEnabled;
            set => SetPropertyValue(nameof(HideTournamentEnabled), ref hideTournamentEnabled, value);
        }

        /// <summary>
        /// The three children take this view's read-only state. Only the Regular and SitAndGo
        /// tourney types get a chat list; any other type throws TorsatraException.
        /// </summary>
        public override void Load(TournamentSettingsBean bean)
        {
            base.Load(bean);
            ReconnectionRuleViewModel.IsReadOnly = IsReadOnly;
            RegistrationRuleViewModel.IsReadOnly = IsReadOnly;
            PasswordViewModel.IsReadOnly = IsReadOnly;
            AccessRulesVisible = bean.AccessRulesFeatureEnabled;
            if (TourneyType.Equals(global::Com.Torsatra.ServiceManager.Reports.Common.ServerConstants.TourneyTypes.Regular) ||
                TourneyType.Equals(global::Com.Torsatra.ServiceManager.Reports.Common.ServerConstants.TourneyTypes.SitAndGo))
            {
                ChatAccessibilities = ComboUtils.GetGuidItemViewModels(bean.ChatAccessibility);
            }
            else
            {
                throw new TorsatraException($"Unsupported tourney type: {TourneyType}");
            }
        }

        /// <summary>
        /// Does nothing while access rules are hidden, so Load must run first. The reconnection
        /// selector reuses the registration selector's Items, so both choose from one list filled
        /// once by SetData.
        /// </summary>
        public void SetAccessRules(IReadOnlyList<BLAccessRuleItem> accessRules)
        {
            if (AccessRulesVisible)
            {
                RegistrationRuleViewModel.SetData(accessRules);
                ReconnectionRuleViewModel.Items = RegistrationRuleViewModel.Items;
            }
        }

        /// <summary>
        /// Resets to chat accessibility All and no access rules, with hiding off; the password view
        /// model is left as it is.
        /// </summary>
        public override void SetDefault()
        {
            SelectedChatAccessibility = bean.ChatAccessibilities.All;
            RegistrationRuleViewModel.SelectedKey = null;
            ReconnectionRuleViewModel.SelectedKey = null;
            HideTournament = false;
        }

        /// <summary>
        /// HideTournament is assigned after the registration key, so the stored flag, gated by
        /// HideTournamentEnabled, is the value that remains.
        /// </summary>
        public override void Init(BLBaseTournamentSetting tournamentSetting)
        {
            SelectedChatAccessibility = tournamentSetting.ChatAccessibility;
            if (AccessRulesVisible)
            {
                RegistrationRuleViewModel.SelectedKey = tournamentSetting.AccessRule;
                HideTournament = HideTournamentEnabled && tournamentSetting.HideIfPlayerDoesntPassRule;
                ReconnectionRuleViewModel.SelectedKey = tournamentSetting.ReconnectionAccessRuleId;
            }
            // An empty password type leaves the password view model untouched. A stored NoPassword
            // is shown as SingleForAll without copying text, and a stored SingleForAll is selected
            // with its password. Any other type is selected as is.
            if (!tournamentSetting.PasswordType.Equals(BLBaseGUID.EmptyGuid))
            {
                PasswordViewModel.SelectedPasswordType = tournamentSetting.PasswordType.Equals(bean.PasswordTypes.NoPassword) ? bean.PasswordTypes.SingleForAll : tournamentSetting.PasswordType;
                if (tournamentSetting.PasswordType.Equals(bean.PasswordTypes.SingleForAll))
                {
                    PasswordViewModel.PasswordModel.Password = tournamentSetting.Password;
                }
            }

        }

        /// <summary>
        /// With rules hidden, the rule ids are nulled and hiding is off, so values from an earlier
        /// Init are not written back. HideIfPlayerDoesntPassRule is true only when hiding is both
        /// enabled and checked.
        /// </summary>
        public override void Save()
        {
            tournamentSetting.ChatAccessibility = SelectedChatAccessibility;
            if (AccessRulesVisible)
            {
                tournamentSetting.ReconnectionAccessRuleId = ReconnectionRuleViewModel.SelectedKey;
                tournamentSetting.AccessRule = RegistrationRuleViewModel.SelectedKey;
                tournamentSetting.HideIfPlayerDoesntPassRule = HideTournamentEnabled && HideTournament;
            }
            else
            {
                tournamentSetting.ReconnectionAccessRuleId = null;
                tournamentSetting.AccessRule = null;
                tournamentSetting.HideIfPlayerDoesntPassRule = false;
            }
            // When the option is checked and the type is SingleForAll, the typed password is kept,
            // or GetNewPassword supplies one if it is null or empty. Other types store a null
            // password. When unchecked, only the type becomes NoPassword and Password is not
            // written.
            if (PasswordViewModel.OptionChecked)
            {
                tournamentSetting.PasswordType = PasswordViewModel.SelectedPasswordType;
                if (PasswordViewModel.SelectedPasswordType.Equals(bean.PasswordTypes.SingleForAll))
                {
                    tournamentSetting.Password = !string.IsNullOrEmpty(PasswordViewModel.PasswordModel.Password) ? PasswordViewModel.PasswordModel.Password : PasswordViewModel.GetNewPassword();
                }
                else
                {
                    tournamentSetting.Password = null;
                }
            }
            else
            {
                tournamentSetting.PasswordType = bean.PasswordTypes.NoPassword;
            }
        }
    }
}
