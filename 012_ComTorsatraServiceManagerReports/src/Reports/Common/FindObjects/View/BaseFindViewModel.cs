/*
 * Drives a search box as a small state machine: setting State calls one Set...State method, which
 * sets the AllowFind, AllowEdit, AllowView, AllowDelete, IsLoading, HasError and IsPopupOpen flags
 * the view binds to. Subclasses supply Find, which both FindCommand and RunValidationCall await.
 * RunValidationCall counts a search as passed only if State is Selected once Find ends. Editing
 * FilterMask clears HasError and calls the OnFilterMask hook. HasError feeds validation:
 * ValidateProperty reports "No data found" for it while CanValidate is true, and
 * SetCanValidate(false) clears the flag and re-runs Validate.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.View
{
    internal abstract class BaseFindViewModel : BaseValidateViewModel, IAsyncValidationViewModel
    {
        /// <summary>
        /// Each value maps to exactly one Set...State method in the State setter.
        /// </summary>
        protected enum States
        {
            Initial,
            EnterText,
            Finding,
            Results,
            Error,
            Selected
        }

        private States state;
        private string filterMask;
        private bool allowEdit;
        private bool enableFind;
        private bool allowFind;
        private bool allowDelete;
        private bool allowView;
        private bool isPopupOpen;
        private bool hasError;
        private bool isTotalVisible;
        private int total;
        private bool isLoading;

        /// <summary>
        /// RunValidationCall treats the search as passed only when State is Selected after this
        /// task completes, so an implementation that finds a match is expected to end in Selected.
        /// </summary>
        protected abstract Task Find();

        /// <summary>
        /// Setting State here runs SetInitialState, so every flag has a defined value from the
        /// start. Because SetInitialState is virtual, an override runs before the derived
        /// constructor body.
        /// </summary>
        protected BaseFindViewModel()
        {
            State = States.Initial;
            CanValidate = true;
        }

        /// <summary>
        /// Each get builds a new command object; FindCommand can execute only while AllowFind is
        /// true.
        /// </summary>
        public ICommand ClearCommand => new DelegateCommand(Clear);

        public IAsyncCommand FindCommand => new AsyncCommand(Find, () => AllowFind);

        public bool AllowEdit
        {
            get => allowEdit;
            set => SetPropertyValue(ref allowEdit, value);
        }

        public bool AllowView
        {
            get => allowView;
            protected set => SetPropertyValue(ref allowView, value);
        }

        public bool AllowDelete
        {
            get => allowDelete;
            set => SetPropertyValue(ref allowDelete, value);
        }

        public bool IsLoading
        {
            get => isLoading;
            protected set => SetPropertyValue(ref isLoading, value);
        }

        public bool EnableFind
        {
            get => enableFind;
            protected set => SetPropertyValue(ref enableFind, value);
        }

        public bool AllowFind
        {
            get => allowFind;
            set => SetPropertyValue(ref allowFind, value);
        }

        public bool HasError
        {
            get => hasError;
            set => SetPropertyValue(ref hasError, value);    
        }

        public bool IsPopupOpen
        {
            get => isPopupOpen;
            set => SetPropertyValue(ref isPopupOpen, value);
        }

        public string FilterMask
        {
            get => filterMask;
            // HasError is cleared before the store, so any real edit removes a "No data found"
            // error. OnFilterMask runs only when SetPropertyValue returns true.
            set
            {
                if (filterMask != value)
                {
                    HasError = false;
                }
                if (SetPropertyValue(ref filterMask, value))
                {
                    OnFilterMask(value);
                }
            }
        }

        /// <summary>
        /// Hook for subclasses, called after FilterMask changes; empty by default.
        /// </summary>
        protected virtual void OnFilterMask(string mask)
        {
        }

        public bool IsTotalVisible
        {
            get => isTotalVisible;
            set => SetPropertyValue(ref isTotalVisible, value);
        }

        public int Total
        {
            get => total;
            set => SetPropertyValue(ref total, value);
        }

        /// <summary>
        /// True from the constructor on and changed only by SetCanValidate. While false,
        /// RunValidationCall passes at once and ValidateProperty yields nothing.
        /// </summary>
        protected bool CanValidate { get; private set; }

        protected States State
        {
            get => state;
            set
            {
                // The field is stored before the switch, so the Set...State methods and anything
                // they trigger see the new state. The matching method runs even when the value is
                // unchanged, and no change notification is raised for State itself.
                state = value;

                switch (state)
                {
                    case States.Initial:
                        SetInitialState();
                        break;
                    case States.EnterText:
                        SetEnterTextState();
                        break;
                    case States.Finding:
                        SetFindingState();
                        break;
                    case States.Results:
                        SetResultsState();
                        break;
                    case States.Error:
                        SetErrorState();
                        break;
                    case States.Selected:
                        SetSelectedState();
                        break;
                        
                }
            }
        }

        /// <summary>
        /// Setting FilterMask to string.Empty goes through its setter, so HasError is cleared and
        /// OnFilterMask may run. This is the only state method that sets EnableFind.
        /// </summary>
        protected virtual void SetInitialState()
        {
            AllowFind = true;
            EnableFind = true;

            AllowDelete = false;
            AllowView = false;
            AllowEdit = true;
            IsLoading = false;
            HasError = false;
            FilterMask = string.Empty;
            IsPopupOpen = false;
        }

        /// <summary>
        /// Not virtual. It leaves IsLoading, HasError and IsPopupOpen as they were, so their values
        /// carry over from the previous state.
        /// </summary>
        private void SetEnterTextState()
        {
            AllowFind = true;
            AllowDelete = false;
            AllowView = false;
            AllowEdit = true;
        }

        /// <summary>
        /// Locks find and edit while a search runs and sets IsLoading. AllowDelete becomes true
        /// here.
        /// </summary>
        protected virtual void SetFindingState()
        {
            AllowFind = false;
            AllowDelete = true;
            AllowView = false;
            AllowEdit = false;
            IsLoading = true;
            HasError = false;
        }

        /// <summary>
        /// Opens the popup so the results can be shown, and re-enables find and edit.
        /// </summary>
        protected virtual void SetResultsState()
        {
            AllowFind = true;
            AllowDelete = false;
            AllowView = true;
            AllowEdit = true;
            IsLoading = false;
            HasError = false;
            IsPopupOpen = true;
        }

        /// <summary>
        /// HasError = true makes ValidateProperty report "No data found" while CanValidate holds.
        /// </summary>
        protected virtual void SetErrorState()
        {
            AllowFind = true;
            AllowDelete = false;
            AllowView = false;
            AllowEdit = true;
            IsLoading = false;
            HasError = true;
        }

        /// <summary>
        /// Locks the text and find, closes the popup, and enables view and delete. IsLoading is
        /// left unchanged.
        /// </summary>
        protected virtual void SetSelectedState()
        {
            AllowFind = false;
            AllowDelete = true;
            AllowView = true;
            AllowEdit = false;
            IsPopupOpen = false;
        }

        /// <summary>
        /// The mask is set to null first, which clears HasError if the text changes. A search in
        /// progress drops to EnterText and any other state goes to Initial, whose SetInitialState
        /// then sets the mask to string.Empty. For example, Clear during Results leaves FilterMask
        /// as "" rather than null.
        /// </summary>
        public virtual void Clear()
        {
            FilterMask = null;
            State = state == States.Finding ? States.EnterText : States.Initial;
        }

        /// <summary>
        /// Only the false path acts. It clears HasError and re-runs Validate so a shown error is
        /// dropped. Passing true only re-enables validation.
        /// </summary>
        public void SetCanValidate(bool canValidate)
        {
            CanValidate = canValidate;
            if (!CanValidate)
            {
                HasError = false;
                Validate();
            }
        }

        /// <summary>
        /// Returns true without searching when validation is off, a selection is already made, or
        /// the mask is null or whitespace. For example, a mask of "  " passes, while a mask of
        /// "abc" whose Find ends in Error returns false.
        /// </summary>
        public async Task<bool> RunValidationCall()
        {
            if (!CanValidate)
            {
                return true;
            }


            if (state == States.Selected || string.IsNullOrWhiteSpace(FilterMask))
            {
                return true;
            }

            await Find();

            return State == States.Selected;
        }

        /// <summary>
        /// Reports an error only for the HasError property, and only while HasError and CanValidate
        /// are both true.
        /// </summary>
        protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {
            if (!CanValidate)
            {
                yield break;
            }

            if (propertyName == nameof(HasError) && HasError)
            {
                yield return new ValidationError("No data found" );
            }
        }
    }
}
