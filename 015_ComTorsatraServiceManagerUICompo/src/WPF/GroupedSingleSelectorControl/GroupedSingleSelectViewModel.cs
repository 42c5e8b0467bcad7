/*
 * Single-select counterpart of the grouped selector. Each Init overload turns a dictionary of
 * group names to items into group view models. SetItems then replaces both the group collection
 * and a flat list of leaves and recomputes the search-box and expansion flags. The selection is
 * one leaf, exposed both as the item and as its key, and each change of item raises
 * SelectedItemChanged with the new key.
 */
using Com.Torsatra.ServiceManager.UIComponents.WPF.GroupedSelector;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF.GroupedSingleSelectorControl
{
	public class GroupedSingleSelectViewModel<TKey> : GroupedSelectorViewModel<GroupTreeItemViewModel<TKey>>
	{
		/// <summary>
		/// Flat list of every leaf, searched by SelectedKey and SelectFirst.
		/// </summary>
		private readonly List<TreeItemViewModel<TKey>> allItems;
		private TreeItemViewModel<TKey> selectedItem;

		public event Action<TKey> SelectedItemChanged;

		public GroupedSingleSelectViewModel()
		{
			allItems = new List<TreeItemViewModel<TKey>>();
		}

		public TreeItemViewModel<TKey> SelectedItem
		{
			get
			{
				return selectedItem;
			}
			set
			{
				// The event fires only when SetPropertyValue reports a change, so setting the same
				// item again raises nothing.
				if (SetPropertyValue(ref selectedItem, value))
				{
					OnSelectedItemChanged();
				}
			}
		}

		public TKey SelectedKey
		{
			get
			{
				if (SelectedItem == null)
				{
					return default(TKey);
				}

				return SelectedItem.Key;
			}
			set
			{
				// A null key or a key that is not found clears the selection; with duplicate keys
				// the first leaf in the flat list wins.
				SelectedItem = value == null ? null : allItems.FirstOrDefault(item => item.Key.Equals(value));
			}
		}

		protected override int GetItemsCount()
		{
			// Groups plus leaves, so 2 groups of 5 items count as 12: the search box shows and the
			// tree starts expanded.
			return Items.Count + allItems.Count;
		}

		protected IReadOnlyList<TreeItemViewModel<TKey>> AllItems
		{
			get
			{
				return allItems;
			}
		}

		public void SelectFirst()
		{
			// Clears the selection when there are no leaves.
			SelectedItem = allItems.FirstOrDefault();
		}

		private void OnSelectedItemChanged()
		{
			SelectedItemChanged?.Invoke(SelectedItem == null ? default(TKey) : SelectedItem.Key);
		}

		private void SetItems(IReadOnlyList<GroupTreeItemViewModel<TKey>> items)
		{
			allItems.Clear();
			
			Items.Clear();

			foreach (var item in items)
			{
				allItems.AddRange(item.Items);
				Items.Add(item);
			}
			
			UpdateVisibleSearchBoxProperty();
		}

		public void Init<TGroup>(IReadOnlyDictionary<TGroup, IReadOnlyList<TKey>> dictionary)
		{			
			// Group keys are turned into their ToString text; keys with equal text make
			// ToDictionary throw.
			Init(dictionary.ToDictionary(pair => pair.Key.ToString(), pair => pair.Value));
		}

		public void Init(IReadOnlyDictionary<string, IReadOnlyDictionary<TKey, string>> dictionary)
		{
			var items = GetItems(dictionary);
			SetItems(items);
		}

		public void Init(IReadOnlyDictionary<string, IReadOnlyList<TKey>> dictionary)
		{
			var items = GetItems(dictionary, item => new TreeItemViewModel<TKey>(item, item.ToString()));
			SetItems(items);
		}

		protected void Init<TItem>(IReadOnlyDictionary<string, IReadOnlyList<TItem>> dictionary, Func<TItem, TreeItemViewModel<TKey>> createItemFactory)
		{
			var items = GetItems(dictionary, createItemFactory);
			SetItems(items);
		}

		private static IReadOnlyList<GroupTreeItemViewModel<TKey>> GetItems<TItem>(IReadOnlyDictionary<string, IReadOnlyList<TItem>> dictionary, Func<TItem, TreeItemViewModel<TKey>> createItemFactory)
		{
			var groups = new List<GroupTreeItemViewModel<TKey>>();
			foreach (var reportGroup in dictionary)
			{
				var groupTreeItem = new GroupTreeItemViewModel<TKey>(reportGroup.Key);
				groups.Add(groupTreeItem);

				foreach (var treeViewItemViewModel in reportGroup.Value.Select(createItemFactory))
				{
					groupTreeItem.Items.Add(treeViewItemViewModel);
				}
			}

			return groups;
		}

		private static IReadOnlyList<GroupTreeItemViewModel<TKey>> GetItems(IReadOnlyDictionary<string, IReadOnlyDictionary<TKey, string>> groups)
		{
			var items = new List<GroupTreeItemViewModel<TKey>>();
			foreach (var reportGroup in groups)
			{
				var group = new GroupTreeItemViewModel<TKey>(reportGroup.Key);
				items.Add(group);

				// Each dictionary entry becomes a leaf, with the entry key as its key and the
				// entry value as its text.
				foreach (var item in reportGroup.Value.Select(item => new TreeItemViewModel<TKey>(item.Key, item.Value)))
				{
					group.Items.Add(item);
				}
			}

			return items;
		}
	}
}
