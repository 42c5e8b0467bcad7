/*
 * Backs the high hand bonus contest editor. SetData must run first: it stores the per-game-type
 * configs and fills the game type list. Running ChangeGameTypeCommand then reads the config for
 * the selected game type. From it, the command rebuilds the grouped minimum-combination selector,
 * shows or hides the pocket-cards option and rewrites the win-without-showdown caption.
 * SetParameters loads saved settings into these properties, SetDefault resets them, and Save packs
 * the current state into a PokerHighHandBonusContestSettingParameters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.UacFilters;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.View.Parameters;
using Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.Rules;
using Com.Torsatra.ServiceManager.UIComponents.WPF.GroupedSingleSelectorControl;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.PokerHighHandBonusParameters.View
{
    internal class HighHandBonusViewModel : CombinationContestParametersViewModel
    {
        /// <summary>
        /// Stays null until SetData runs. GameTypeChanged indexes it by SelectedGameType, so the
        /// selected game type must be one of its keys or the lookup throws KeyNotFoundException.
        /// </summary>
        private IReadOnlyDictionary<BLBaseGUID, HighHandBonusGameTypeConfig> highHandBonusGameTypeConfigs;

        private bool mustIncludeCards;
        private bool mustIncludeCardsVisible;
        private bool winWithoutShowdown;

        /// <summary>
        /// Used only to tell whether the selected game type is TeenPatti, which changes the card
        /// count in the caption.
        /// </summary>
        private readonly BLClubGameTypes clubGameTypes;

        private string winWithoutShowdownCaption;

        public HighHandBonusViewModel(TablesFilterViewModel tablesFilterViewModel,
                                      AccessRuleSingleSelectionViewModel playersFilterViewModel,
                                      BLClubGameTypes clubGameTypes) : 
            base(tablesFilterViewModel, playersFilterViewModel)
        {
            // Created once and reused: every game type change re-initialises this same selector
            // rather than replacing it.
            MinCombinationViewModel = new GroupedSingleSelectViewModel<BLBaseGUID>();
            // Bound to game type changes; it reconfigures the combination list and dependent
            // options for the newly selected type.
            ChangeGameTypeCommand = new DelegateCommand(GameTypeChanged);
            this.clubGameTypes = clubGameTypes;
        }

        public System.Windows.Input.ICommand ChangeGameTypeCommand { get; }
        
        public GroupedSingleSelectViewModel<BLBaseGUID> MinCombinationViewModel { get; }

        public bool MustIncludeCards
        {
            get => mustIncludeCards;
            set => SetPropertyValue(ref mustIncludeCards, value);
        }

        public bool MustIncludeCardsVisible
        {
            get => mustIncludeCardsVisible;
            set => SetPropertyValue(ref mustIncludeCardsVisible, value);
        }

        public bool WinWithoutShowdown
        {
            get => winWithoutShowdown;
            set => SetPropertyValue(ref winWithoutShowdown, value);
        }

        public string WinWithoutShowdownCaption
        {
            get => winWithoutShowdownCaption;
            set => SetPropertyValue(ref winWithoutShowdownCaption, value);
        }

        public override bool RegistrationRequiredEnabled => false;

        public override WebDocPage DocLink => WebDocPages.DOCS_URL_CONTESTS_HHB_START;

        /// <summary>
        /// Runs on every game type change and always moves the combination selection to the first
        /// entry, so a previously chosen combination is lost.
        /// </summary>
        private void GameTypeChanged()
        {
            var highHand = highHandBonusGameTypeConfigs[SelectedGameType];

            // Groups the combinations by their Group value into group → (id → name) maps. The
            // inner ToDictionary throws if two combinations in the same group share an Id.
            var groups = highHand.MinCombinations
                                 .GroupBy(combination => combination.Group)
                                 .ToDictionary(
                                     grouping => grouping.Key,
                                     grouping => (IReadOnlyDictionary<BLBaseGUID, string>) grouping.ToDictionary(
                                         c => c.Id,
                                         c => c.Name));

            MinCombinationViewModel.Init(groups);
            MinCombinationViewModel.SelectFirst();

            // The "both pocket cards" option is shown only when the game type's config asks for
            // it; MustIncludeCards keeps its value while hidden and is still saved.
            MustIncludeCardsVisible = highHand.ShowBothPocketCardsFlag;

            // For example, TeenPatti gives the caption "or win the hand with 3-card combination
            // when other players folded"; every other game type uses 5.
            int seCombinationCardCount = SelectedGameType.Equals(clubGameTypes.TeenPatti) ? 3 : 5;

            WinWithoutShowdownCaption = $"or win the hand with {seCombinationCardCount}" +
                                        $"-card combination when other players folded";
        }

        public override void SetData(ContestEditorConfig contestEditorConfig)
        {
            highHandBonusGameTypeConfigs = contestEditorConfig.HighHandBonusGameTypeConfigs;

            // Maps each game type GUID to its display name for the combo box. The keys come from a
            // dictionary, so they are unique.
            var guidNames = highHandBonusGameTypeConfigs.ToDictionary(pair => pair.Key, pair => pair.Value.GameTypeName);

            GameTypes = ComboUtils.GetGuidItemViewModels(guidNames);
        }

        public override void SetDefault(ContestSettingBean bean)
        {
            base.SetDefault(bean);
            MinRake = 0;
            // Win-without-showdown is on by default; the base defaults are applied first and the
            // two overrides after them.
            WinWithoutShowdown = true;
        }

        public override void SetParameters(ContestSettingParameters contestSettingParameters)
        {
            // Throws InvalidCastException if given parameters of any other contest type.
            PokerHighHandBonusContestSettingParameters parameters = (PokerHighHandBonusContestSettingParameters) contestSettingParameters;

            SelectedGameType = parameters.GameType;
            MinThreeActivePlayers = parameters.MinThreeActivePlayers;
            MinRake = parameters.MinRake;
            MustIncludeCards = parameters.CombinationMustIncludeBothPocketCards;
            WinWithoutShowdown = parameters.WinWithoutShowdown;

            // Assigned after the game type because GameTypeChanged resets the selection to the
            // first combination. Applying the saved key last keeps it if that reset runs when the
            // game type is set.
            MinCombinationViewModel.SelectedKey = parameters.MinCombination;
        }

        public override ContestSettingParameters Save()
        {
            // Writes the currently selected combination key and the three flags back, mirroring
            // what SetParameters reads.
            return new PokerHighHandBonusContestSettingParameters(SelectedGameType, MinCombinationViewModel.SelectedKey, MinThreeActivePlayers)
            {
                MinRake = MinRake,
                WinWithoutShowdown = WinWithoutShowdown,
                CombinationMustIncludeBothPocketCards = MustIncludeCards
            };
        }
    }
}
