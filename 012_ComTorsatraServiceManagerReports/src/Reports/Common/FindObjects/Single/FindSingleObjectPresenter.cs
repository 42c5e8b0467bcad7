/*
 * Presenter for a single-object search in the WinForms view. It wires the view's Select callback
 * and IsSelected query to its own Selected value and sends the view's mask to the service on Find.
 * When a loaded search returns exactly one object, that object is selected automatically.
 * Selecting moves the state to Selected, which pushes the value to the view and raises
 * SelectionChanged; selecting null returns to Initial.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Single
{
  class FindSingleObjectPresenter<T> : FindObjectPresenter<T> where T : class
  {
    private bool enableEmpty;

    public FindSingleObjectPresenter(IFindSingleObjectView<T> view, IFindSingleObjectService<T> service)
      : base(view, service)
    {
      view.Select = Select;
      view.IsSelected = () => Selected != null;
    }

    public T Selected { get; private set; }

    public Action SelectionChanged { set; get; }

    private IFindSingleObjectView<T> View => (IFindSingleObjectView<T>) view;

    private IFindSingleObjectService<T> Service => (IFindSingleObjectService<T>) service;

    public void EnableEmpty()
    {
      // Once empty searches are allowed, Find stays enabled and EditValueChanged no longer toggles
      // it by mask.
      enableEmpty = true;
      view.FindEnabled = true;
    }

    public void SetReadOnly()
    {
      view.AllowDelete = false;
    }

    public void Select(T selected)
    {
      Selected = selected;
      State = (Selected != null) ? States.Selected : States.Initial;
    }
    
    protected override void Find()
    {
      base.Find();
      Service.Find(view.Mask);
    }

    protected override void Delete()
    {
      // Clearing a real selection notifies listeners before the base delete runs.
      if(State == States.Selected)
      {
        Selected = null;
        SelectionChanged?.Invoke();
      }

      base.Delete();
    }

    protected override void EditValueChanged()
    {
      if(!enableEmpty)
        view.FindEnabled = !string.IsNullOrWhiteSpace(view.Mask);

      base.EditValueChanged();
    }

    protected override void OnFound(bool isLoaded, int total, IReadOnlyList<T> objects)
    {
      // Results are ignored unless a search is still in progress.
      if(State != States.Finding)
        return;

      if(isLoaded && objects.Count == 1)
      {
        Select(objects.First());
        return;
      }

      base.OnFound(isLoaded, total, objects);
    }

    protected override void SetSelectedState()
    {
      base.SetSelectedState();
      View.Selected = Selected;

      SelectionChanged?.Invoke();
    }
  }
}
