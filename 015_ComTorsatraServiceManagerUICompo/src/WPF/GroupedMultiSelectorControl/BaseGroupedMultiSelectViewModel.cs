/*
 * Builds and manages a grouped, possibly nested, tree of group and leaf view models for a
 * multi-select list, and keeps a flat list of leaves next to the visible group collection. Each
 * Init overload builds the tree in one of two ways: from string-keyed dictionaries through
 * GetItems, or recursively from TreeItem nodes. It then resets all state, fills both collections
 * and calls the virtual Init hook so the search-box and expansion flags are recomputed. Derived
 * classes can rebuild SelectedItems from the flat leaf list with UpdateSelectedItems, while
 * UnselectAll works through the groups.
 */
using Com.Torsatra.ServiceManager.BaseUI.TreeItems;
using Com.Torsatra.ServiceManager.UIComponents.WPF.GroupedSelector;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Selectors;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF.GroupedMultiSelectorControl
{
	public abstract class BaseGroupedMultiSelectViewModel<TKey> : GroupedSelectorViewModel<BaseGroupedTreeMultiItemViewModel<TKey>>
	{
		/// <summary>
		/// Flat list of leaf items taken from the groups; it backs AllItems, UpdateSelectedItems
		/// and the count that decides the search box.
		/// </summary>
		private readonly List<TreeMultiItemViewModel<TKey>> allItems;

		protected BaseGroupedMultiSelectViewModel()
		{
			allItems = new List<TreeMultiItemViewModel<TKey>>();
			SelectedItems = new ObservableCollection<TreeMultiItemViewModel<TKey>>();
			UnselectAllCommand = new DelegateCommand(UnselectAll);
		}

		public ICommand UnselectAllCommand { get; }

		public ObservableCollection<TreeMultiItemViewModel<TKey>> SelectedItems { get; }

		/// <summary>
		/// Clear runs first so old and new entries never mix, and it also empties SelectedItems;
		/// only the direct children of each group are copied into the flat list.
		/// </summary>
		private void SetItems(IReadOnlyList<GroupTreeMultiItemViewModel<TKey>> items)
		{
			Clear();

			foreach (var item in items)
			{
				allItems.AddRange(item.Items.Cast<TreeMultiItemViewModel<TKey>>());
				Items.Add(item);
			}

			Init();
		}
		
		protected virtual void UnselectAll()
		{
			foreach (var group in Items)
			{
				group.Unselect();
			}
		}

		protected IReadOnlyList<TreeMultiItemViewModel<TKey>> AllItems
		{
			get
			{
				return allItems;
			}
		}

		protected virtual void AddSelectedItem(TreeMultiItemViewModel<TKey> item)
		{
			if (SelectedItems.Contains(item))
			{
				SelectedItems.Remove(item);
			}

			// A null IsSelected counts as selected, so partly selected items stay in the list;
			// removing first keeps each item in the list at most once and moves a re-added item to
			// the end.
			if (item.IsSelected is true || item.IsSelected is null)
			{
				SelectedItems.Add(item);
			}
		}

		protected void UpdateSelectedItems()
		{
			SelectedItems.Clear();

			foreach (var item in AllItems)
			{
				AddSelectedItem(item);
			}
		}
		/// <summary>
		/// Groups and leaves are both counted, e.g. 3 groups of 4 leaves give 15.
		/// </summary>
		protected override int GetItemsCount()
		{
			return Items.Count + allItems.Count;
		}

		public void Init(IReadOnlyList<TreeItem> items)
		{
			Clear();
			// The recursion starts with no parent group and adds top-level nodes straight into
			// Items.
			SetItems(items, null, Items);
			Init();
		}

		protected virtual void Clear()
		{
			SelectedItems.Clear();
			allItems.Clear();
			Items.Clear();
		}

		protected virtual void Init()
		{
			UpdateVisibleSearchBoxProperty();
		}

		private void SetItems(IReadOnlyList<TreeItem> items, GroupTreeMultiItemViewModel<TKey> groupTreeItemViewModel, IList<BaseGroupedTreeMultiItemViewModel<TKey>> treeItemViewModels)
		{
			foreach (var item in items)
			{
				var groupTreeItem = item as GroupTreeItem;
				if (groupTreeItem is not null)
				{
					var groupTreeMultiItemViewModel = new GroupTreeMultiItemViewModel<TKey>(groupTreeItemViewModel, groupTreeItem.Value);
					treeItemViewModels.Add(groupTreeMultiItemViewModel);
					// Nested groups recurse with the new group as parent, so leaves at any depth
					// still land in the flat list.
					SetItems(groupTreeItem.Items, groupTreeMultiItemViewModel, groupTreeMultiItemViewModel.Items);
					continue;
				}

				var keyTreeItem = item as IKeyTreeItem;
				if (keyTreeItem is not null)
				{
					var item1 = new TreeMultiItemViewModel<TKey>(groupTreeItemViewModel, (TKey)keyTreeItem.Key, keyTreeItem.Value);
					treeItemViewModels.Add(item1);
					allItems.Add(item1);
					continue;
				}

				// Nodes that are neither groups nor keyed items are rejected with an exception.
				throw new ArgumentOutOfRangeException("treeItem");
			}
		}

		public void Init<TGroup>(IReadOnlyDictionary<TGroup, IReadOnlyList<TKey>> dictionary)
		{
			// Group keys become their ToString text; two keys with the same text make ToDictionary
			// throw.
			Init(dictionary.ToDictionary(pair => pair.Key.ToString(), pair => pair.Value));
		}

		public void Init(IReadOnlyDictionary<string, IReadOnlyList<TKey>> dictionary)
		{
			// Each key also serves as its own display text.
			var items = GetItems(dictionary, (item, groupTreeItem) => new TreeMultiItemViewModel<TKey>(groupTreeItem, item, item.ToString()));
			SetItems(items);
		}

		protected void Init<TItem>(IReadOnlyDictionary<string, IReadOnlyList<TItem>> dictionary, Func<TItem, GroupTreeMultiItemViewModel<TKey>, TreeMultiItemViewModel<TKey>> createItemFactory)
		{
			var items = GetItems(dictionary, createItemFactory);
			SetItems(items);
		}

		private static IReadOnlyList<GroupTreeMultiItemViewModel<TKey>> GetItems<TItem>(IReadOnlyDictionary<string, IReadOnlyList<TItem>> dictionary, Func<TItem, GroupTreeMultiItemViewModel<TKey>, TreeMultiItemViewModel<TKey>> createItemFactory)
		{
			var groups = new List<GroupTreeMultiItemViewModel<TKey>>();
			foreach (var reportGroup in dictionary)
			{
				var groupTreeItem = new GroupTreeMultiItemViewModel<TKey>(reportGroup.Key);
				groups.Add(groupTreeItem);

				foreach (var treeViewItemViewModel in reportGroup.Value.Select(item => createItemFactory(item, groupTreeItem)))
				{
					groupTreeItem.Items.Add(treeViewItemViewModel);
				}
			}

			return groups;
		}
	}
}
