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

        public object Header { get; set; }

        public bool Visible { get; set; } = true;

        public int VisibleIndex { get; set; }

        public double Width { get; set; } = double.NaN;

        public double ActualWidth => double.IsNaN(Width) ? MinWidth : Width;

        public double MinWidth { get; set; }

        public ColumnSortOrder SortOrder { get; set; }

        public int SortIndex { get; set; } = -1;

        public DataViewBase View { get; set; }

        /// <summary>The total summaries shown under the column.</summary>
        public System.Collections.Generic.IList<SummaryItemBase> TotalSummaries { get; } = new System.Collections.ObjectModel.ObservableCollection<SummaryItemBase>();

        public bool ReadOnly { get; set; }

        public System.Windows.Controls.DataTemplateSelector CellTemplateSelector { get; set; }

        public DataTemplate CellTemplate { get; set; }
    }
}
