/*
 * Base for a tournament's game parameters, built around choosing a levels structure through a
 * single-selection child view model. The calls must come in order. Load stores the bean, copies
 * its read-only state and tourney type, and subscribes to level-structure server errors.
 * SetTournamentSettings then supplies the setting that Save writes to, and Init or SetDefault
 * picks the selection. SetLevelsStructures fills the selectable items once the dictionary result
 * is loaded. Save copies the chosen key into BlindStructureId.
 */
using System.Collections.ObjectModel;
using System.Linq;
using Com.Torsatra.ServiceManager.CommManagers.DictionaryService;
using Com.Torsatra.ServiceManager.Reports.Common.ServerConstants;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.LevelsStructure;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.LevelsStructure.View;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Common;
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Game
{
    internal abstract class BaseGameParametersViewModel : BaseValidateViewModel
    {
        protected TournamentSettingsBean bean;
        protected BLBaseTournamentSetting tournamentSetting;
        private TourneyTypes tourneyType;

        protected BaseGameParametersViewModel(PokerLevelsStructureSingleSelectionViewModel pokerLevelsStructureItemsViewModel)
        {
            PokerLevelsStructureSingleSelectionViewModel = pokerLevelsStructureItemsViewModel;
        }

        public TourneyTypes TourneyType
        {
            get { return tourneyType; }
            set { SetPropertyValue(ref tourneyType, value); }
        }

        public bool LevelsStructureLoaded { get; private set; }

        public PokerLevelsStructureSingleSelectionViewModel PokerLevelsStructureSingleSelectionViewModel { get; }

        public virtual void Load(TournamentSettingsBean bean)
        {
            this.bean = bean;

            IsReadOnly = bean.IsGeneralSettingsReadOnly;
            TourneyType = bean.TourneyType;

            // Level-structure server errors reported by the bean are passed on to the selection
            // view model, which shows them.
            bean.LevelStructureServerErrorOccured += OnLevelStructureServerError;

            // The child selection follows the same read-only state as this view model.
            PokerLevelsStructureSingleSelectionViewModel.IsReadOnly = IsReadOnly;
        }

        public virtual void SetTournamentSettings(BLBaseTournamentSetting tournamentSetting)
        {
            this.tournamentSetting = tournamentSetting;
        }

        public virtual void Init(BLBaseTournamentSetting tournamentSetting)
        {
            // Selects the item whose key matches the stored BlindStructureId.
            PokerLevelsStructureSingleSelectionViewModel.SelectedKey = tournamentSetting.BlindStructureId;
        }

        public virtual void SetDefault()
        {
            PokerLevelsStructureSingleSelectionViewModel.SelectFirst();
        }

        public void SetLevelsStructures(DictionaryServiceResult<PokerLevelsStructureDictionaryItem> levelsStructures)
        {
            // An unloaded result leaves both the items and LevelsStructureLoaded unchanged, so
            // LevelsStructureLoaded becomes true only once real items have been supplied.
            if (!levelsStructures.IsLoaded)
                return;

            LevelsStructureLoaded = true;

            // Replaces the whole item collection rather than updating it. Each item is built from
            // a structure's Guid, name, zero-ante flag and editable flag.
            PokerLevelsStructureSingleSelectionViewModel.Items =
                new ObservableCollection<PokerLevelsStructureItemViewModel>(
                    levelsStructures.Objects.Select(levelsStructure =>
                        new PokerLevelsStructureItemViewModel(levelsStructure.Guid, levelsStructure.Name,
                            levelsStructure.HasZeroAnteLevel, levelsStructure.Editable)));
        }

        private void OnLevelStructureServerError(string error)
        {
            PokerLevelsStructureSingleSelectionViewModel.SetServerError(error);
        }

        public virtual void Save()
        {
            // Uses tournamentSetting, so SetTournamentSettings must be called first or this throws
            // a NullReferenceException.
            tournamentSetting.BlindStructureId = PokerLevelsStructureSingleSelectionViewModel.SelectedKey;
        }
    }
}
