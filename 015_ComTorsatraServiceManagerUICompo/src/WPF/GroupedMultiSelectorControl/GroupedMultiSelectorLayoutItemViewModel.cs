/*
 * Adapts a grouped multi-selector value to the multi-select view model. Init builds the tree from
 * the value's dictionary and then applies its selected keys, and Update writes the chosen keys
 * back. Selection changes from the view model are reported as value changes.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutItems.Value;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF.GroupedMultiSelectorControl
{
	public class GroupedMultiSelectorLayoutItemViewModel : ValueLayoutItemValueViewModel<IGroupedMultiSelector>
	{
		public GroupedMultiSelectorLayoutItemViewModel()
		{
			GroupedMultiSelectorViewModel = new GroupedMultiSelectViewModel<object>();
			GroupedMultiSelectorViewModel.SelectedItemsChanged += OnSelectedItemsChanged;
		}

		public GroupedMultiSelectViewModel<object> GroupedMultiSelectorViewModel { get; }

		protected override void Update(IGroupedMultiSelector value)
		{
			value.SelectedItems = GroupedMultiSelectorViewModel.SelectedKeys;
		}

		protected override void Init(IGroupedMultiSelector value)
		{
			GroupedMultiSelectorViewModel.Init(value.Dictionary);
			GroupedMultiSelectorViewModel.SelectedKeys = value.SelectedItems;
		}
		private void OnSelectedItemsChanged(IReadOnlyList<object> selectedItems)
		{
			// Passes the new selection, with the value's current SelectedItems as the previous
			// value.
			RaiseValueChangedEvent<object>(selectedItems, Value.SelectedItems);
		}
	}
}
