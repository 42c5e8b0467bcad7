/*
 * Value view model for a selector over a collection. Init copies the selector's items into Items
 * and takes over its current selection, the view then sets SelectedItems, and Update writes that
 * selection back to the selector.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Com.Torsatra.ServiceManager.BaseUI;
namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutItems.Value.CollectionMultiSelector
{

	public class CollectionMultiSelectorLayoutItemValueViewModel : ValueLayoutItemValueViewModel<ICollectionMultiSelector>
	{

		private IReadOnlyList<object> selectedItems;


		public CollectionMultiSelectorLayoutItemValueViewModel()
		{
			Items = new ObservableCollection<object>();
		}


		public ObservableCollection<object> Items { get; }

		public IReadOnlyList<object> SelectedItems
		{
			get { return selectedItems; }
			set
			{
				if (SetPropertyValue(ref selectedItems, value))
				{
					// The new selection is compared with the selector's stored selection, which
					// stays unchanged until Update runs.
					RaiseValueChangedEvent(value, Value.SelectedItems);
				}
			}
		}


		protected override void Update(ICollectionMultiSelector value)
		{
			value.SelectedItems = SelectedItems;
		}

		protected override void Init(ICollectionMultiSelector value)
		{
			Items.Clear();
			foreach(var item in value.Items)
			{
				Items.Add(item);
			}
			SelectedItems = value.SelectedItems;
		}

	}

}
