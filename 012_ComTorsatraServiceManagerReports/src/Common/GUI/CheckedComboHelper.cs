/*
 * Fills DevExpress checked combo boxes and checked list boxes from dictionaries, plain lists or a
 * ListSelector, and reads the checked keys back out. Dictionary entries become
 * ComboDictionaryItem<T> objects gathered in a CheckedComboDictionaryItems<T> that records which
 * keys start checked. The AddComboDictionaryItems overloads then clear the control and add each
 * item with its check state. InitCheckedComboBoxEdit turns off the editor's own link between
 * checks and EditValue. After that, combo edits get a CheckedComboValue from GetEditValue after a
 * fill, a selection or a popup close, and ParseEditValue pushes such a value back onto the checks.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Properties;
using Com.Torsatra.ServiceManager.ReportsBase.Selectors;
using Com.Torsatra.ServiceManager.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace Com.Torsatra.ServiceManager.Reports.Common.GUI
{
    internal static class CheckedComboHelper
    {
        /// <summary>
        /// Hides the close button, sizing grip and edit buttons and turns off
        /// SynchronizeEditValueWithCheckedItems, so EditValue no longer follows the checks by
        /// itself; the two handlers attached below take over that job. Handlers are added with +=,
        /// so calling this twice on one item attaches them twice.
        /// </summary>
        public static void InitCheckedComboBoxEdit(RepositoryItemCheckedComboBoxEdit repositoryItemCheckedComboBoxEdit)
        {
            repositoryItemCheckedComboBoxEdit.ShowPopupCloseButton = false;
            repositoryItemCheckedComboBoxEdit.PopupSizeable = false;
            repositoryItemCheckedComboBoxEdit.ShowButtons = false;
            repositoryItemCheckedComboBoxEdit.NullText = Resources.NULL_TEXT;
            repositoryItemCheckedComboBoxEdit.SynchronizeEditValueWithCheckedItems = false;

            repositoryItemCheckedComboBoxEdit.CloseUp += checkedComboBoxEdit_CloseUp;
            repositoryItemCheckedComboBoxEdit.ParseEditValue += repositoryItemCheckedComboBoxEdit_ParseEditValue;
        }

        /// <summary>
        /// Sets each item Checked when its value is in the CheckedComboValue's SelectedItems and
        /// Unchecked otherwise. e.Value is cast directly, so a value of any other type throws
        /// InvalidCastException.
        /// </summary>
        private static void repositoryItemCheckedComboBoxEdit_ParseEditValue(object sender, ConvertEditValueEventArgs e)
        {
            var checkedComboValue = (CheckedComboValue)e.Value;
            foreach (CheckedListBoxItem item in ((CheckedComboBoxEdit)sender).Properties.Items)
            {
                item.CheckState = checkedComboValue.SelectedItems.Contains((IDictionaryItem)item.Value)
                    ? CheckState.Checked
                    : CheckState.Unchecked;
            }
        }

        public static void InitCheckedComboBoxEdit(CheckedComboBoxEdit checkedComboBoxEdit)
        {
            InitCheckedComboBoxEdit(checkedComboBoxEdit.Properties);
        }

        /// <summary>
        /// Collects the values of checked items in list order, cast to IDictionaryItem, and sets
        /// selectedAll when every item is checked. Example: items A, B, C with A and C checked
        /// gives [A, C] and selectedAll false; all three checked gives selectedAll true and the
        /// text Resources.ALL. An empty list also counts as all checked, since 0 equals 0.
        /// </summary>
        private static CheckedComboValue GetEditValue(RepositoryItemCheckedComboBoxEdit edit)
        {
            var selectedItems = edit.Items.Cast<CheckedListBoxItem>()
                .Where(item => item.CheckState == CheckState.Checked)
                .Select(item => (IDictionaryItem)item.Value)
                .ToList();
            return new CheckedComboValue(selectedItems, selectedItems.Count == edit.Items.Count, edit.NullText);
        }

        /// <summary>
        /// Replaces the proposed value with a fresh CheckedComboValue built from the checks at
        /// close time and marks it accepted.
        /// </summary>
        private static void checkedComboBoxEdit_CloseUp(object sender, CloseUpEventArgs e)
        {
            var checkedComboBoxEdit = (CheckedComboBoxEdit)sender;
            e.Value = GetEditValue(checkedComboBoxEdit.Properties);
            e.AcceptValue = true;
        }

        /// <summary>
        /// Wraps each pair as a ComboDictionaryItem&lt;T&gt; of the key and the value's ToString
        /// text, in enumeration order; a null value throws on ToString. The three overloads differ
        /// only in the dictionary interface they take.
        /// </summary>
        private static ICollection<ComboDictionaryItem<T>> CreateComboDictionaryItems<T, V>(IDictionary<T, V> dictionary)
        {
            ICollection<ComboDictionaryItem<T>> items = new List<ComboDictionaryItem<T>>();
            foreach (var item in dictionary)
            {
                items.Add(new ComboDictionaryItem<T>(item.Key, item.Value.ToString()));
            }
            return items;
        }

        private static ICollection<ComboDictionaryItem<T>> CreateComboDictionaryItems<T, V>(IReadOnlyDictionary<T, V> dictionary)
        {
            ICollection<ComboDictionaryItem<T>> items = new List<ComboDictionaryItem<T>>();
            foreach (var item in dictionary)
            {
                items.Add(new ComboDictionaryItem<T>(item.Key, item.Value.ToString()));
            }
            return items;
        }

        /// <summary>
        /// Each key is cast to T, so a key of another type throws InvalidCastException.
        /// </summary>
        private static ICollection<ComboDictionaryItem<T>> CreateComboDictionaryItems<T>(IDictionary dictionary)
        {
            ICollection<ComboDictionaryItem<T>> items = new List<ComboDictionaryItem<T>>();
            foreach (DictionaryEntry item in dictionary)
            {
                items.Add(new ComboDictionaryItem<T>((T)item.Key, item.Value.ToString()));
            }
            return items;
        }

        /// <summary>
        /// The builders pair the items with a starting selection, either all or nothing through
        /// selectAll or an explicit key list; the IDictionary&lt;T, V&gt; forms are extension
        /// methods.
        /// </summary>
        public static CheckedComboDictionaryItems<T> CreateCheckedComboDictionaryItems<T, V>(this IDictionary<T, V> dictionary, bool selectAll)
        {
            return new CheckedComboDictionaryItems<T>(CreateComboDictionaryItems(dictionary), selectAll);
        }

        public static CheckedComboDictionaryItems<T> CreateCheckedComboDictionaryItems<T, V>(IReadOnlyDictionary<T, V> dictionary, bool selectAll)
        {
            return new CheckedComboDictionaryItems<T>(CreateComboDictionaryItems(dictionary), selectAll);
        }

        public static CheckedComboDictionaryItems<T> CreateCheckedComboDictionaryItems<T, V>(this IDictionary<T, V> dictionary, IReadOnlyList<T> selectedKeys)
        {
            return new CheckedComboDictionaryItems<T>(CreateComboDictionaryItems(dictionary), selectedKeys);
        }

        public static CheckedComboDictionaryItems<T> CreateCheckedComboDictionaryItems<T, V>(IReadOnlyDictionary<T, V> dictionary, ICollection<T> selectedKeys)
        {
            return new CheckedComboDictionaryItems<T>(CreateComboDictionaryItems(dictionary), selectedKeys);
        }

        private static CheckedComboDictionaryItems<T> CreateCheckedComboDictionaryItems<T>(IDictionary dictionary, ICollection<T> selectedKeys)
        {
            return new CheckedComboDictionaryItems<T>(CreateComboDictionaryItems<T>(dictionary), selectedKeys);
        }

        /// <summary>
        /// Uses the selector's non-generic Dictionary and its selected ids; each id goes through
        /// Cast&lt;T&gt;, so ids of another type throw.
        /// </summary>
        public static CheckedComboDictionaryItems<T> CreateCheckedComboDictionaryItems<T>(ListSelector selector)
        {
            return CreateCheckedComboDictionaryItems<T>(selector.Dictionary, selector.GetSelectedIds().Cast<T>().ToList());
        }

        public static void AddComboDictionaryItems<T, V>(IDictionary<T, V> dictionary, CheckedComboBoxEdit edit, bool selectedAll)
        {
            AddComboDictionaryItems(CreateCheckedComboDictionaryItems(dictionary, selectedAll), edit);
        }

        /// <summary>
        /// A Dictionary is both an IDictionary and an IReadOnlyDictionary; it takes the IDictionary way.
        /// </summary>
        public static void AddComboDictionaryItems<T, V>(Dictionary<T, V> dictionary, CheckedComboBoxEdit edit, bool selectedAll)
        {
            AddComboDictionaryItems((IDictionary<T, V>)dictionary, edit, selectedAll);
        }

        public static void AddComboDictionaryItems<T, V>(IReadOnlyDictionary<T, V> dictionary, CheckedComboBoxEdit edit, bool selectedAll)
        {
            AddComboDictionaryItems(CreateCheckedComboDictionaryItems(dictionary, selectedAll), edit);
        }

        public static void AddComboDictionaryItems<T, V>(IDictionary<T, V> dictionary, IReadOnlyList<T> ids, CheckedComboBoxEdit edit)
        {
            AddComboDictionaryItems(CreateCheckedComboDictionaryItems(dictionary, ids), edit);
        }

        public static void AddComboDictionaryItems<T, V>(IReadOnlyDictionary<T, V> dictionary, ICollection<T> ids, CheckedComboBoxEdit edit)
        {
            AddComboDictionaryItems(CreateCheckedComboDictionaryItems(dictionary, ids), edit);
        }

        public static void AddComboDictionaryItems<T, V>(IDictionary<T, V> dictionary, IReadOnlyList<T> ids, RepositoryItemCheckedComboBoxEdit edit)
        {
            AddComboDictionaryItems(CreateCheckedComboDictionaryItems(dictionary, ids), edit);
        }

        public static void AddComboDictionaryItems<T, V>(IDictionary<T, V> dictionary, IReadOnlyList<T> ids, BaseCheckedListBoxControl edit)
        {
            AddComboDictionaryItems(CreateCheckedComboDictionaryItems(dictionary, ids), edit);
        }

        /// <summary>
        /// Clears the items and popup, then adds each item checked when its Key is in SelectedKeys.
        /// EditValue is not touched here; only the CheckedComboBoxEdit overload below refreshes it.
        /// </summary>
        private static void AddComboDictionaryItems<T>(CheckedComboDictionaryItems<T> items, RepositoryItemCheckedComboBoxEdit repositoryItemCheckedComboBoxEdit)
        {
            Clear(repositoryItemCheckedComboBoxEdit);
            foreach (var item in items.Items) {
                repositoryItemCheckedComboBoxEdit.Items.Add(item, items.SelectedKeys.Contains(item.Key));
            }
        }

        /// <summary>
        /// With the link between checks and EditValue turned off by InitCheckedComboBoxEdit,
        /// EditValue is set here from the new checks.
        /// </summary>
        public static void AddComboDictionaryItems<T>(CheckedComboDictionaryItems<T> items, CheckedComboBoxEdit edit)
        {
            var repositoryItemCheckedComboBoxEdit = edit.Properties;
            AddComboDictionaryItems(items, repositoryItemCheckedComboBoxEdit);
            edit.EditValue = GetEditValue(repositoryItemCheckedComboBoxEdit);
        }

        /// <summary>
        /// Adds arbitrary items, all checked or all unchecked. GetEditValue casts checked values to
        /// IDictionaryItem, so with selectedAll true T must implement it; with false nothing is
        /// cast, and an empty list still yields selectedAll true.
        /// </summary>
        public static void AddItems<T>(ICollection<T> items, CheckedComboBoxEdit edit, bool selectedAll)
        {
            var repositoryItemCheckedComboBoxEdit = edit.Properties;
            Clear(repositoryItemCheckedComboBoxEdit);
            foreach (var item in items)
            {
                repositoryItemCheckedComboBoxEdit.Items.Add(item, selectedAll);
            }
            edit.EditValue = GetEditValue(repositoryItemCheckedComboBoxEdit);
        }

        private static void Clear(RepositoryItemCheckedComboBoxEdit repositoryItemCheckedComboBoxEdit)
        {
            repositoryItemCheckedComboBoxEdit.PopupControl = null;
            repositoryItemCheckedComboBoxEdit.Items.Clear();
        }

        /// <summary>
        /// Replaces items.SelectedKeys with the keys of checked items in list order; each checked
        /// value must be a ComboDictionaryItem&lt;T&gt;.
        /// </summary>
        public static void SelectCheckedComboDictionaryItems<T>(CheckedComboDictionaryItems<T> items, CheckedComboBoxEdit edit)
        {
            List<T> ids = new List<T>();
            foreach (CheckedListBoxItem item in edit.Properties.Items) {
                if (item.CheckState == CheckState.Checked)
                {
                    var comboDictionaryItem = (ComboDictionaryItem<T>) item.Value;
                    ids.Add(comboDictionaryItem.Key);
                }
            }
            items.SelectedKeys = ids;
        }

        public static IReadOnlyList<T> GetCheckedKeys<T>(CheckedComboBoxEdit edit)
        {
            return GetCheckedKeys<T>(edit.Properties.Items);
        }

        public static IReadOnlyList<T> GetItems<T>(CheckedComboBoxEdit edit)
        {
            return GetItems<T>(edit.Properties.Items);
        }

        public static IReadOnlyList<T> GetCheckedKeys<T>(BaseCheckedListBoxControl edit)
        {
            return GetCheckedKeys<T>(edit.Items);
        }

        public static IReadOnlyList<T> GetItems<T>(BaseCheckedListBoxControl edit)
        {
            return GetItems<T>(edit.Items);
        }

        /// <summary>
        /// Because GetItems returns only checked values, this yields the keys of checked items; the
        /// list is empty, never null, when nothing is checked.
        /// </summary>
        private static IReadOnlyList<T> GetCheckedKeys<T>(CheckedListBoxItemCollection checkedListBoxItemCollection)
        {
            var comboDictionaryItems = GetItems<ComboDictionaryItem<T>>(checkedListBoxItemCollection);
            var list = new List<T>(comboDictionaryItems.Count);
            foreach (var comboDictionaryItem in comboDictionaryItems)
            {
                list.Add(comboDictionaryItem.Key);
            }
            return list;
        }

        /// <summary>
        /// Returns only the values of checked items, cast to T, in list order; unchecked and
        /// indeterminate items are skipped.
        /// </summary>
        private static IReadOnlyList<T> GetItems<T>(CheckedListBoxItemCollection checkedListBoxItemCollection)
        {
            var list = new List<T>();
            foreach (CheckedListBoxItem item in checkedListBoxItemCollection)
            {
                if (item.CheckState == CheckState.Checked)
                {
                    T value = (T)item.Value;
                    list.Add(value);
                }
            }
            return list;
        }

        public static void AddComboDictionaryItems<T>(ListSelector listSelector, CheckedComboBoxEdit checkedComboBoxEdit)
        {
            var comboDictionaryItems = CreateCheckedComboDictionaryItems<T>(listSelector);
            AddComboDictionaryItems(comboDictionaryItems, checkedComboBoxEdit);
        }

        public static void AddComboDictionaryItems<T>(ListSelector listSelector, BaseCheckedListBoxControl edit)
        {
            var comboDictionaryItems = CreateCheckedComboDictionaryItems<T>(listSelector);
            AddComboDictionaryItems(comboDictionaryItems, edit);
        }

        /// <summary>
        /// Clears only Items, with no PopupControl reset and no EditValue set.
        /// </summary>
        public static void AddComboDictionaryItems<T>(CheckedComboDictionaryItems<T> items, BaseCheckedListBoxControl edit)
        {
            edit.Items.Clear();
            foreach (var item in items.Items)
            {
                edit.Items.Add(item, items.SelectedKeys.Contains(item.Key));
            }
        }

        /// <summary>
        /// Checks each item by selectedItems.Contains, which uses default equality for T.
        /// </summary>
        public static void AddItems<T>(IReadOnlyList<T> items, IReadOnlyList<T> selectedItems, BaseCheckedListBoxControl edit)
        {
            edit.Items.Clear();
            foreach (var item in items)
            {
                edit.Items.Add(item, selectedItems.Contains(item));
            }
        }

        public static void SelectItems<T>(ListSelector listSelector, CheckedComboBoxEdit listBoxControl)
        {
            SelectItems<T>(listSelector, listBoxControl.Properties.Items);
        }

        public static void SelectItems<T>(ListSelector listSelector, BaseCheckedListBoxControl listBoxControl)
        {
            SelectItems<T>(listSelector, listBoxControl.Items);
        }

        /// <summary>
        /// Every item's value is cast to ComboDictionaryItem&lt;T&gt; before its state is tested,
        /// so an item of another type throws even when unchecked. Checked keys are boxed to object
        /// and passed to listSelector.SelectItems in list order.
        /// </summary>
        private static void SelectItems<T>(ListSelector listSelector, CheckedListBoxItemCollection items)
        {
            ICollection<object> selectedItems = new List<object>();
            foreach (CheckedListBoxItem item in items)
            {
                var comboDictionaryItem = (ComboDictionaryItem<T>)item.Value;
                if (item.CheckState == CheckState.Checked)
                {
                    selectedItems.Add(comboDictionaryItem.Key);
                }
            }
            listSelector.SelectItems(selectedItems);
        }

        public static void SelectCheckedComboDictionaryItems<T>(CheckedComboDictionaryItems<T> items, BaseCheckedListBoxControl edit)
        {
            List<T> ids = new List<T>();
            foreach (CheckedListBoxItem item in edit.Items)
            {
                if (item.CheckState == CheckState.Checked)
                {
                    var comboDictionaryItem = (ComboDictionaryItem<T>)item.Value;
                    ids.Add(comboDictionaryItem.Key);
                }
            }
            items.SelectedKeys = ids;
        }

        /// <summary>
        /// Null or empty keys uncheck every item; otherwise an item is checked only when its key is
        /// in keys, and keys missing from the list are ignored. Example: keys [2] over item keys 1,
        /// 2, 3 checks only 2, and the refreshed EditValue holds one item with selectedAll false.
        /// </summary>
        public static void SelectItems<T>(IReadOnlyList<T> keys, CheckedComboBoxEdit edit)
        {
            var isNullOrEmpty = keys == null || !keys.Any();
            foreach (CheckedListBoxItem item in edit.Properties.Items)
            {
                var comboDictionaryItem = (ComboDictionaryItem<T>)item.Value;
                item.CheckState = isNullOrEmpty || !keys.Contains(comboDictionaryItem.Key) ? CheckState.Unchecked : CheckState.Checked;
            }
            edit.EditValue = GetEditValue(edit.Properties);
        }

        /// <summary>
        /// Builds the value a fill with these keys would give, without touching any editor's items;
        /// only NullText is read from the repository item, while the selected items and the all
        /// flag come from CheckedComboDictionaryItems&lt;T&gt;.
        /// </summary>
        public static CheckedComboValue GetCheckedComboValue<T, V>(IDictionary<T, V> dictionary, IReadOnlyList<T> selectedKeys, RepositoryItemCheckedComboBoxEdit repositoryItemCheckedComboBoxEdit)
        {
            var checkedComboDictionaryItems = CreateCheckedComboDictionaryItems(dictionary, selectedKeys);
            return new CheckedComboValue(checkedComboDictionaryItems.SelectedItems.Cast<IDictionaryItem>().ToList(), checkedComboDictionaryItems.SelectedAll, repositoryItemCheckedComboBoxEdit.NullText);
        }

        /// <summary>
        /// Returns null, not an empty list, when nothing is selected; SelectItems(keys, edit)
        /// treats null as no selection, so the two round-trip.
        /// </summary>
        public static IReadOnlyList<T> GetCheckedKeys<T>(CheckedComboValue checkedComboValue)
        {
            var selectedItems = checkedComboValue.SelectedItems;
            return selectedItems == null || !selectedItems.Any() ? null : selectedItems.Cast<ComboDictionaryItem<T>>().Select(comboDictionaryItem => comboDictionaryItem.Key).ToList();
        }
    }

    /// <summary>
    /// The chosen items, the all flag and the display text are fixed when the object is built, so a
    /// change of checks needs a new instance, which GetEditValue builds.
    /// </summary>
    internal class CheckedComboValue
    {
        private readonly ICollection<IDictionaryItem> selectedItems;

        private readonly string description;

        private readonly bool selectedAll;

        /// <summary>
        /// Text rule: all selected gives Resources.ALL whatever the items; else a selection that
        /// CollectionUtils.IsEmpty reports empty gives nullText; else the
        /// StringUtils.GetCommaSeparatedString text of the items inside square brackets.
        /// </summary>
        public CheckedComboValue(ICollection<IDictionaryItem> selectedItems, bool selectedAll, string nullText)
        {
            this.selectedItems = selectedItems;
            this.selectedAll = selectedAll;
            if (selectedAll)
            {
                description = Resources.ALL;
            }
            else
            {
                if (CollectionUtils.IsEmpty(selectedItems)) {
                    description = nullText;
                }
                else {
                    description = $"[{StringUtils.GetCommaSeparatedString(selectedItems)}]";
                }
            }
        }

        public bool SelectedAll => selectedAll;

        public ICollection<IDictionaryItem> SelectedItems => selectedItems;

        public override string ToString() {
            return description;
        }
    }
}
