// Stand-in for the DevExpress type DevExpress.Xpf.Grid.DataControlBase (not served here), written from the callers in this tree: called members only.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Xpf.Grid
{
    /// <summary>Base of the grid and tree list controls: rows from <see cref="ItemsSource"/>, a row handle
    /// being the row's index, the selection and the current item.</summary>
    public class DataControlBase : Control
    {
        public static readonly DependencyProperty ItemsSourceProperty =
            DependencyProperty.Register(nameof(ItemsSource), typeof(object), typeof(DataControlBase),
                new PropertyMetadata(null, (d, e) => ((DataControlBase)d).ItemsSourceChanged?.Invoke(d, new ItemsSourceChangedEventArgs(e.OldValue, e.NewValue))));

        public static readonly DependencyProperty ColumnsSourceProperty =
            DependencyProperty.Register(nameof(ColumnsSource), typeof(object), typeof(DataControlBase));

        public static readonly DependencyProperty SelectedItemsProperty =
            DependencyProperty.Register(nameof(SelectedItems), typeof(IList), typeof(DataControlBase));

        public static readonly DependencyProperty SelectedItemProperty =
            DependencyProperty.Register(nameof(SelectedItem), typeof(object), typeof(DataControlBase),
                new PropertyMetadata(null, (d, e) => ((DataControlBase)d).SelectedItemChanged?.Invoke(d, new SelectedItemChangedEventArgs(e.OldValue, e.NewValue))));

        public static readonly DependencyProperty CurrentItemProperty =
            DependencyProperty.Register(nameof(CurrentItem), typeof(object), typeof(DataControlBase));

        public object ItemsSource
        {
            get { return GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        public object ColumnsSource
        {
            get { return GetValue(ColumnsSourceProperty); }
            set { SetValue(ColumnsSourceProperty, value); }
        }

        public IList SelectedItems
        {
            get { return (IList)GetValue(SelectedItemsProperty) ?? (IList)(SelectedItems = new List<object>()); }
            set { SetValue(SelectedItemsProperty, value); }
        }

        public object SelectedItem
        {
            get { return GetValue(SelectedItemProperty); }
            set { SetValue(SelectedItemProperty, value); }
        }

        public object CurrentItem
        {
            get { return GetValue(CurrentItemProperty); }
            set { SetValue(CurrentItemProperty, value); }
        }

        public ColumnBase CurrentColumn { get; set; }

        public MultiSelectMode SelectionMode { get; set; }

        public static readonly DependencyProperty ColumnGeneratorTemplateProperty =
            DependencyProperty.Register(nameof(ColumnGeneratorTemplate), typeof(DataTemplate), typeof(DataControlBase));

        public DataTemplate ColumnGeneratorTemplate
        {
            get { return (DataTemplate)GetValue(ColumnGeneratorTemplateProperty); }
            set { SetValue(ColumnGeneratorTemplateProperty, value); }
        }

        /// <summary>
        /// FilterString is only stored: no rows are filtered and FilterChanged is never raised
        /// here, unlike DevExpress, where it filters the shown rows.
        /// </summary>
        public static readonly DependencyProperty FilterStringProperty =
            DependencyProperty.Register(nameof(FilterString), typeof(string), typeof(DataControlBase));

        public string FilterString
        {
            get { return (string)GetValue(FilterStringProperty); }
            set { SetValue(FilterStringProperty, value); }
        }

        public static readonly DependencyProperty ColumnGeneratorTemplateSelectorProperty =
            DependencyProperty.Register(nameof(ColumnGeneratorTemplateSelector), typeof(DataTemplateSelector), typeof(DataControlBase));

        /// <summary>Chooses, per item of <see cref="ColumnsSource"/>, the template whose column is generated.</summary>
        public DataTemplateSelector ColumnGeneratorTemplateSelector
        {
            get { return (DataTemplateSelector)GetValue(ColumnGeneratorTemplateSelectorProperty); }
            set { SetValue(ColumnGeneratorTemplateSelectorProperty, value); }
        }

        public static readonly DependencyProperty BandsSourceProperty =
            DependencyProperty.Register(nameof(BandsSource), typeof(IEnumerable), typeof(DataControlBase));

        /// <summary>The items each generating a band through <see cref="BandGeneratorTemplate"/>.</summary>
        public IEnumerable BandsSource
        {
            get { return (IEnumerable)GetValue(BandsSourceProperty); }
            set { SetValue(BandsSourceProperty, value); }
        }

        public DataTemplate BandGeneratorTemplate { get; set; }

        public static readonly DependencyProperty TotalSummarySourceProperty =
            DependencyProperty.Register(nameof(TotalSummarySource), typeof(IEnumerable), typeof(DataControlBase));

        /// <summary>The items each generating a total summary through <see cref="TotalSummaryGeneratorTemplate"/>.</summary>
        public IEnumerable TotalSummarySource
        {
            get { return (IEnumerable)GetValue(TotalSummarySourceProperty); }
            set { SetValue(TotalSummarySourceProperty, value); }
        }

        public DataTemplate TotalSummaryGeneratorTemplate { get; set; }

        public static readonly DependencyProperty CustomSummaryCommandProperty =
            DependencyProperty.Register(nameof(CustomSummaryCommand), typeof(System.Windows.Input.ICommand), typeof(DataControlBase));

        /// <summary>Computes the custom summaries, called with a <c>DevExpress.Mvvm.Xpf.RowSummaryArgs</c> per step.</summary>
        public System.Windows.Input.ICommand CustomSummaryCommand
        {
            get { return (System.Windows.Input.ICommand)GetValue(CustomSummaryCommandProperty); }
            set { SetValue(CustomSummaryCommandProperty, value); }
        }

        /// <summary>Raised when the grid's filter changes the rows it shows.</summary>
        public event RoutedEventHandler FilterChanged;

        public event ItemsSourceChangedEventHandler ItemsSourceChanged;

        public event SelectedItemChangedEventHandler SelectedItemChanged;

        /// <summary>
        /// Rows is rebuilt from ItemsSource on each access, with no filtering, sorting or grouping,
        /// so a row handle is just the source index and VisibleRowCount counts every item; in
        /// DevExpress handles follow the sorted, filtered view.
        /// </summary>
        private IList Rows => (ItemsSource as IEnumerable)?.Cast<object>().ToList() ?? new List<object>();

        public int VisibleRowCount => Rows.Count;

        public bool IsValidRowHandle(int rowHandle)
        {
            return rowHandle >= 0 && rowHandle < VisibleRowCount;
        }

        public object GetRow(int rowHandle)
        {
            return IsValidRowHandle(rowHandle) ? Rows[rowHandle] : null;
        }

        /// <summary>
        /// Both mappings return their argument here (list index 3 gives handle 3), unlike
        /// DevExpress, which maps through the current sort and filter.
        /// </summary>
        public int GetRowHandleByVisibleIndex(int visibleIndex)
        {
            return visibleIndex;
        }

        public int GetRowHandleByListIndex(int listIndex)
        {
            return listIndex;
        }

        public int[] GetSelectedRowHandles()
        {
            var rows = Rows;
            return SelectedItems.Cast<object>().Select(item => rows.IndexOf(item)).Where(index => index >= 0).ToArray();
        }

        public void SelectItem(int rowHandle)
        {
            var row = GetRow(rowHandle);
            if (row != null && !SelectedItems.Contains(row)) SelectedItems.Add(row);
        }

        /// <summary>
        /// BeginSelection and EndSelection do nothing here; in DevExpress they hold back selection
        /// updates until EndSelection.
        /// </summary>
        public void BeginSelection()
        {
        }

        public void EndSelection()
        {
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(e.Property.Name));
        }
    }
}
