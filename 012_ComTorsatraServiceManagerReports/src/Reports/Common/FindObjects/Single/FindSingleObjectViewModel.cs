/*
 * MVVM view model for a single-object search field. Find awaits the service with the filter mask.
 * OnFound ignores late results, reports Error on an unloaded or empty result, selects a lone hit
 * directly and otherwise lists every hit. Selecting, from code or SelectCommand, sets the Selected
 * state and sends FoundItemSelectedMessage through the optional messenger. Clear resets the
 * selection and sends FoundItemClearedMessage. T is the found object and V the item view model
 * built from it.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Common;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.View;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Common.FindObjects.Single
{
  abstract class FindSingleObjectViewModel<T, V> : BaseFindViewModel
  {
    private readonly IFindSingleObjectService<T> service;
    private readonly IMessenger messenger;

    private ObservableCollection<V> items;
    private V selectedItem;
    private bool isSelected;

    protected abstract V CreateItemViewModel(T row);

    protected FindSingleObjectViewModel(IFindSingleObjectService<T> service, IMessenger messenger)
    {
      this.service = service;
      this.messenger = messenger;
    }

    public ObservableCollection<V> Items
    {
      get => items;
      set => this.SetPropertyValue(ref items, value);
    }

    public V SelectedItem
    {
      get => selectedItem;
      set
      {
        if(this.SetPropertyValue(ref selectedItem, value))
          OnSelectedItemChanged();
      }
    }

    public bool IsSelected
    {
      get => isSelected;
      set => this.SetPropertyValue(ref isSelected, value);
    }

    /// <summary>
    /// Each read of this property creates a new command instance.
    /// </summary>
    public ICommand SelectCommand => new DelegateCommand(Select);

    protected override async Task Find()
    {
      State = States.Finding;

      var result = await service.Find(FilterMask);
      OnFound(result);
    }

    public void Select(T row)
    {
      var item = CreateItemViewModel(row);

      Items = new ObservableCollection<V> { item };
      // SelectedItem is set first so the message sent by Select carries the new item.
      SelectedItem = item;

      Select();
    }

    private void Select()
    {
      State = States.Selected;

      messenger?.Send(new FoundItemSelectedMessage<V>(SelectedItem));
    }

    public override void Clear()
    {
      // The selection is reset before the base clear, so it is already empty when the cleared
      // message is sent.
      SelectedItem = default;

      base.Clear();

      messenger?.Send(new FoundItemClearedMessage());
    }

    private void OnSelectedItemChanged()
    {
      IsSelected = SelectedItem != null;
      Validate(nameof(FilterMask));
    }

    private void OnFound(FindObjects<T> args)
    {
      if(State != States.Finding)
        return;

      if(!args.IsLoaded || args.Objects.Count == 0)
      {
        State = States.Error;
        return;
      }

      if(args.Objects.Count == 1)
        Select(args.Objects.First());
      else
        SetResult(args);
    }

    private void SetResult(FindObjects<T> args)
    {
      State = States.Results;

      Items = new ObservableCollection<V>(args.Objects.Select(CreateItemViewModel));

      // The total is shown only when the service returned fewer objects than it counted, for
      // example 20 of 35.
      IsTotalVisible = args.Objects.Count < args.TotalCount;
      Total = args.TotalCount;
    }
  }

  public class FoundItemSelectedMessage<T>
  {
    public FoundItemSelectedMessage(T item)
    {
      Item = item;
    }

    public T Item { get; }
  }

  public class FoundItemClearedMessage
  {
  }
}
