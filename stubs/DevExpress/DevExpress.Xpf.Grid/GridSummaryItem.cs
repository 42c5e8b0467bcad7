// Stand-in for the DevExpress type DevExpress.Xpf.Grid.GridSummaryItem (not served here), written from the callers in this tree: called members only.
using System.Windows;

namespace DevExpress.Xpf.Grid
{
    /// <summary>A total or group summary of the grid.</summary>
    public class GridSummaryItem : SummaryItemBase
    {
        public static readonly DependencyProperty ShowInGroupColumnFooterProperty =
            DependencyProperty.Register(nameof(ShowInGroupColumnFooter), typeof(string), typeof(GridSummaryItem));

        /// <summary>The field whose column shows this group summary in the group footer.</summary>
        public string ShowInGroupColumnFooter
        {
            get { return (string)GetValue(ShowInGroupColumnFooterProperty); }
            set { SetValue(ShowInGroupColumnFooterProperty, value); }
        }
    }
}
