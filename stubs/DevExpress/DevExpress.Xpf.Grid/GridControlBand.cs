// Stand-in for the DevExpress type DevExpress.Xpf.Grid.GridControlBand (not served here), written from the callers in this tree: called members only.
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Xpf.Grid
{
    /// <summary>A band of the grid: a header over the columns it generates from its source.</summary>
    public class GridControlBand : FrameworkContentElement
    {
        public static readonly DependencyProperty HeaderProperty =
            DependencyProperty.Register(nameof(Header), typeof(object), typeof(GridControlBand));

        public static readonly DependencyProperty ColumnsSourceProperty =
            DependencyProperty.Register(nameof(ColumnsSource), typeof(object), typeof(GridControlBand));

        public object Header
        {
            get { return GetValue(HeaderProperty); }
            set { SetValue(HeaderProperty, value); }
        }

        public object ColumnsSource
        {
            get { return GetValue(ColumnsSourceProperty); }
            set { SetValue(ColumnsSourceProperty, value); }
        }

        public DataTemplateSelector ColumnGeneratorTemplateSelector { get; set; }
    }
}
