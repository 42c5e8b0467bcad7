/*
 * Base for grouped multi-select tree rows that passes each selection change up to the parent
 * group.
 */
using Com.Torsatra.ServiceManager.UIComponents.WPF.Selectors;
using System.Linq;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF.GroupedMultiSelectorControl
{
	public abstract class BaseGroupedTreeMultiItemViewModel<TKey> : BaseTreeMultiItemViewModel
	{
		protected readonly GroupTreeMultiItemViewModel<TKey> parentItem;

		protected BaseGroupedTreeMultiItemViewModel(GroupTreeMultiItemViewModel<TKey> parentItem, string value) : base(value)
		{
			this.parentItem = parentItem;
		}

		protected override void OnSelected(bool? value, bool batchUpdate)
		{
			UpdateParentItem(batchUpdate);
		}

		protected void UpdateParentItem(bool batchUpdate)
		{
			if (parentItem == null)
			{
				return;
			}

			// The parent takes the shared child state when all children agree and becomes null
			// (mixed) as soon as one differs, e.g. true, true, false gives null.
			bool? newValue = parentItem.Items.First().IsSelected;
			foreach (var childItem in parentItem.Items)
			{
				if (newValue != childItem.IsSelected)
				{
					newValue = null;
					break;
				}
				newValue = childItem.IsSelected;
			}

			parentItem.Select(newValue, batchUpdate);
		}
	}
}
