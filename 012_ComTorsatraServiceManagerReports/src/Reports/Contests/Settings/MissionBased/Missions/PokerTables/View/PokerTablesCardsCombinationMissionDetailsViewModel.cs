/*
 * Shared base for poker-table mission editors that count card combinations within a chosen game
 * type. Init stores the bean's per-game-type configuration, fills GameTypes from it and preselects
 * Texas Hold'em. Each real change of SelectedGameType looks the new type up in that configuration
 * and hands the entry to the subclass through the abstract GameTypeChanged overload. SetMission
 * and SaveMission let the base class copy the table fields first, then move the game type and
 * count. Init must run before any game type is set, because the lookup reads config.
 */
namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.MissionBased.Missions.PokerTables.View
{
    using System.Collections.Generic;
    using System.Linq;
    using BizLogic;
    using ServiceManager.Reports.Common;
    using ServiceManager.Reports.Common.GUI;
    using Reports.Contests.Settings.SpecificCombination;
    using Properties;
    using UIComponents.WPF.Validation;

    internal abstract class PokerTablesCardsCombinationMissionDetailsViewModel<TMission> : PokerTablesMissionDetailsViewModel<TMission>
        where TMission : PokerTablesCardsCombinationMission
    {
        private readonly BLSessionData sessionData;
        /// <summary>
        /// Keyed by game type GUID and filled in Init, so it is null until Init has run. Every game
        /// type change reads it.
        /// </summary>
        private IReadOnlyDictionary<BLBaseGUID, SclGameTypeConfig> config;
        private System.Collections.ObjectModel.ObservableCollection<GuidItemViewModel> gameTypes;
        private BLBaseGUID selectedGameType;
        private int combinationsNumber;

        protected PokerTablesCardsCombinationMissionDetailsViewModel(
            PokerTablesFilterViewModel pokerTablesFilterViewModel,
            BLSessionData sessionData)
            : base(pokerTablesFilterViewModel)
        {
            this.sessionData = sessionData;
        }

        public System.Collections.ObjectModel.ObservableCollection<GuidItemViewModel> GameTypes
        {
            get => gameTypes;
            set => SetPropertyValue(ref gameTypes, value);
        }

        public BLBaseGUID SelectedGameType
        {
            get => selectedGameType;
            set
            {
                // The subclass hook runs only when SetPropertyValue reports a change, so assigning
                // the current game type again does not re-run it.
                if (SetPropertyValue(ref selectedGameType, value))
                {
                    GameTypeChanged();
                }
            }
        }

        public int CombinationsNumber
        {
            get => combinationsNumber;
            set => SetPropertyValue(ref combinationsNumber, value);
        }

        protected abstract void GameTypeChanged(SclGameTypeConfig gameConfig);

        private void GameTypeChanged()
        {
            // A game type that is not a key of config makes this lookup throw.
            SclGameTypeConfig gameConfig = config[SelectedGameType];

            GameTypeChanged(gameConfig);
        }

        public override void Init(MissionBasedContestBean bean)
        {
            base.Init(bean);

            config = bean.Config;

            IReadOnlyDictionary<BLBaseGUID, string> gameTypesList =
                config.ToDictionary(item => item.Key, item => item.Value.GameTypeName);

            GameTypes = ComboUtils.GetGuidItemViewModels(gameTypesList);
            // This assignment comes after config is filled because it triggers the first lookup,
            // so the Texas Hold'em GUID must be a key of bean.Config.
            SelectedGameType = sessionData.Constants.ClubGameTypes.TexasHoldem;

            SetHintVisibility(true);
        }

        protected override void SetMission(TMission mission)
        {
            base.SetMission(mission);

            SelectedGameType = mission.GameType;
            CombinationsNumber = mission.CombinationsNumber;
        }

        protected override void SaveMission(TMission mission)
        {
            base.SaveMission(mission);

            mission.GameType = SelectedGameType;
            mission.CombinationsNumber = CombinationsNumber;
        }

        protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {
            // Only a count of exactly zero is reported; every other value passes this check.
            if (propertyName == nameof(CombinationsNumber) && CombinationsNumber == 0)
            {
                yield return new ValidationError(Resources.VALUE_CANT_BE_EMPTY);
            }
        }
    }
}
