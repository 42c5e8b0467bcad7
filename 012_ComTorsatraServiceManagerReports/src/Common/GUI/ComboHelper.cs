/*
 * Turns dictionaries and TypesSelector lists into DevExpress combo box items, and moves the
 * selected key back and forth between the combo and a selection holder. Most paths use the
 * CreateComboDictionaryItems overloads. These wrap each key/value pair in a
 * ComboDictionaryItem<T>, with the value turned into its display text, and collect them in a
 * ComboDictionaryItems<T> that also carries a selected key. The AddComboDictionaryItems overloads
 * then replace a combo's items with that set and select its SelectedItem. The Get/Select methods
 * cast the combo's items to DictionaryItem<T, string>, so they only work on combos filled by these
 * helpers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.General;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.UIComponents.UserGUI.GroupedCheckedListBoxControl;
using Com.Torsatra.ServiceManager.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace Com.Torsatra.ServiceManager.Reports.Common.GUI
{
	public static class ComboHelper
	{
		/// <summary>
		/// Appends items without clearing the combo first, so calling it twice adds every entry
		/// twice. The item whose key matches selector.Selected becomes the selection; if none
		/// matches, the combo's selection is left as it was.
		/// </summary>
		public static void LoadTypesSelector(ComboBoxEdit combo, TypesSelector selector)
		{
			foreach (DictionaryEntry entry in selector.List)
			{
				var dictionaryItem = CreateDictionaryItem(entry);
				combo.Properties.Items.Add(dictionaryItem);

				// The static object.Equals is used, so a null Selected never throws here; it
				// matches only a null key.
				if (Equals(selector.Selected, entry.Key))
					combo.SelectedItem = dictionaryItem;
			}
		}

		/// <summary>
		/// Requires a selected item. With none, the cast gives null and reading Key throws.
		/// </summary>
		public static void SaveTypesSelectorSelected(ComboBoxEdit combo, TypesSelector ts)
		{
			var selectedItem = ((DictionaryItem<BLBaseGUID, string>)combo.SelectedItem);
			ts.Selected = selectedItem.Key;
		}

		private static DictionaryItem<BLBaseGUID, string> CreateDictionaryItem(DictionaryEntry entry)
		{
			return new DictionaryItem<BLBaseGUID, string>((BLBaseGUID)entry.Key, (string)entry.Value);
		}

		private static DictionaryItem<BLBaseGUID, string> CreateDictionaryItem(KeyValuePair<BLBaseGUID, string> entry)
		{
			return new DictionaryItem<BLBaseGUID, string>(entry.Key, entry.Value);
		}

		/// <summary>
		/// The key must be present in the dictionary; otherwise the indexer throws
		/// KeyNotFoundException.
		/// </summary>
		public static ComboDictionaryItem<T> CreateComboDictionaryItem<T>(IDictionary<T, string> dictionary, T key)
		{
			return new ComboDictionaryItem<T>(key, dictionary[key]);
		}

		private static ComboDictionaryItem<T> CreateComboDictionaryItem<T>(DictionaryEntry entry)
		{
			return new ComboDictionaryItem<T>((T)entry.Key, entry.Value.ToString());
		}

		private static ComboDictionaryItem<T> CreateComboDictionaryItem<T, V>(KeyValuePair<T, V> entry)
		{
			return new ComboDictionaryItem<T>(entry.Key, entry.Value.ToString());
		}

		public static ComboDictionaryItems<T> CreateOrderedByValueComboDictionaryItems<T, V>(IReadOnlyDictionary<T, V> dictionary)
		{
			// Sorts the pairs by value, so by text for string values, before building the new
			// dictionary. The cast makes the IReadOnlyDictionary overload handle the result, and
			// the selected key is then taken from the first element of its Keys.
			return CreateComboDictionaryItems(
					(IReadOnlyDictionary<T, V>)dictionary.OrderBy(item => item.Value)
							.ToDictionary(item => item.Key, item => item.Value));
		}

		public static ComboDictionaryItems<T> CreateOrderedByValueComboDictionaryItems<T, V>(IDictionary<T, V> dictionary)
		{
			// The same as the read-only overload, except that the cast sends the sorted result
			// down the IDictionary path.
			return CreateComboDictionaryItems((IDictionary<T, V>)dictionary.OrderBy(item => item.Value).ToDictionary(item => item.Key, item => item.Value));
		}

		public static ComboDictionaryItems<T> CreateComboDictionaryItems<T, V>(IReadOnlyDictionary<T, V> dictionary)
		{
			// No key is passed in, so the selection defaults to whatever
			// CollectionUtils.GetFirstElement returns for the Keys collection.
			return CreateComboDictionaryItems(dictionary, CollectionUtils.GetFirstElement<T>(dictionary.Keys));
		}

		public static ComboDictionaryItems<T> CreateComboDictionaryItems<T, V>(this IDictionary<T, V> dictionary)
		{
			return CreateComboDictionaryItems(dictionary, CollectionUtils.GetFirstElement<T>(dictionary.Keys));
		}

		/// <summary>
		/// A Dictionary is both an IDictionary and an IReadOnlyDictionary; it takes the IDictionary way.
		/// </summary>
		public static ComboDictionaryItems<T> CreateComboDictionaryItems<T, V>(Dictionary<T, V> dictionary)
		{
			return CreateComboDictionaryItems((IDictionary<T, V>)dictionary);
		}

		/// <summary>
		/// The cast is needed because Dictionary implements both interfaces, and the call would
		/// otherwise be ambiguous between the two overloads.
		/// </summary>
		public static ComboDictionaryItems<T> CreateComboDictionaryItems<T, V>(Dictionary<T, V> dictionary, T selectedKey)
		{
			return CreateComboDictionaryItems((IDictionary<T, V>)dictionary, selectedKey);
		}

		/// <summary>
		/// GUIDDictionary is cast to IDictionary&lt;BLBaseGUID, string&gt; to choose a single
		/// overload, the same way the Dictionary overloads do.
		/// </summary>
		public static ComboDictionaryItems<BLBaseGUID> CreateComboDictionaryItems(GUIDDictionary dictionary, BLBaseGUID selectedKey)
		{
			return CreateComboDictionaryItems((IDictionary<BLBaseGUID, string>)dictionary, selectedKey);
		}

		/// <summary>
		/// Keys come straight from a dictionary, so they are unique, and Add never meets a
		/// duplicate here. The selected key is stored as given, even if no item has that key.
		/// </summary>
		public static ComboDictionaryItems<T> CreateComboDictionaryItems<T, V>(IReadOnlyDictionary<T, V> dictionary, T selectedKey)
		{
			IDictionary<T, ComboDictionaryItem<T>> comboDictionaryItemsDictionary = new Dictionary<T, ComboDictionaryItem<T>>(dictionary.Count);

			foreach (var pair in dictionary)
			{
				var comboDictionaryItem = CreateComboDictionaryItem(pair);
				comboDictionaryItemsDictionary.Add(comboDictionaryItem.Key, comboDictionaryItem);
			}
			return new ComboDictionaryItems<T>(comboDictionaryItemsDictionary, selectedKey);
		}

		public static ComboDictionaryItems<T> CreateComboDictionaryItems<T, V>(this IDictionary<T, V> dictionary, T selectedKey)
		{
			IDictionary<T, ComboDictionaryItem<T>> comboDictionaryItemsDictionary = new Dictionary<T, ComboDictionaryItem<T>>(dictionary.Count);

			foreach (var pair in dictionary)
			{
				var comboDictionaryItem = CreateComboDictionaryItem(pair);
				comboDictionaryItemsDictionary.Add(comboDictionaryItem.Key, comboDictionaryItem);
			}
			return new ComboDictionaryItems<T>(comboDictionaryItemsDictionary, selectedKey);
		}

		public static ComboDictionaryItems<T> CreateComboDictionaryItems<T>(TypesSelector typesSelector)
		{
			// Selected is cast to T, so a null Selected works only when T is a reference or
			// nullable type.
			return CreateComboDictionaryItems<T>(typesSelector.List, (T)typesSelector.Selected);
		}

		private static ComboDictionaryItems<T> CreateComboDictionaryItems<T>(IDictionary dictionary, T selectedKey)
		{
			IDictionary<T, ComboDictionaryItem<T>> comboDictionaryItemsDictionary = new Dictionary<T, ComboDictionaryItem<T>>(dictionary.Count);

			foreach (DictionaryEntry entry in dictionary)
			{
				// Each DictionaryEntry key is cast to T, which throws InvalidCastException if the
				// list holds a key of another type. Values are shown through ToString().
				var comboDictionaryItem = CreateComboDictionaryItem<T>(entry);
				comboDictionaryItemsDictionary.Add(comboDictionaryItem.Key, comboDictionaryItem);
			}
			return new ComboDictionaryItems<T>(comboDictionaryItemsDictionary, selectedKey);
		}

		public static void AddComboDictionaryItems<T, V>(IReadOnlyDictionary<T, V> items, ComboBoxEdit edit)
		{
			AddComboDictionaryItems(CreateComboDictionaryItems(items), edit);
		}

		public static void AddComboDictionaryItems<T, V>(this IDictionary<T, V> items, ComboBoxEdit edit)
		{
			AddComboDictionaryItems(CreateComboDictionaryItems(items), edit);
		}

		public static void AddComboDictionaryItems<T, V>(Dictionary<T, V> items, ComboBoxEdit edit)
		{
			AddComboDictionaryItems((IDictionary<T, V>)items, edit);
		}

		/// <summary>
		/// Fills the combo but leaves SelectedItem untouched, even though the item set it builds
		/// has a default selected key.
		/// </summary>
		public static void AddComboDictionaryItemsWithoutSelection<T, V>(IDictionary<T, V> dictionary, ComboBoxEdit edit)
		{
			var items = ComboHelper.CreateComboDictionaryItems(dictionary);
			edit.Properties.Items.Clear();
			edit.Properties.Items.AddRange(items.Items);
		}

		/// <summary>
		/// A RepositoryItemComboBox only holds item definitions for in-place editors, so no
		/// selection is set here.
		/// </summary>
		public static void AddComboDictionaryItems<T, V>(IDictionary<T, V> dictionary, RepositoryItemComboBox edit)
		{
			edit.Items.Clear();
			foreach (var pair in dictionary)
			{
				var item = CreateComboDictionaryItem(pair);
				edit.Items.Add(item);
			}
		}

		/// <summary>
		/// Clearing first and then setting SelectedItem makes this a full replace.
		/// SelectComboDictionaryItem does the reverse and reads the user's choice back into the
		/// same items object.
		/// </summary>
		public static void AddComboDictionaryItems<T>(ComboDictionaryItems<T> items, ComboBoxEdit edit)
		{
			edit.Properties.Items.Clear();
			edit.Properties.Items.AddRange(items.Items);
			edit.SelectedItem = items.SelectedItem;
		}

		public static void AddComboDictionaryItems<T, V>(IReadOnlyDictionary<T, V> dictionary, T selectedKey, ComboBoxEdit edit)
		{
			AddComboDictionaryItems(CreateComboDictionaryItems(dictionary, selectedKey), edit);
		}

		public static void AddComboDictionaryItems<T, V>(IDictionary<T, V> dictionary, T selectedKey, ComboBoxEdit edit)
		{
			AddComboDictionaryItems(CreateComboDictionaryItems(dictionary, selectedKey), edit);
		}

		public static void AddComboDictionaryItems<T, V>(Dictionary<T, V> dictionary, T selectedKey, ComboBoxEdit edit)
		{
			AddComboDictionaryItems((IDictionary<T, V>)dictionary, selectedKey, edit);
		}

		public static void SelectComboDictionaryItem<T>(ComboDictionaryItems<T> items, ComboBoxEdit edit)
		{
			// No selection writes default(T) into SelectedKey, for example null for BLBaseGUID.
			items.SelectedKey = edit.SelectedItem == null ? default(T) : ((ComboDictionaryItem<T>)edit.SelectedItem).Key;
		}

		public static void SelectItemByKey<T>(T key, ComboBoxEdit edit)
		{
			// Every item is cast to DictionaryItem<T, string>, so the combo must hold only such
			// items. The first matching key wins, and with no match the current selection stays.
			foreach (DictionaryItem<T, string> item in edit.Properties.Items)
				if (item.Key.Equals(key))
				{
					edit.SelectedItem = item;
					return;
				}
		}

		public static void SelectItemByKey<T>(T key, GroupedComboBoxControl edit)
		{
			foreach (DictionaryItem<T, string> item in edit.Items)
				if (item.Key.Equals(key))
				{
					edit.SelectedItem = item;
					return;
				}
		}

		/// <summary>
		/// Returns default(T) when nothing is selected. The selected item must be a
		/// DictionaryItem&lt;T, string&gt;.
		/// </summary>
		public static T GetSelectedKey<T>(this ComboBoxEdit edit)
		{
			return edit.SelectedItem == null ? default(T) : ((DictionaryItem<T, string>)edit.SelectedItem).Key;
		}

		public static T GetSelectedKey<T>(GroupedComboBoxControl edit)
		{
			return edit.SelectedItem == null ? default(T) : ((DictionaryItem<T, string>)edit.SelectedItem).Key;
		}

		public static T GetKey<T>(object item)
		{
			// The item must be a ComboDictionaryItem<T>; other objects fail the first cast.
			return ((DictionaryItem<T, string>)(ComboDictionaryItem<T>)item).Key;
		}

		public static T GetComboDictionaryItemKey<T>(ComboDictionaryItems<T> items)
		{
			return items.SelectedKey;
		}

		public static void CreateDictionaryItems(IDictionary<BLBaseGUID, string> dictionary, RepositoryItemComboBox edit)
		{
			edit.Items.Clear();
			foreach (var pair in dictionary)
				edit.Items.Add(CreateDictionaryItem(pair));
		}

		/// <summary>
		/// Puts an extra entry (nullValue, nullText) in front of the real items, so the user can
		/// pick "nothing". GetSelectedKeyWithNullItemCheck and SelectItemByKeyWithNullItem expect
		/// that nullValue to be BLBaseGUID.EmptyGuid.
		/// </summary>
		public static void AddComboDictionaryItemsWithNullItem<T>(IDictionary<T, string> items, ComboBoxEdit edit, T nullValue,
			string nullText = "(none)")
		{
			IDictionary<T, string> dictionary = new Dictionary<T, string> { { nullValue, nullText } };

			// If items already contains nullValue as a key, Add throws ArgumentException.
			foreach (var pair in items)
				dictionary.Add(pair);

			AddComboDictionaryItems(CreateComboDictionaryItems(dictionary), edit);
		}

		public static BLBaseGUID GetSelectedKeyWithNullItemCheck(ComboBoxEdit edit)
		{
			var selectedKey = GetSelectedKey<BLBaseGUID>(edit);
			// Maps the placeholder back to null. For example, choosing "(none)" gives EmptyGuid
			// from the combo, and this method returns null.
			return BLBaseGUID.EmptyGuid.Equals(selectedKey) ? null : selectedKey;
		}

		public static void SelectItemByKeyWithNullItem(BLBaseGUID key, ComboBoxEdit edit)
		{
			// The reverse mapping: a null key selects the EmptyGuid placeholder item.
			SelectItemByKey(key ?? BLBaseGUID.EmptyGuid, edit);
		}

		/// <summary>
		/// Accepts any item objects. The selected item is matched by reference or by equality, so
		/// it should be one of the items passed in.
		/// </summary>
		public static void AddComboItems(ICollection items, object selectedItem, ComboBoxEdit comboBoxEdit)
		{
			comboBoxEdit.Properties.Items.Clear();
			comboBoxEdit.Properties.Items.AddRange(items);
			comboBoxEdit.SelectedItem = selectedItem;
		}
	}
}
