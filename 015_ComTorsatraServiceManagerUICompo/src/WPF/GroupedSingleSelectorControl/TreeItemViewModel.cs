/*
 * Leaf row of the single-select tree that pairs a key with display text; the key setter goes
 * through SetPropertyValue.
 */
using Com.Torsatra.ServiceManager.UIComponents.WPF.Selectors;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF.GroupedSingleSelectorControl
{
	public class TreeItemViewModel<TKey> : BaseTreeItemViewModel
	{
		private TKey key;
		public TreeItemViewModel(TKey key, string value)
			: base(value)
		{
			Key = key;
		}

		public TKey Key
		{
			get
			{
				return key;
			}
			set
			{
				SetPropertyValue(ref key, value);
			}
		}
	}
}
