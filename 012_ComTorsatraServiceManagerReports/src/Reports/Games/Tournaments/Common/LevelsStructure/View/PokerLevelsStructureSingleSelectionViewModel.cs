/*
 * Item and selector view models for picking a level structure. The selector copies the create,
 * edit and view permissions from its navigation service, opens the level structure window through
 * it, and updates its items from the save callbacks. Validation of SelectedItem combines an error
 * set by the owner from the server with a warning. The warning appears only when button-blind mode
 * is on and the selected structure has zero-ante levels.
 */
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.LevelsStructure.View
{
    //PokerLevelsStructureItemViewModel is the ViewModel for an individual level structure
    //PokerLevelsStructureSingleSelectionViewModel is the ViewModel that holds a selector for an individual level structure
    class PokerLevelsStructureItemViewModel : GuidItemViewModel
    {
        private bool hasZeroAnteLevel;

        public PokerLevelsStructureItemViewModel(BLBaseGUID key, string value, bool hasZeroAnteLevel, bool editable)
            : base(key, value, editable)
        {
            HasZeroAnteLevel = hasZeroAnteLevel;
        }

        public bool HasZeroAnteLevel
        {
            get => hasZeroAnteLevel;
            set => SetPropertyValue(ref hasZeroAnteLevel, value);
        }
    }

    class PokerLevelsStructureSingleSelectionViewModel : GuidSingleSelectionViewModel<PokerLevelsStructureItemViewModel>
    {
        private string serverError;
        /// <summary>
        /// Set through SetButtonBlind; it affects only the zero-ante warning.
        /// </summary>
        private bool isButtonBlind;
        private readonly PokerLevelsStructureNavigationService pokerLevelsStructureNavigationService;

        public PokerLevelsStructureSingleSelectionViewModel(PokerLevelsStructureNavigationService pokerLevelsStructureNavigationService)
        {
            this.pokerLevelsStructureNavigationService = pokerLevelsStructureNavigationService;
            CreateEnabled = pokerLevelsStructureNavigationService.CreateEnabled;
            EditEnabled = pokerLevelsStructureNavigationService.EditEnabled;
            ViewEnabled = pokerLevelsStructureNavigationService.ViewEnabled;
        }

        /// <summary>
        /// Revalidates at once, so the warning appears or disappears without waiting for a new
        /// selection.
        /// </summary>
        public void SetButtonBlind(bool isButtonBlind)
        {
            this.isButtonBlind = isButtonBlind;
            Validate(nameof(SelectedItem));
        }

        protected override void OnAdd()
        {
            pokerLevelsStructureNavigationService.Add(OnCreate);
        }

        protected override void OnEdit(PokerLevelsStructureItemViewModel structure)
        {
            pokerLevelsStructureNavigationService.Edit(structure.Key, OnSave);
        }

        protected override void OnView(PokerLevelsStructureItemViewModel structure)
        {
            pokerLevelsStructureNavigationService.View(structure.Key);
        }

        /// <summary>
        /// On success, adds an item built from the event's id, name and flags. The server error is
        /// cleared whether or not the save succeeded.
        /// </summary>
        protected virtual void OnCreate(SavePokerLevelsStructureEventArgs args)
        {
            if (args.IsLoaded)
            {
                AddNewItem(new PokerLevelsStructureItemViewModel(new BLBaseGUID(args.Id), args.Name, args.HasZeroAnteLevel, args.Editable), true);
            }
            ClearServerError();
        }

        /// <summary>
        /// Updates the name of the item with this id and then its zero-ante flag; the second step
        /// relies on UpdateItem returning that item.
        /// </summary>
        protected virtual void OnSave(SavePokerLevelsStructureEventArgs args)
        {
            if (args.IsLoaded)
            {
                var updatedStructure = UpdateItem(new BLBaseGUID(args.Id), args.Name);
                updatedStructure.HasZeroAnteLevel = args.HasZeroAnteLevel;
            }
            ClearServerError();
        }

        public void SetServerError(string serverError)
        {
            this.serverError = serverError;
            Validate(nameof(SelectedItem));
        }

        /// <summary>
        /// Returns early when no server error is set, so in that case ClearErrors is not called.
        /// </summary>
        public void ClearServerError()
        {
            if (this.serverError == null)
                return;
            this.serverError = null;
            ClearErrors(nameof(SelectedItem));
        }

        /// <summary>
        /// A new selection makes any earlier server error out of date, so it is dropped.
        /// </summary>
        protected override void OnSelectedItem()
        {
            base.OnSelectedItem();
            ClearServerError();
        }

        /// <summary>
        /// Can yield both results. For example, with a server error set, button-blind on and a
        /// selected item with zero-ante levels, it yields one error and one warning; with no server
        /// error and button-blind off, it yields nothing.
        /// </summary>
        protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {
            if (propertyName == nameof(SelectedItem))
            {
                if (serverError != null)
                {
                    yield return new ValidationError(serverError);
                }
                if (isButtonBlind && SelectedItem != null && SelectedItem.HasZeroAnteLevel)
                {
                    yield return new ValidationError(ErrorType.Warning, "There are levels with 0 Ante in the selected Level structure. For them Ante will be equal to High stake");
                }
            }
        }
    }
}
