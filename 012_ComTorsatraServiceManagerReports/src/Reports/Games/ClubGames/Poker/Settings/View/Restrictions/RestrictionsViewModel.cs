/*
 * Edits the restriction part of a poker table group setting: chat accessibility, seat and
 * reconnection access rules, a hide-table flag and an optional password. SetPreset fills the chat
 * choices and, when the access-rules feature is on and rules are loaded, the rule lists. After
 * that, SetSettings or SetDefault fills the values, and Save copies them back into the setting.
 * Messenger notifications keep the hide-table flag in step with the seat rule, and they uncheck
 * the password option when the game type moves from ChinesePoker to Poker.
 */
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Common.Games;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.TableGroups;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.Password;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Common.Messages;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Password;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;
using System.Collections.ObjectModel;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Restrictions
{
    internal class RestrictionsViewModel : BasePokerTableGroupViewModel
    {
        /// <summary>
        /// One of these two words is exposed through TableOrPoolString for the view's text;
        /// SetBoostMode switches it from table to pool.
        /// </summary>
        private const string TABLE = "table";
        private const string POOL = "pool";

        /// <summary>
        /// Read once in the constructor, so toggling the feature later has no effect on an existing
        /// instance; when false, access rules and HideTable are neither loaded nor saved.
        /// </summary>
        private readonly bool accessRulesFeatureEnabled;

        private readonly RestrictionsService restrictionsService;

        public RestrictionsViewModel(IMessenger messenger, TableGroupFeatureManagerService featureManagerService, PlayerAccessRuleNavigationService accessRuleNavigationService, PasswordService passwordService, RestrictionsService restrictionsService, PasswordAdditionalViewModel passwordViewModel)
        {
            this.restrictionsService = restrictionsService;
            accessRulesFeatureEnabled = featureManagerService.AccessRulesFeatureEnabled;

            // Only the seat selector receives the messenger; the reconnection selector is created
            // with null and shares the seat selector's rule items later in LoadRules.
            TakeSeatViewModel = new AccessRuleSingleSelectionViewModel(accessRuleNavigationService, messenger) { AllowNullItem = true };
            ReconnectionViewModel = new AccessRuleSingleSelectionViewModel(accessRuleNavigationService, null) { AllowNullItem = true };

            PasswordViewModel = passwordViewModel;

            messenger.Register<AccessRuleChangedMessage>(this, AccessRuleChanged);
            messenger.Register<GameMetaTypeChangedMessage>(this, OnGameMetaTypeChangedMessage);

            TableOrPoolString = TABLE;
        }

        private void OnGameMetaTypeChangedMessage(GameMetaTypeChangedMessage obj)
        {
            // Only the ChinesePoker-to-Poker transition unchecks the password. wasGameMetaType
            // holds the enum's default value until the first message arrives.
            if (wasGameMetaType == GameMetaType.ChinesePoker && obj.GameMetaType == GameMetaType.Poker)
            {
                PasswordViewModel.OptionChecked = false;
            }

            wasGameMetaType = obj.GameMetaType;
        }

        private void AccessRuleChanged(AccessRuleChangedMessage message)
        {
            // Trace: the hide option is disabled and a seat rule gets chosen, so HideTableEnabled
            // becomes true and, because it was false, HideTable is switched on. If the rule is
            // then cleared, the first branch is skipped and the second forces HideTable to false.
            // With no rule before or after, HideTable is set true and then immediately false.
            var previousHideTableEnabled = HideTableEnabled;
            HideTableEnabled = !(TakeSeatViewModel.SelectedKey is null);
            if (!previousHideTableEnabled)
            {
                HideTable = true;
            }

            if (!HideTableEnabled)
            {
                HideTable = false;
            }
        }

        public AccessRuleSingleSelectionViewModel TakeSeatViewModel { get; set; }

        public AccessRuleSingleSelectionViewModel ReconnectionViewModel { get; set; }

        public PasswordAdditionalViewModel PasswordViewModel { get; set; }

        private BLBaseGUID selectedAccess;

        public BLBaseGUID SelectedAccess
        {
            get => selectedAccess;
            set => SetPropertyValue(ref selectedAccess, value, nameof(SelectedAccess));
        }

        private ObservableCollection<GuidItemViewModel> chatAccess;
        public ObservableCollection<GuidItemViewModel> ChatAccess
        {
            get => chatAccess;
            set => SetPropertyValue(ref chatAccess, value, nameof(ChatAccess));
        }

        private bool hideTableEnabled;
        public bool HideTableEnabled
        {
            get => hideTableEnabled;
            set => SetPropertyValue(ref hideTableEnabled, value, nameof(HideTableEnabled));
        }

        private bool hideTable;
        public bool HideTable
        {
            get => hideTable;
            set => SetPropertyValue(ref hideTable, value, nameof(HideTable));
        }

        private string tableOrPoolString;
        public string TableOrPoolString
        {
            get => tableOrPoolString;
            private set => SetPropertyValue(ref tableOrPoolString, value, nameof(TableOrPoolString));
        }

        public override void SetPreset(PokerTableGroupPresets presets)
        {
            LoadChatAccess();

            // When the feature is off or the rules are not loaded, the rule selectors keep
            // whatever items they already had.
            var accessRules = presets.AccessRules;
            if (accessRulesFeatureEnabled && accessRules.IsLoaded)
            {
                LoadRules(accessRules.Value);
            }
        }

        public override void SetSettings(PokerTableGroupSetting pokerTableGroupSetting)
        {
            // A null or empty stored password both count as no password.
            PasswordViewModel.OptionChecked = !string.IsNullOrEmpty(pokerTableGroupSetting.Password);
            PasswordViewModel.PasswordEditViewModel.Password = pokerTableGroupSetting.Password;

            SelectedAccess = pokerTableGroupSetting.ChatAccessibility;
            if (accessRulesFeatureEnabled)
            {
                TakeSeatViewModel.SelectedKey = pokerTableGroupSetting.AccessRuleId;
                // The stored flag survives only if the hide option is enabled at this point, so a
                // stored true with no enabled option loads as false.
                HideTable = HideTableEnabled && pokerTableGroupSetting.HideTable;
                ReconnectionViewModel.SelectedKey = pokerTableGroupSetting.ReconnectionAccessRuleId;
            }

            if (PasswordViewModel.OptionChecked)
            {
                PasswordViewModel.PasswordEditViewModel.Password = pokerTableGroupSetting.Password;
            }
        }

        public override void SetDefault()
        {
            // Needs SetPreset to have run first: a null ChatAccess makes First throw
            // ArgumentNullException, and an empty one throws InvalidOperationException. The
            // default is whichever chat entry the service returned first.
            SelectedAccess = ChatAccess.First().Key;
            HideTable = false;
        }

        public override void SetViewMode()
        {
            // View mode locks this model and each nested editor, including the password editor
            // inside PasswordViewModel.
            IsReadOnly = true;
            TakeSeatViewModel.IsReadOnly = true;
            ReconnectionViewModel.IsReadOnly = true;
            PasswordViewModel.IsReadOnly = true;
            PasswordViewModel.PasswordEditViewModel.IsReadOnly = true;
        }

        public override void SetBoostMode()
        {
            // Boost mode hides the password option and changes the displayed word to pool.
            PasswordViewModel.OptionVisible = false;
            TableOrPoolString = POOL;
        }

        public override void Save(PokerTableGroupSetting pokerTableGroupSetting)
        {
            pokerTableGroupSetting.ChatAccessibility = SelectedAccess;

            if (accessRulesFeatureEnabled)
            {
                // When the feature is off, the setting's access rule IDs and HideTable are left as
                // they were, not cleared.
                pokerTableGroupSetting.AccessRuleId = TakeSeatViewModel.SelectedKey;
                pokerTableGroupSetting.ReconnectionAccessRuleId = ReconnectionViewModel.SelectedKey;

                pokerTableGroupSetting.HideTable = HideTableEnabled && HideTable;
            }

            // An unchecked option saves null rather than an empty string, and SetSettings reads
            // both the same way.
            pokerTableGroupSetting.Password = PasswordViewModel.OptionChecked ? PasswordViewModel.PasswordEditViewModel.Password : null;
        }

        private void LoadChatAccess()
        {
            // A fresh collection is created on each call, so repeated SetPreset calls do not
            // duplicate entries. Entries keep the enumeration order of the service's dictionary,
            // which decides the default in SetDefault.
            ChatAccess = new ObservableCollection<GuidItemViewModel>();
            foreach (var zone in restrictionsService.GetChatDictionary())
            {
                ChatAccess.Add(new GuidItemViewModel(zone.Key, zone.Value, true, true));
            }
        }

        private void LoadRules(System.Collections.Generic.IReadOnlyList<BLAccessRuleItem> accessRules)
        {
            // A null rule list becomes an empty list, so SetData always receives a list.
            var list = accessRules ?? new System.Collections.Generic.List<BLAccessRuleItem>();

            TakeSeatViewModel.SetData(list);
            // The reconnection selector reuses the seat selector's Items instead of loading the
            // rules separately.
            ReconnectionViewModel.Items = TakeSeatViewModel.Items;
        }

        /// <summary>
        /// Holds the previous game type so OnGameMetaTypeChangedMessage can detect the
        /// ChinesePoker-to-Poker change.
        /// </summary>
        private GameMetaType wasGameMetaType;
    }
}
