/*
 * Multi-selector over a fixed list of arbitrary objects taken from a CollectionSelectorAttribute,
 * starting with every item selected. Each selection change filters the requested keys down to
 * those in the list, then rebuilds the cached text that ToString returns. Clones share the item
 * list but own their selection list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.General;

namespace Com.Torsatra.ServiceManager.ReportsBase.Selectors
{
	public class CollectionMultiSelector : ICollectionMultiSelector, IBaseMultiSelector, ICloneable
	{
		private readonly List<object> items;
		private readonly List<object> selectedItems;

		private string description;

		public CollectionMultiSelector(SelectorParameters parameters)
		{
			if (parameters.Attribute is not CollectionSelectorAttribute selectorParams)
			{
				throw new TorsatraException("Wrong selector attribute. Use CollectionSelectorAttribute");
			}

			this.items = [.. selectorParams.Items.Cast<object>()];
			this.selectedItems = [];

			// Selects every item at start, which also sets the description.
			this.SetSelectedIds(this.items);
		}

		private CollectionMultiSelector(CollectionMultiSelector selector)
		{
			// The item list is shared with the source; the selection is copied so the clone can
			// change it independently.
			this.items = selector.items;
			this.selectedItems = new List<object>(selector.selectedItems);
			this.description = selector.description;
		}

		public object Clone()
		{
			return new CollectionMultiSelector(this);
		}

		IList IBaseMultiSelector.GetSelectedIds()
		{
			return this.selectedItems;
		}

		void IBaseMultiSelector.SetSelectedIds(IEnumerable keys)
		{
			this.SetSelectedIds([.. keys.Cast<object>()]);
		}

		private void SetSelectedIds(IReadOnlyList<object> keys)
		{
			this.selectedItems.Clear();
			// Keys not in the item list are dropped silently instead of rejected, and input order
			// is kept; with items [a, b], keys [b, x] select [b].
			this.selectedItems.AddRange(keys.Where(this.items.Contains));
			this.UpdateDescription();
		}

		public bool IsSelectedAll()
		{
			// A differing count exits early; otherwise each selected item must also be in the item
			// list.
			if (this.selectedItems.Count != this.items.Count)
			{
				return false;
			}

			return this.selectedItems.All(this.items.Contains);
		}

		IReadOnlyList<object> ICollectionMultiSelector.Items => this.items;

		public IReadOnlyList<object> SelectedItems
		{
			get => this.selectedItems;
			// The setter goes through the same filtering as the interface method.
			set => this.SetSelectedIds(value);
		}

		private void UpdateDescription()
		{
			string name;
			// Gives "[none]", "[all]", or the selected items' text joined with ", ", such as "[b,
			// c]".
			if (!this.selectedItems.Any())
			{
				name = "none";
			}
			else if (this.IsSelectedAll())
			{
				name = "all";
			}
			else
			{
				name = string.Join(", ", this.selectedItems);
			}
			this.description = $"[{name}]";
		}

		public override string ToString()
		{
			return this.description;
		}
	}
}
