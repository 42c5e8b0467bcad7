// Stand-in for the DevExpress type DevExpress.Xpf.Grid.SummaryItemBase (not served here), written from the callers in this tree: called members only.
using System.Windows;
using DevExpress.Data;

namespace DevExpress.Xpf.Grid
{
    /// <summary>A summary of a grid column; Tag carries the caller's own data.</summary>
    public class SummaryItemBase : FrameworkContentElement
    {
        public static readonly DependencyProperty FieldNameProperty =
            DependencyProperty.Register(nameof(FieldName), typeof(string), typeof(SummaryItemBase));

        public static readonly DependencyProperty SummaryTypeProperty =
            DependencyProperty.Register(nameof(SummaryType), typeof(SummaryItemType), typeof(SummaryItemBase));

        public string FieldName
        {
            get { return (string)GetValue(FieldNameProperty); }
            set { SetValue(FieldNameProperty, value); }
        }

        public SummaryItemType SummaryType
        {
            get { return (SummaryItemType)GetValue(SummaryTypeProperty); }
            set { SetValue(SummaryTypeProperty, value); }
        }
    }
}
