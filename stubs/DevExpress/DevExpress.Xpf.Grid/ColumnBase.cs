// Stand-in for the DevExpress type DevExpress.Xpf.Grid.ColumnBase (not served here), written from the callers in this tree: called members only.
using System.Windows;
using System.Windows.Data;
using DevExpress.Data;

namespace DevExpress.Xpf.Grid
{
    /// <summary>Base of the grid columns: the field a column shows and its place, width and sorting.</summary>
    public class ColumnBase : FrameworkContentElement
    {
        public static readonly DependencyProperty FieldNameProperty =
            DependencyProperty.Register(nameof(FieldName), typeof(string), typeof(ColumnBase));

        public string FieldName
        {
            get { return (string)GetValue(FieldNameProperty); }
            set { SetValue(FieldNameProperty, value); }
        }

        public BindingBase Binding { get; set; }

        public bool AllowFocus { get; set; } = true;

        public static readonly DependencyProperty HeaderProperty =
            DependencyProperty.Register(nameof(Header), typeof(object), typeof(ColumnBase));

        public object Header
        {
            get { return GetValue(HeaderProperty); }
            set { SetValue(HeaderProperty, value); }
        }

        /// <summary>
        /// Visible and VisibleIndex are only stored here; moving one column leaves the others'
        /// VisibleIndex as it was, unlike DevExpress, which renumbers the columns.
        /// </summary>
        public static readonly DependencyProperty VisibleProperty =
            DependencyProperty.Register(nameof(Visible), typeof(bool), typeof(ColumnBase), new PropertyMetadata(true));

        public bool Visible
        {
            get { return (bool)GetValue(VisibleProperty); }
            set { SetValue(VisibleProperty, value); }
        }

        public static readonly DependencyProperty VisibleIndexProperty =
            DependencyProperty.Register(nameof(VisibleIndex), typeof(int), typeof(ColumnBase));

        public int VisibleIndex
        {
            get { return (int)GetValue(VisibleIndexProperty); }
            set { SetValue(VisibleIndexProperty, value); }
        }

        public static readonly DependencyProperty WidthProperty =
            DependencyProperty.Register(nameof(Width), typeof(double), typeof(ColumnBase), new PropertyMetadata(double.NaN));

        public double Width
        {
            get { return (double)GetValue(WidthProperty); }
            set { SetValue(WidthProperty, value); }
        }

        /// <summary>
        /// ActualWidth here is Width, or MinWidth when Width is unset (NaN): with Width unset and
        /// MinWidth 20 it gives 20; in DevExpress it is the width the grid's layout gave the
        /// column.
        /// </summary>
        public double ActualWidth => double.IsNaN(Width) ? MinWidth : Width;

        public double MinWidth { get; set; }

        /// <summary>
        /// SortOrder and SortIndex are only stored; setting them sorts no rows here, unlike
        /// DevExpress, where they drive the grid's sorting.
        /// </summary>
        public static readonly DependencyProperty SortOrderProperty =
            DependencyProperty.Register(nameof(SortOrder), typeof(ColumnSortOrder), typeof(ColumnBase));

        public ColumnSortOrder SortOrder
        {
            get { return (ColumnSortOrder)GetValue(SortOrderProperty); }
            set { SetValue(SortOrderProperty, value); }
        }

        public static readonly DependencyProperty SortIndexProperty =
            DependencyProperty.Register(nameof(SortIndex), typeof(int), typeof(ColumnBase), new PropertyMetadata(-1));

        public int SortIndex
        {
            get { return (int)GetValue(SortIndexProperty); }
            set { SetValue(SortIndexProperty, value); }
        }

        public DataViewBase View { get; set; }

        /// <summary>The total summaries shown under the column.</summary>
        public System.Collections.Generic.IList<SummaryItemBase> TotalSummaries { get; } = new System.Collections.ObjectModel.ObservableCollection<SummaryItemBase>();

        public static readonly DependencyProperty ReadOnlyProperty =
            DependencyProperty.Register(nameof(ReadOnly), typeof(bool), typeof(ColumnBase));

        public bool ReadOnly
        {
            get { return (bool)GetValue(ReadOnlyProperty); }
            set { SetValue(ReadOnlyProperty, value); }
        }

        public static readonly DependencyProperty CellTemplateSelectorProperty =
            DependencyProperty.Register(nameof(CellTemplateSelector), typeof(System.Windows.Controls.DataTemplateSelector), typeof(ColumnBase));

        public System.Windows.Controls.DataTemplateSelector CellTemplateSelector
        {
            get { return (System.Windows.Controls.DataTemplateSelector)GetValue(CellTemplateSelectorProperty); }
            set { SetValue(CellTemplateSelectorProperty, value); }
        }

        public static readonly DependencyProperty AllowCellMergeProperty =
            DependencyProperty.Register(nameof(AllowCellMerge), typeof(bool?), typeof(ColumnBase));

        /// <summary>Whether equal neighbouring cells of the column are shown as one.</summary>
        public bool? AllowCellMerge
        {
            get { return (bool?)GetValue(AllowCellMergeProperty); }
            set { SetValue(AllowCellMergeProperty, value); }
        }

        public static readonly DependencyProperty SortModeProperty =
            DependencyProperty.Register(nameof(SortMode), typeof(DevExpress.XtraGrid.ColumnSortMode), typeof(ColumnBase));

        /// <summary>How the column's rows are compared; Custom asks the grid's CustomColumnSort handlers.</summary>
        public DevExpress.XtraGrid.ColumnSortMode SortMode
        {
            get { return (DevExpress.XtraGrid.ColumnSortMode)GetValue(SortModeProperty); }
            set { SetValue(SortModeProperty, value); }
        }

        public DataTemplate CellTemplate { get; set; }

        /// <summary>The editor that shows and edits the column's cells.</summary>
        public DevExpress.Xpf.Editors.Settings.BaseEditSettings EditSettings { get; set; }
    }
}
