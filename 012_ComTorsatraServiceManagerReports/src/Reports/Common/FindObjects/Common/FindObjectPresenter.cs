/*
 * Generic state machine that drives a find-object view. The constructor binds the view's Find,
 * Delete and EditValueChanged callbacks and subscribes to the service's OnFound. Every state
 * change goes through the State setter, which sets the view's Allow flags for that state. Results
 * are accepted only while a search is running; they are either shown with a footer or turned into
 * a "not found" error.
 */
using System.Collections.Generic;
using DevExpress.Xpf.Core;


namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Common
{
    internal abstract class FindObjectPresenter<T>
    {
        /// <summary>
        /// Each format receives view.ObjectType as its object noun, and FORMAT_FOUND takes the
        /// shown count and the total first.
        /// </summary>
        private const string FORMAT_SEARCHING = "Searching {0}...";
        private const string FORMAT_FOUND = "{0} out of {1} found {2} are shown.";
        private const string FORMAT_NO_FOUND = "No {0} found";

        protected readonly IFindObjectView view;
        protected readonly IFindObjectService<T> service;
        private States state;

        protected FindObjectPresenter(IFindObjectView view, IFindObjectService<T> service)
        {
            this.view = view;
            view.Find = Find;
            view.Delete = Delete;
            view.EditValueChanged = EditValueChanged;

            this.service = service;
            service.OnFound += OnFound;

            // This calls the method directly rather than the setter, and the state field keeps its
            // default of Initial, which is the first enum member.
            SetInitialState();
        }

        protected virtual void Find()
        {
            State = States.Finding;
        }
        
        protected virtual void Delete()
        {
            // During a search, Delete cancels back to EnterText. Otherwise it goes to Initial,
            // which also clears the Mask.
            State = State == States.Finding ? States.EnterText : States.Initial;
        }

        protected virtual void EditValueChanged()
        {
            // Editing after an error moves to EnterText, whose setup hides the error message.
            if (State == States.Error)
                State = States.EnterText;
        }

        protected virtual void OnFound(bool isLoaded, int total, IReadOnlyList<T> objects)
        {
            // Results that arrive after a cancel or a state change are dropped.
            if (State != States.Finding)
                return;

            // A failed load and an empty list both end in Error with the "No ... found" message.
            if (!isLoaded || objects.Count == 0)
            {
                State = States.Error;
                view.ShowError(string.Format(FORMAT_NO_FOUND, view.ObjectType));
                return;
            }

            SetResult(total, objects);
        }

        protected void SetResult<V>(int total, IReadOnlyList<V> objects)
        {
            State = States.Results;
            view.SetResult(objects);

            // Despite its name, lastPage is true when only part of the total is shown. For
            // example, 50 objects of 120 gives "50 out of 120 found {type} are shown.", while 120
            // of 120 gives an empty footer.
            bool lastPage = objects.Count < total;
            view.ResultFooterInfo = lastPage ? string.Format(FORMAT_FOUND, objects.Count, total, view.ObjectType) : string.Empty;
        }

        protected enum States
        {
            Initial,
            EnterText,
            Finding,
            Results,
            Error,
            Selected
        }

        /// <summary>
        /// The setter always applies the view setup, even when the new value equals the current
        /// one.
        /// </summary>
        protected States State
        {
            get => state;
            set
            {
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

        private void SetInitialState()
        {
            view.AllowFind = true;
            view.AllowDelete = false;
            view.AllowView = false;
            view.AllowEdit = true;
            view.Mask = string.Empty;
        }

        private void SetEnterTextState()
        {
            view.AllowFind = true;
            view.AllowDelete = false;
            view.AllowView = false;
            view.AllowEdit = true;
            view.HideError();
        }

        private void SetFindingState()
        {
            view.AllowFind = false;
            view.AllowDelete = true;
            view.AllowView = false;
            view.AllowEdit = false;
            // Shows the searching message and locks editing until results arrive or Delete
            // cancels.
            view.ShowInfo(string.Format(FORMAT_SEARCHING, view.ObjectType), true);
        }

        private void SetResultsState()
        {
            view.AllowFind = true;
            view.AllowDelete = false;
            view.AllowView = true;
            view.AllowEdit = true;
        }

        private void SetErrorState()
        {
            view.AllowFind = true;
            view.AllowDelete = false;
            view.AllowView = false;
            view.AllowEdit = true;
        }

        /// <summary>
        /// Virtual so derived types can add behaviour. Selected disables find and edit and leaves
        /// only delete enabled.
        /// </summary>
        protected virtual void SetSelectedState()
        {
            view.AllowFind = false;
            view.AllowDelete = true;
            view.AllowView = false;
            view.AllowEdit = false;
        }
    }
}
