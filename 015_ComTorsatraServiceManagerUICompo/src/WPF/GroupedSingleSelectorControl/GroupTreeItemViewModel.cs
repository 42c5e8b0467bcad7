/*
 * Group row of the single-select tree that holds its leaf items; it implements both the grouped
 * and the plain item interfaces, so template choice must test the grouped one first.
 */
using Com.Torsatra.ServiceManager.UIComponents.WPF.GroupedSelector;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Items;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Selectors;
using System.Collections.ObjectModel;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF.GroupedSingleSelectorControl
{
	public class GroupTreeItemViewModel<TKey> : BaseTreeItemViewModel, IGroupedItemViewModel<TreeItemViewModel<TKey>>, IItemViewModel
	{
		public GroupTreeItemViewModel(string value)
			: base(value)
		{
			Items = new ObservableCollection<TreeItemViewModel<TKey>>();
		}

		public ObservableCollection<TreeItemViewModel<TKey>> Items { get; }
	}
}
