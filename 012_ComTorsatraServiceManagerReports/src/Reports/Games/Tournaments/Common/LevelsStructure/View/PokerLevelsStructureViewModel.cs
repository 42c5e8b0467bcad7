/*
 * An abstract base view model for editing the ordered levels of one poker level structure in a
 * toolbar grid, where T is the grid row type and V the stored level type. Subclasses convert
 * levels to rows and back and build the structure to save; the base fetches structures from the
 * service, turns their levels into rows, and renumbers rows from 1 on every command check. Create
 * sets defaults and loads the copy-source list only on its first call. Save rejects an empty grid
 * and otherwise sends the structure built by the subclass to the service.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.UIComponents.WPF.ToolbarGrid;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.LevelsStructure.View
{
    internal abstract class PokerLevelsStructureViewModel<T, V> : ToolbarGridViewModel<T, GuidItemViewModel, BLBaseGUID>, IPokerLevelsStructureViewModel, INotifyPropertyChanged where T : BaseViewModel, IPokerLevelsStructureLevelViewModel where V : IPokerLevelsStructureLevel
    {
        private readonly PokerLevelsStructureService levelStructureService;
        private string structureName;
        /// <summary>
        /// Guards Create, so defaults and copy items are applied once; a later Create call, such as
        /// on reselecting the same tournament type, keeps the rows already entered.
        /// </summary>
        private bool createInvoked;

        /// <summary>
        /// Maps one stored level to a grid row; used when a structure is loaded or copied in.
        /// </summary>
        protected abstract T ConvertLevel(V level);

        /// <summary>
        /// Inverse of ConvertLevel, used by GetLevels so subclasses can gather rows in grid order
        /// when building the structure to save.
        /// </summary>
        protected abstract V ConvertLevelViewModel(T levelViewModel);

        /// <summary>
        /// Called by Save only after the grid is known to hold at least one row.
        /// </summary>
        protected abstract PokerLevelsStructure SaveStructure();

        protected PokerLevelsStructureViewModel(PokerLevelsStructureService levelStructureService, DialogService dialogService) : base(dialogService)
        {
            this.levelStructureService = levelStructureService;
        }

        /// <summary>
        /// Set only by LoadStructure, so it stays unset while a new structure is being created;
        /// copying levels in does not change it.
        /// </summary>
        protected BLBaseGUID LevelStructureId { get; private set; }

        public string StructureName
        {
            get { return structureName; }
            set { SetPropertyValue(ref structureName, value, nameof(StructureName)); }
        }

        protected override void CheckCommands()
        {
            base.CheckCommands();
            // Renumbers after the base checks run, so each row's LevelNumber follows its grid
            // position.
            UpdateLevels();
        }

        public async Task Create()
        {
            if (!createInvoked)
            {
                SetDefault();
                createInvoked = true;
                await LoadStructureItems();
            }
        }

        protected virtual void SetDefault()
        {
        }

        public async Task LoadStructure(BLBaseGUID structureId)
        {
            var structure = await levelStructureService.GetStructureById(structureId);

            // When the result is not loaded nothing changes: the id, name and rows keep their
            // previous values.
            if (structure.IsLoaded)
            {
                LevelStructureId = structure.Value.Id;
                StructureName = structure.Value.Name;
                // Rows are added to those already in the grid, not swapped for them.
                AddLevels(structure.Value);
            }
        }

        public async Task LoadStructureItems()
        {
            var items = await levelStructureService.GetStructureItems();
            if (items.IsLoaded)
            {
                // Fills the list of structures the user can copy levels from.
                CopyItems = ComboUtils.GetGuidItemViewModels(items.Value);
            }
        }

        private void UpdateLevels()
        {
            int i = 1;
            foreach (var item in Items)
            {
                // Numbers come from position alone: three rows end up 1, 2 and 3 whatever their
                // previous numbers were.
                item.LevelNumber = i++;
            }
        }

        private void AddLevels(PokerLevelsStructure structure)
        {
            // Cast<V> throws InvalidCastException if any stored level is not a V.
            AddItems(ConvertLevels(structure.Levels.Cast<V>().ToList()));
        }

        private IReadOnlyList<T> ConvertLevels(IReadOnlyList<V> levels)
        {
            return levels.Select(ConvertLevel).ToList();
        }

        protected IReadOnlyList<V> GetLevels()
        {
            return Items.Select(ConvertLevelViewModel).ToList();
        }

        public async Task<bool> Save()
        {
            if (!Items.Any())
            {
                // Returning false before the service is called leaves the dialog open with nothing
                // saved.
                DialogService.ShowErrorMessage("Structure should has at least one level");
                return false;
            }

            var structure = SaveStructure();
            return await levelStructureService.SaveStructure(structure);
        }

        protected override async Task CopyItemCore(BLBaseGUID levelStructureId)
        {
            var structure = await levelStructureService.GetStructureById(levelStructureId);

            if (structure.IsLoaded)
            {
                // Appends the source's levels but leaves StructureName and LevelStructureId
                // unchanged, so the copied rows are saved under the current structure.
                AddLevels(structure.Value);
            }
        }

        bool IPokerLevelsStructureViewModel.IsReadOnly
        {
            get { return IsReadOnly; }
            set { IsReadOnly = value; }
        }

        bool IPokerLevelsStructureViewModel.EnableExport
        {
            get { return EnableExport; }
            set { EnableExport = value; }
        }

        protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {
            if (propertyName == nameof(StructureName))
            {
                if (string.IsNullOrWhiteSpace(StructureName))
                {
                    // A non-blank name yields no errors, so StructureName counts as valid.
                    yield return new ValidationError("Name" + Resources.CANT_BE_EMPTY, false);
                }
            }
        }
    }
}
