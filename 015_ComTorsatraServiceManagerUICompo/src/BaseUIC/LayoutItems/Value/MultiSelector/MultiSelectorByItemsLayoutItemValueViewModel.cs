/*
 * Multi-selector value view model whose selection is a list of item view models rather than raw
 * keys. Init maps the initial ids onto matching items, each SelectedItems change reports its keys
 * against the initial ids, and Update writes those keys back. The non-generic class fixes the
 * selector type to IMultiSelector.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Items;
namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutItems.Value.MultiSelector
{

	public class MultiSelectorByItemsLayoutItemValueViewModel : MultiSelectorByItemsLayoutItemValueViewModel<IMultiSelector>
	{
		
	}

	public class MultiSelectorByItemsLayoutItemValueViewModel<T> : BaseMultiSelectorLayoutItemValueViewModel<T>
		where T : IMultiSelector
	{

		private IReadOnlyList<object> selectedItems;


		public IReadOnlyList<object> SelectedItems
		{
			get { return selectedItems; }
			set
			{
				if (SetPropertyValue(ref selectedItems, value))
				{
					RaiseValueChangedEvent(GetSelectedIds(), InitialSelectedItems);
				}
			}
		}


		protected override void Init(T value)
		{
			base.Init(value);
			SelectItems(InitialSelectedItems);
		}

		protected override void Update(T value)
		{
			// Writes the keys of the chosen items back into the selector that was passed in.
			value.SetSelectedIds(GetSelectedIds());
		}

		private IReadOnlyList<object> GetSelectedIds()
		{
			// A null selection yields an empty key list, so Update never passes null to the
			// selector.
			return SelectedItems?.Cast<ItemViewModel<object>>()
							.Select(item => item.Key).ToList() ?? new List<object>();
		}

		private void SelectItems(IReadOnlyList<object> selectedIds)
		{
			if (selectedIds == null) throw new ArgumentNullException(nameof(selectedIds));

			// Duplicate item keys make ToDictionary throw, and ids with no matching item are
			// dropped: ids 1 and 9 against items 1 and 2 select only item 1.
			var itemsDictionary = Items.ToDictionary(id => id.Key);

			SelectedItems=
					selectedIds.Where(id => itemsDictionary.ContainsKey(id))
							.Select(id => itemsDictionary[id])
							.Cast<object>()
							.ToList();
		}

	}

}
