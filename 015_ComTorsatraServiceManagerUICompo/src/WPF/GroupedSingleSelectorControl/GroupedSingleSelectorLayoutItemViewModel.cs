/*
 * Adapts a grouped single-selector value to the single-select view model. Init builds the tree
 * from the value's dictionary before it sets the selected key, so the key can be found among the
 * leaves. Update copies the selected key back, and each selection change is raised as a value
 * change against the value's current item.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutItems.Value;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF.GroupedSingleSelectorControl
{
	public class GroupedSingleSelectorLayoutItemViewModel : ValueLayoutItemValueViewModel<IGroupedSingleSelector>
	{
		public GroupedSingleSelectorLayoutItemViewModel()
		{
			GroupedSingleSelectViewModel = new GroupedSingleSelectViewModel<object>();
			GroupedSingleSelectViewModel.SelectedItemChanged += OnSelectedItemChanged;
		}

		public GroupedSingleSelectViewModel<object> GroupedSingleSelectViewModel { get; }

		protected override void Update(IGroupedSingleSelector value)
		{
			value.SelectedItem = GroupedSingleSelectViewModel.SelectedKey;
		}

		protected override void Init(IGroupedSingleSelector value)
		{
			GroupedSingleSelectViewModel.Init(value.Dictionary);
			GroupedSingleSelectViewModel.SelectedKey = value.SelectedItem;
		}

		private void OnSelectedItemChanged(object selectedItem)
		{
			RaiseValueChangedEvent(selectedItem, Value.SelectedItem);
		}
	}
}
