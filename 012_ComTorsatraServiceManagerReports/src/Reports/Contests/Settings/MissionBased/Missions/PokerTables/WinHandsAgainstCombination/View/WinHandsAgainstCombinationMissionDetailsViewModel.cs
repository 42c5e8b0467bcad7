/*
 * Editor for Win Hands Against Combination missions that adds a cards combination picker to the
 * game type and count kept by its base class. The selected combination is held in
 * CardsCombinationViewModel rather than here. Every game type change is passed on to that picker
 * together with the matching configuration entry. SetMission and SaveMission first let the base
 * copy game type, count, filter and table conditions, then move the combination and the pocket
 * cards into or out of the picker.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.PokerTables.WinHandsAgainstCombination.View
{
    using System.Collections.Generic;
    using ServiceManager.Reports.Common;
    using Common.CardsCombination.View;
    using BizLogic;
    using Helpers;
    using UIComponents.WPF;
    using PokerTables.View;
    using Name;

    internal class WinHandsAgainstCombinationMissionDetailsViewModel :
        PokerTablesCardsCombinationMissionDetailsViewModel<WinHandsAgainstCombinationMission>
    {
        public WinHandsAgainstCombinationMissionDetailsViewModel(
            CardsCombinationViewModel cardsCombinationViewModel,
            PokerTablesFilterViewModel pokerTablesFilterViewModel,
            BLSessionData sessionData)
            : base(pokerTablesFilterViewModel, sessionData)
        {
            CardsCombinationViewModel = cardsCombinationViewModel;
        }

        public CardsCombinationViewModel CardsCombinationViewModel { get; }

        private BLBaseGUID SelectedCombination
        {
            get => CardsCombinationViewModel.SelectedCombination;
            set => CardsCombinationViewModel.SelectedCombination = value;
        }

        public override WebDocPage WebDocPage => WebDocPages.DOCS_URL_CONTESTS_MB_WIN_HANDS_AGAINST_COMBINATION;

        /// <summary>
        /// Called by the base after each real change of SelectedGameType, including the default set
        /// during Init.
        /// </summary>
        protected override void GameTypeChanged(Reports.Contests.Settings.SpecificCombination.SclGameTypeConfig gameConfig)
        {
            CardsCombinationViewModel.GameTypeChanged(SelectedGameType, gameConfig);
        }

        public override void SetReadOnly(bool isReadonly)
        {
            base.SetReadOnly(isReadonly);

            CardsCombinationViewModel.IsReadOnly = isReadonly;
        }

        /// <summary>
        /// Built from the current editor values; the constructor receives no pocket cards.
        /// </summary>
        protected override WinHandsAgainstCombinationMission CreateMission(IReadOnlyList<MissionName> names)
        {
            return new WinHandsAgainstCombinationMission(
                names,
                SelectedGameType,
                CombinationsNumber,
                SelectedCombination);
        }

        protected override void SetMission(WinHandsAgainstCombinationMission mission)
        {
            base.SetMission(mission);

            SelectedCombination = mission.Combination;
            CardsCombinationViewModel.SetData(mission.PocketCardsCombination);
        }

        protected override void SaveMission(WinHandsAgainstCombinationMission mission)
        {
            base.SaveMission(mission);

            mission.Combination = SelectedCombination;
            // Save writes into the mission's existing PocketCardsCombination object instead of
            // replacing it.
            CardsCombinationViewModel.Save(mission.PocketCardsCombination);
        }
    }
}
