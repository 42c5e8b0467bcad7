/*
 * Connects an ITreeMultiSelector value to a GroupedMultiSelectViewModel keyed by object. Init
 * loads Items and then assigns SelectedKeys. Update copies SelectedKeys back onto the value.
 * SelectedItemsChanged is forwarded through RaiseValueChangedEvent with the new list and the
 * value's SelectedKeys.
 */
using Com.Torsatra.ServiceManager.BaseUI.TreeItems;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutItems.Value;
using Com.Torsatra.ServiceManager.UIComponents.WPF.GroupedMultiSelectorControl;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF.TreeMultiSelector
{
    public class TreeMultiSelectorLayoutItemValueViewModel:ValueLayoutItemValueViewModel<ITreeMultiSelector>
    {
        public TreeMultiSelectorLayoutItemValueViewModel()
        {
            GroupedMultiSelectorViewModel = new GroupedMultiSelectViewModel<object>();
            GroupedMultiSelectorViewModel.SelectedItemsChanged += OnSelectedItemsChanged;
        }

        public GroupedMultiSelectViewModel<object> GroupedMultiSelectorViewModel { get; }

        protected override void Update(ITreeMultiSelector value)
        {
            value.SelectedKeys = GroupedMultiSelectorViewModel.SelectedKeys;
        }

        protected override void Init(ITreeMultiSelector value)
        {
            GroupedMultiSelectorViewModel.Init(value.Items);
            // Keys are assigned only after the items are loaded by Init.
            GroupedMultiSelectorViewModel.SelectedKeys = value.SelectedKeys;
        }

        private void OnSelectedItemsChanged(IReadOnlyList<object> selectedItems)
        {
            RaiseValueChangedEvent(selectedItems, Value.SelectedKeys);
        }
    }
}
