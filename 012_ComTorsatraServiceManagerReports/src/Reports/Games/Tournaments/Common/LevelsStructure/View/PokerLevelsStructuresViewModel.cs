/*
 * Coordinates one level-structure editor per tournament type and exposes whichever editor is
 * active. Init fills the type list from the dictionary keys, passes the read-only and export flags
 * to every editor, and selects the first type. Selecting a type swaps the active editor, carries
 * the typed name over, and in create mode calls that editor's Create. Edit and View then load the
 * requested structure into the editor that Init selected. Save defers to the active editor and
 * reports its result through OnSave.
 */
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using System.Windows.Input;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.LevelsStructure.View
{
    internal class PokerLevelsStructuresViewModel : AsyncSaveViewModel
    {
        private OperationType operationType;
        /// <summary>
        /// Fixed at construction and never empty, because Init selects the first key and indexes
        /// the dictionary by the selected type.
        /// </summary>
        private readonly IReadOnlyDictionary<TournamentType, IPokerLevelsStructureViewModel> levelsStructureViewModels;
        private ObservableCollection<TournamentType> tournamentTypeItems;
        private TournamentType? selectedTournamentType;
        private readonly WebDocPageUrl webDocPageUrl;

        public PokerLevelsStructuresViewModel(
            IReadOnlyDictionary<TournamentType, IPokerLevelsStructureViewModel> levelsStructureViewModels, WebDocPageUrl webDocPageUrl)
        {
            if (levelsStructureViewModels == null || !levelsStructureViewModels.Any())
            {
                throw new TorsatraException("levelsStructureViewModels cant be empty");
            }

            this.levelsStructureViewModels = levelsStructureViewModels;
            this.webDocPageUrl = webDocPageUrl;

            OpenHelpCommand = new DelegateCommand(OpenHelp);
            TournamentTypeItems = new ObservableCollection<TournamentType>();
        }

        public ICommand OpenHelpCommand { get; }

        private void OpenHelp()
        {
            WebDocPages.DOCS_URL_LEVEL_STRUCTURE_START.Open(webDocPageUrl);
        }

        public OperationType OperationType
        {
            get { return operationType; }
            set { SetPropertyValue(ref operationType, value, nameof(OperationType)); }
        }

        public ObservableCollection<TournamentType> TournamentTypeItems
        {
            get { return tournamentTypeItems; }
            set { SetPropertyValue(ref tournamentTypeItems, value, nameof(TournamentTypeItems)); }
        }

        public TournamentType? SelectedTournamentType
        {
            get { return selectedTournamentType; }
            set
            {
                // Runs the switch only when the value actually changes, so assigning the current
                // type again does nothing.
                if (SetPropertyValue(ref selectedTournamentType, value, nameof(SelectedTournamentType)))
                {
                    OnSelectedTournamentType();
                }
            }
        }

        private void OnSelectedTournamentType()
        {
            if (!SelectedTournamentType.HasValue)
            {
                // Setting the selection to null throws after the field has already been set to
                // null.
                throw new System.ArgumentNullException("SelectedTournamentType");
            }

            // Null on the first selection, when no editor is active yet.
            string prevName = PokerLevelsStructureViewModel?.StructureName;

            PokerLevelsStructureViewModel = levelsStructureViewModels[SelectedTournamentType.Value];
            // Keeps the name the user typed when switching to another type's editor.
            PokerLevelsStructureViewModel.StructureName = prevName;

            if (OperationType == OperationType.Create)
            {
                // Not awaited, so the copy-source list loads in the background after the switch
                // returns.
                PokerLevelsStructureViewModel.Create();
            }
        }

        private IPokerLevelsStructureViewModel pokerLevelsStructureViewModel;
        public IPokerLevelsStructureViewModel PokerLevelsStructureViewModel
        {
            get { return pokerLevelsStructureViewModel; }
            set { SetPropertyValue(ref pokerLevelsStructureViewModel, value, nameof(PokerLevelsStructureViewModel)); }
        }

        /// <summary>
        /// Keys are appended to TournamentTypeItems, which is not cleared first.
        /// </summary>
        private void Init(OperationType operationType, bool enableExport, bool isReadonly = false)
        {
            OperationType = operationType;
            IsReadOnly = isReadonly;
            foreach (KeyValuePair<TournamentType, IPokerLevelsStructureViewModel> entry in levelsStructureViewModels)
            {
                TournamentTypeItems.Add(entry.Key);
                var viewmodel = entry.Value;
                viewmodel.IsReadOnly = isReadonly;
                viewmodel.EnableExport = enableExport;
            }
            // The field starts null, so this assignment always counts as a change and activates
            // the first type's editor.
            SelectedTournamentType = TournamentTypeItems.First();
        }

        public void Create(bool enableExport)
        {
            Init(OperationType.Create, enableExport);
        }

        public async Task Edit(BLBaseGUID structureId, bool enableExport)
        {
            Init(OperationType.Edit, enableExport);
            IsLoading = true;
            // The copy-source list is loaded after IsLoading is cleared, so the structure appears
            // without waiting for it.
            await PokerLevelsStructureViewModel.LoadStructure(structureId);
            IsLoading = false;
            await PokerLevelsStructureViewModel.LoadStructureItems();
        }

        public async Task View(BLBaseGUID structureId, bool enableExport)
        {
            // View passes isReadonly true to every editor and loads no copy-source list.
            Init(OperationType.View, enableExport, true);
            IsLoading = true;
            await PokerLevelsStructureViewModel.LoadStructure(structureId);
            IsLoading = false;
        }

        protected override async Task Save()
        {
            // OnSave receives false when the editor rejects an empty grid or the service reports
            // failure.
            OnSave(await PokerLevelsStructureViewModel.Save());
        }
    }
}
