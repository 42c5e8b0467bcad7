/*
 * Provides the WPF editor and its view model for a high-hand contest. The view model keeps one
 * list of combination and reward rows per game type. Rows enter that store from SetParameters,
 * from GameTypeChanged as generated defaults, or from CombinationsAndRewardsChangedMessage sent
 * over the shared messenger. The view model has a required call order. Init creates the wallet
 * multipliers store that SetParameters, OpenMultipliers and Save use, and SetData loads the
 * configs that GameTypeChanged, OpenRewards and SetParameters index into. Save builds parameters
 * from the selected game type's rows and adds the wallet multipliers only when
 * DifferRewardByTableStakes is on.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.View.Parameters;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.Multipliers;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.Multipliers.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.UacFilters;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;
using ValidationError = Com.Torsatra.ServiceManager.UIComponents.WPF.Validation.ValidationError;
using DevExpress.Mvvm;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Input;
using BLBaseGUID = Com.Torsatra.ServiceManager.BizLogic.BLBaseGUID;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.AccumulateLbpParameters.View {
    /// <summary>
    /// Carries the edited rows together with the game type they belong to, so the receiver can
    /// store them under that game type even if the selection has changed since the form opened.
    /// </summary>
    class CombinationsAndRewardsChangedMessage {
        public CombinationsAndRewardsChangedMessage(BLBaseGUID gameType, IReadOnlyList<CombinationsAndRewardsTableRow> combinationsAndRewardsTableRows) {
            GameType = gameType;
            CombinationsAndRewardsTableRows = combinationsAndRewardsTableRows;
        }
        public BLBaseGUID GameType { get; }
        public IReadOnlyList<CombinationsAndRewardsTableRow> CombinationsAndRewardsTableRows { get; }
    }
    
    /// <summary>
    /// Interaction logic for HighCombinationView.xaml
    /// </summary>
    public partial class HighCombinationView : UserControl {
        public HighCombinationView() {
            InitializeComponent();
        }
    }
    /// <summary>
    /// The view model owns the per-game-type row store and the wallet multipliers, and it opens the
    /// multipliers form and the rewards form as separate windows.
    /// </summary>
    class HighCombinationViewModel : CombinationContestParametersViewModel {
        readonly IMessenger messenger;
        const string TABLES_STAKE_MULTIPLIERS = "Tables stake multipliers";
        const string EARNED_LBP_MULTIPLIER = "Earned LBP multiplier";
        const string DESCRIPTION = "Players' prizes will be multiplied according table high stake";
        IReadOnlyDictionary<BLBaseGUID, HclGameTypeConfig> configs;
        IReadOnlyDictionary<BLBaseGUID, string> wallets;
        bool differRewardByTableStakes;
        bool mustIncludeCards;
        bool mustIncludeCardsVisible;
        bool playerMustGoToShowdown;
        readonly BLClubGameTypes clubGameTypes;
        WalletMultipliersDictionary walletMultipliersDictionary;
        /// <summary>
        /// The store keeps rows for every game type that has been visited, so switching back to a
        /// game type restores its earlier edits. Only the selected game type's rows are saved.
        /// </summary>
        readonly IDictionary<BLBaseGUID, IReadOnlyList<CombinationsAndRewardsTableRow>> combinationsAndRewardsTableRowsByGameTypes;
        BLBaseGUID defaultWalletId;

        /// <summary>
        /// These are five threshold and multiplier pairs, running from 0.01 to 100 with multipliers
        /// 1 to 5. They seed the WalletMultipliersDictionary in Init and are also passed to the
        /// multipliers form.
        /// </summary>
        readonly IReadOnlyList<ThresholdMultiplier> defaultMultipliers = new[] {
            new ThresholdMultiplier(0.01m, 1m),
            new ThresholdMultiplier(0.1m, 2m),
            new ThresholdMultiplier(1m, 3m),
            new ThresholdMultiplier(10m, 4m),
            new ThresholdMultiplier(100m, 5m),
        };

        public HighCombinationViewModel(
            TablesFilterViewModel tablesFilterViewModel,
            AccessRuleSingleSelectionViewModel playersFilterViewModel,
            IMessenger messenger,
            BLClubGameTypes clubGameTypes) : base(tablesFilterViewModel, playersFilterViewModel) {
            this.messenger = messenger;
            this.clubGameTypes = clubGameTypes;
            // The registration lives as long as the messenger keeps this view model, and rows
            // saved from a rewards form are applied to the game type the form was opened for.
            messenger.Register<CombinationsAndRewardsChangedMessage>(this, OnSaveCombinationsAndRewards);
            combinationsAndRewardsTableRowsByGameTypes = new Dictionary<BLBaseGUID, IReadOnlyList<CombinationsAndRewardsTableRow>>();
            ChangeGameTypeCommand = new DelegateCommand(GameTypeChanged);
            OpenMultipliersCommand = new DelegateCommand(OpenMultipliers);
            OpenRewardsCommand = new DelegateCommand(OpenRewards);
        }
        public ICommand ChangeGameTypeCommand { get; }
        public ICommand OpenMultipliersCommand { get; }
        public ICommand OpenRewardsCommand { get; }
        public bool DifferRewardByTableStakes {
            get => differRewardByTableStakes;
            set => this.SetPropertyValue(ref differRewardByTableStakes, value);
        }
        public bool MustIncludeCards {
            get => mustIncludeCards;
            set => this.SetPropertyValue(ref mustIncludeCards, value);
        }
        public bool MustIncludeCardsVisible {
            get => mustIncludeCardsVisible;
            set => this.SetPropertyValue(ref mustIncludeCardsVisible, value);
        }
        public bool PlayerMustGoToShowdown {
            get => playerMustGoToShowdown;
            set => this.SetPropertyValue(ref playerMustGoToShowdown, value);
        }

        /// <summary>
        /// Reading this property for a game type that is not yet in the store throws
        /// KeyNotFoundException. GameTypeChanged or SetParameters must therefore add the selected
        /// game type first.
        /// </summary>
        IReadOnlyList<CombinationsAndRewardsTableRow> CombinationsAndRewards {
            get => combinationsAndRewardsTableRowsByGameTypes[SelectedGameType];
            set => combinationsAndRewardsTableRowsByGameTypes[SelectedGameType] = value;
        }

        public override WebDocPage DocLink => WebDocPages.DOCS_URL_CONTESTS_HCL_START;

        /// <summary>
        /// The form receives the current per-wallet dictionary and reports edits back through the
        /// Save callback, SaveMultipliersByHighStakes. In read-only mode the same form is shown
        /// with its controls locked.
        /// </summary>
        void OpenMultipliers() {
            var multipliersBean = new TablesStakeMultipliersBean {
                Caption = TABLES_STAKE_MULTIPLIERS,
                Description = DESCRIPTION,
                MultiplierColumnCaption = EARNED_LBP_MULTIPLIER,
                WalletMultipliersDictionary = walletMultipliersDictionary.Dictionary,
                EnableFractionalMultiplier = true,
                Wallets = wallets,
                DefaultWalletId = defaultWalletId,
                Save = SaveMultipliersByHighStakes,
            };
            var pointsMultipliersViewModel = new PointsMultipliersViewModel();
            pointsMultipliersViewModel.Init(multipliersBean);
            var pointsMultipliersForm = new TablesStakeMultipliersForm(pointsMultipliersViewModel, defaultMultipliers);
            if (IsReadOnly) {
                DevExpressControlHelper.SetReadonly(pointsMultipliersForm);
            }
            pointsMultipliersForm.Show();
        }

        /// <summary>
        /// Replaces the whole per-wallet dictionary with the one from the form instead of merging
        /// the two.
        /// </summary>
        void SaveMultipliersByHighStakes(IDictionary<BLBaseGUID, PointsMultipliers> multipliersByHighStakes) {
            walletMultipliersDictionary.Dictionary = multipliersByHighStakes;
        }

        /// <summary>
        /// The config lookup throws if SetData has not run or if the game type is missing from
        /// configs. Default rows are generated only the first time a game type is seen, so existing
        /// edits are never overwritten.
        /// </summary>
        void GameTypeChanged() {
            var hclGameTypeConfig = configs[SelectedGameType];
            if (!combinationsAndRewardsTableRowsByGameTypes.ContainsKey(SelectedGameType)) {
                var isTeenPatti = SelectedGameType.Equals(clubGameTypes.TeenPatti);
                var combinationIds = hclGameTypeConfig.Combinations.Keys.ToList();
                combinationsAndRewardsTableRowsByGameTypes.Add(SelectedGameType,
                    InitCombinationsAndRewards(combinationIds, isTeenPatti));
            }
            MustIncludeCardsVisible = hclGameTypeConfig.ShowBothPocketCardsFlag;
        }

        /// <summary>
        /// Numbers the rows from 1 in the order of the config's combination keys. Fold and win
        /// points equal that position. Loss points also equal it, except that the last row gets
        /// null unless the game is Teen Patti. For example, four combinations give fold and win
        /// points of 1, 2, 3, 4 and loss points of 1, 2, 3, null; for Teen Patti the loss points
        /// are 1, 2, 3, 4.
        /// </summary>
        static IReadOnlyList<CombinationsAndRewardsTableRow> InitCombinationsAndRewards(IReadOnlyList<BLBaseGUID> combinationIds, bool isTeenPatti) {
            var combinationsAndRewardsTableRows = new List<CombinationsAndRewardsTableRow>();
            var i = 0;
            var combinationsCount = combinationIds.Count;
            foreach (var combinationId in combinationIds) {
                i++;
                var pointsForLoss = i == combinationsCount && !isTeenPatti ? (int?) null : i;

                var combinationsAndRewardsTableRow = new CombinationsAndRewardsTableRow(combinationId) {
                    PointsForFold = i,
                    PointsForLoss = pointsForLoss,
                    PointsForWin = i
                };
                combinationsAndRewardsTableRows.Add(combinationsAndRewardsTableRow);
            }

            return combinationsAndRewardsTableRows;
        }

        /// <summary>
        /// The rewards view model gets the same messenger, the selected game type's rows, and that
        /// game type's combinations. Saved edits come back through OnSaveCombinationsAndRewards.
        /// </summary>
        void OpenRewards() {
            var hclGameTypeConfig = configs[SelectedGameType];
            var combinationsAndRewardsTableViewModel = new CombinationsAndRewardsTableViewModel(messenger);
            combinationsAndRewardsTableViewModel.Init(CombinationsAndRewards, hclGameTypeConfig.Combinations, hclGameTypeConfig.GameType);
            var combinationsAndRewardsForm = new CombinationsAndRewardsForm(combinationsAndRewardsTableViewModel, clubGameTypes);
            if (IsReadOnly) {
                DevExpressControlHelper.SetReadonly(combinationsAndRewardsForm);
            }
            combinationsAndRewardsForm.Show();
        }

        void OnSaveCombinationsAndRewards(CombinationsAndRewardsChangedMessage combinationsAndRewardsChangedMessage) {
            // Replaces the rows for the game type the rewards form was opened for.
            combinationsAndRewardsTableRowsByGameTypes[combinationsAndRewardsChangedMessage.GameType] = combinationsAndRewardsChangedMessage.CombinationsAndRewardsTableRows;
        }

        /// <summary>
        /// Creates the wallet multipliers store from the default thresholds and the wallet ids.
        /// Until this runs, SetParameters, OpenMultipliers and Save would dereference a null store.
        /// </summary>
        public override void Init(ContestSettingBean bean) {
            base.Init(bean);
            defaultWalletId = bean.DefaultWalletId;
            wallets = bean.CashTokenWalletCurrencyCodes;
            walletMultipliersDictionary = new WalletMultipliersDictionary(defaultMultipliers, wallets.Keys.ToList());
        }

        /// <summary>
        /// Fills the game type combo from the config names, keyed by the game type GUID.
        /// </summary>
        public override void SetData(ContestEditorConfig contestEditorConfig) {
            configs = contestEditorConfig.HclGameTypeConfigs;
            var dictionary = configs.ToDictionary(pair => pair.Key, pair => pair.Value.GameTypeName);
            GameTypes = ComboUtils.GetGuidItemViewModels(dictionary);
        }

        /// <summary>
        /// For a new contest, all three flags start on and the minimum rake starts at 0.01, which
        /// passes ValidateProperty.
        /// </summary>
        public override void SetDefault(ContestSettingBean bean) {
            base.SetDefault(bean);
            MustIncludeCards = true;
            PlayerMustGoToShowdown = true;
            DifferRewardByTableStakes = true;
            MinRake = 0.01m;
        }

        /// <summary>
        /// The cast throws InvalidCastException for any other parameters type. The rows are stored
        /// before SelectedGameType changes, so a later GameTypeChanged for this game type finds
        /// them and does not replace them with defaults.
        /// </summary>
        public override void SetParameters(ContestSettingParameters contestSettingParameters) {
            var hclParameters = (HighHandAccumulateLbpContestSettingParameters) contestSettingParameters;
            combinationsAndRewardsTableRowsByGameTypes[hclParameters.GameType] = hclParameters.CombinationsAndRewards;
            SelectedGameType = hclParameters.GameType;
            MinThreeActivePlayers = hclParameters.MinThreeActivePlayers;
            MinRake = hclParameters.MinRake;
            PlayerMustGoToShowdown = hclParameters.PlayerMustWentToShowdown;
            MustIncludeCardsVisible = configs[hclParameters.GameType].ShowBothPocketCardsFlag;
            MustIncludeCards = hclParameters.CombinationMustIncludeBothPocketCards;
            // Multiplier differentiation is switched on exactly when saved multipliers exist, so
            // an empty list reads back as off.
            DifferRewardByTableStakes = hclParameters.PointsMultipliers.Any();
            walletMultipliersDictionary.SetPointsMultipliers(hclParameters.PointsMultipliers);
        }

        /// <summary>
        /// When DifferRewardByTableStakes is off, no multipliers are set, even if the dictionary
        /// still holds values. This means turning the flag off discards them from the saved result.
        /// </summary>
        public override ContestSettingParameters Save() {
            var hclParameters =
                new HighHandAccumulateLbpContestSettingParameters(SelectedGameType, CombinationsAndRewards, MinThreeActivePlayers, MinRake) {
                    PlayerMustWentToShowdown = PlayerMustGoToShowdown,
                    CombinationMustIncludeBothPocketCards = MustIncludeCards
                };
            if (DifferRewardByTableStakes) {
                hclParameters.SetPointsMultipliers(walletMultipliersDictionary.Dictionary.Values.ToList());
            }
            return hclParameters;
        }

        /// <summary>
        /// Only MinRake is checked here, and the error is raised when it equals zero.
        /// </summary>
        protected override IEnumerable<ValidationError> ValidateProperty(string propertyName) {
            if (propertyName == nameof(MinRake) && MinRake == decimal.Zero) {
                yield return new ValidationError("Min rake must be positive", false);
            }
        }
    }
}
