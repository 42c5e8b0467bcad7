/*
 * Combo box editor for multi-selection that keeps SelectedAll in step with the selection and
 * reorders the selected items. A change to the edit value or to the items source recomputes
 * SelectedAll by comparing the selected count with an array snapshot of ItemsSource. An edit value
 * change also rebuilds SelectedItems in source order.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using DevExpress.Xpf.Editors;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF.MultiSelectComboBoxEdit;

public class MultiSelectComboBoxEdit : ComboBoxEdit
{
    /// <summary>
    /// Registered as attached but read through the instance wrapper; it defaults to false and is
    /// written only by the two change handlers.
    /// </summary>
    public static readonly DependencyProperty SelectedAllProperty = DependencyProperty.RegisterAttached(nameof(SelectedAll), typeof(bool), typeof(MultiSelectComboBoxEdit), new UIPropertyMetadata(false));
    
    public MultiSelectComboBoxEdit()
    {
        EditValueChanged += OnEditValueChanged;
        ItemsSourceChanged += OnItemsSourceChanged;
    }

    public bool SelectedAll
    {
        get => (bool) GetValue(SelectedAllProperty);
        private set => SetValue(SelectedAllProperty, value);
    }

    protected override void ClosePopupOnClick()
    {
        base.ClosePopup(PopupCloseMode.Normal);
    }

    private void OnEditValueChanged(object sender, EditValueChangedEventArgs e)
    {
        var allItems = GetAllItems();
        SelectedAll = GetSelectedAll(allItems);
        SortSelectedItems(allItems);
    }

    private void OnItemsSourceChanged(object sender, ItemsSourceChangedEventArgs e)
    {
        SelectedAll = GetSelectedAll(GetAllItems());
    }

    private IReadOnlyList<object> GetAllItems()
    {
        var items = (IEnumerable)ItemsSource;
        return items?.Cast<object>().ToArray();
    }

    /// <summary>
    /// True only when a source exists, at least one item is selected and the counts match: 3 items
    /// with 3 selected gives true, and 0 selected gives false.
    /// </summary>
    private bool GetSelectedAll(IReadOnlyList<object> allItems)
    {
        return ItemsSource switch
        {
            null => false,
            _ when SelectedItems == null || !SelectedItems.Any() => false,
            _ => SelectedItems.Count == allItems.Count
        };
    }

    private void SortSelectedItems(IReadOnlyList<object> allItems)
    {
        if (allItems == null || SelectedAll)
        {
            return;
        }

        if (SelectedItems == null || !SelectedItems.Any()) return;
        var selectedItems = SelectedItems.ToArray();
        SelectedItems.Clear();
            
        // Intersect yields source items in ItemsSource order that were selected, each once, so
        // selections absent from the source are dropped when the list is refilled.
        var intersection = allItems.Intersect(selectedItems);
        foreach (var item in intersection)
        {
            SelectedItems.Add(item);
        }
    }
}
