/*
 * Drives a search field that takes several comma-separated names at once and lets the user pick
 * many results. Find splits the filter mask on commas and awaits the service. OnFound then either
 * moves to Error or has SetResult fill FoundItems, and a single hit is selected automatically.
 * Selecting writes the chosen item names back into the mask and sets the Selected state.
 * Subclasses decide how objects become items and how items are named.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.View;
using Com.Torsatra.ServiceManager.Utils;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Multi.Field
{
  abstract class FindMultiObjectsFieldViewModel<TFoundObject, TItemViewModel> : BaseFindViewModel
  {
    private readonly IFindMultiObjectsFieldService<TFoundObject> service;

    private ObservableCollection<TItemViewModel> foundItems;
    private ObservableCollection<TItemViewModel> selectedItems;

    protected FindMultiObjectsFieldViewModel(IFindMultiObjectsFieldService<TFoundObject> service)
    {
      this.service = service;

      SelectedItems = new ObservableCollection<TItemViewModel>();
      FoundItems = new ObservableCollection<TItemViewModel>();

      SelectItemsCommand = new DelegateCommand(SelectItems);
    }

    public IDelegateCommand SelectItemsCommand { get; }

    public ObservableCollection<TItemViewModel> FoundItems
    {
      get => foundItems;
      set => this.SetPropertyValue(ref foundItems, value);
    }

    public ObservableCollection<TItemViewModel> SelectedItems
    {
      get => selectedItems;
      set => this.SetPropertyValue(ref selectedItems, value);
    }

    protected override void SetInitialState()
    {
      base.SetInitialState();
      EnableFind = false;
    }

    protected override void SetFindingState()
    {
      // The popup is closed before the base state change and reopened after it; the error state
      // below does the same.
      IsPopupOpen = false;
      base.SetFindingState();
      IsPopupOpen = true;
    }

    protected override void SetErrorState()
    {
      IsPopupOpen = false;
      base.SetErrorState();
      IsPopupOpen = true;
    }

    protected override void SetResultsState()
    {
      // Unlike finding and error, the results state does not reopen the popup here.
      IsPopupOpen = false;
      base.SetResultsState();
    }

    protected override void OnFilterMask(string mask)
    {
      // Find is enabled only while the mask holds non-whitespace text, so clearing the mask
      // disables it.
      EnableFind = !string.IsNullOrWhiteSpace(mask);
    }

    protected abstract TItemViewModel CreateItemViewModel(TFoundObject item);

    protected override async Task Find()
    {
      if(string.IsNullOrWhiteSpace(FilterMask))
      {
        State = States.Error;
        return;
      }

      State = States.Finding;

      var result = await service.Find(FilterMask.SplitAndTrim(','));

      OnFound(result);
    }

    private void OnFound(FindObjects<TFoundObject> result)
    {
      // A result that arrives after the state has left Finding is dropped.
      if(State != States.Finding)
        return;

      if(result == null)
      {
        State = States.Error;
        return;
      }

      if(!result.IsLoaded || result.Objects.Count == 0)
      {
        State = States.Error;
        return;
      }

      SetResult(result);
    }

    private void SetResult(FindObjects<TFoundObject> args)
    {
      FoundItems = new ObservableCollection<TItemViewModel>(args.Objects.Select(CreateItemViewModel));

      // The total is shown only when the service returned fewer objects than it counted, for
      // example 50 of 120.
      IsTotalVisible = args.Objects.Count < args.TotalCount;
      Total = args.TotalCount;

      // Exactly one hit is added to SelectedItems and confirmed at once, which rewrites the mask
      // from the selected names.
      if(FoundItems.Count == 1)
      {
        SelectedItems.Add(FoundItems.First());
        State = States.Results;

        SelectItems();

        return;
      }

      State = States.Results;
    }

    protected void SelectItems()
    {
      // With items named A and B selected the mask becomes "A, B"; with none selected it becomes
      // an empty string.
      FilterMask = string.Join(", ", GetItemNames());
      State = States.Selected;
    }

    private IReadOnlyList<string> GetItemNames()
    {
      return SelectedItems.Select(GetItemName).ToArray();
    }

    protected abstract string GetItemName(TItemViewModel item);

    public override void Clear()
    {
      FoundItems.Clear();
      SelectedItems.Clear();

      base.Clear();
    }
  }
}
