// Stand-in for the DevExpress type DevExpress.Xpf.Grid.TableView (not served here), written from the callers in this tree: called members only.
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Data;
using DevExpress.Export;
using DevExpress.Xpf.Bars;

namespace DevExpress.Xpf.Grid
{
    /// <summary>The grid's table view.</summary>
    public class TableView : GridViewBase
    {
        public bool AllowMasterDetail { get; set; }

        public static readonly DependencyProperty AllowCellMergeProperty =
            DependencyProperty.Register(nameof(AllowCellMerge), typeof(bool), typeof(TableView));

        /// <summary>Whether equal neighbouring cells of the columns that allow it are shown as one.</summary>
        public bool AllowCellMerge
        {
            get { return (bool)GetValue(AllowCellMergeProperty); }
            set { SetValue(AllowCellMergeProperty, value); }
        }

        public static readonly DependencyProperty ShowBandsPanelProperty =
            DependencyProperty.Register(nameof(ShowBandsPanel), typeof(bool), typeof(TableView), new PropertyMetadata(true));

        public bool ShowBandsPanel
        {
            get { return (bool)GetValue(ShowBandsPanelProperty); }
            set { SetValue(ShowBandsPanelProperty, value); }
        }

        public BindingBase IsDetailButtonVisibleBinding { get; set; }

        public bool AutoWidth { get; set; }

        public bool ShowColumnHeaders { get; set; } = true;

        public PasteMode PasteMode { get; set; }

        public ObservableCollection<IControllerAction> GroupFooterMenuCustomizations { get; } = new ObservableCollection<IControllerAction>();

        public ObservableCollection<IControllerAction> TotalSummaryMenuCustomizations { get; } = new ObservableCollection<IControllerAction>();

        public event ClipboardRowPastingEventHandler ClipboardRowPasting;

        public event ShowingGroupFooterEventHandler ShowingGroupFooter;

        public void BestFitColumns()
        {
        }

        public void OnPaste()
        {
        }

        public TableViewHitInfo CalcHitInfo(Point point)
        {
            return new TableViewHitInfo();
        }

        public event ClipboardRowCellValuePastingEventHandler ClipboardRowCellValuePasting;

        public ObservableCollection<IControllerAction> RowCellMenuCustomizations { get; } = new ObservableCollection<IControllerAction>();
    }
}
