/*
 * Code-behind for the report grid. It lets the rest of the program export to XLS, print, and store
 * or restore the grid layout, and it sends the filtered rows to the view model. InitCompleted
 * gates layout-change events and is set by RestoreLayout, so changes made before a restore are not
 * reported. Once LayoutRestored is set, by a restore or by a reported layout change, later
 * restores are skipped.
 */
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.CustomExport;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Base;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Grid.Behaviors.Layout;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Grid.Commands;
using DevExpress.Xpf.Grid;
using System.Windows.Input;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Grid.Wpf
{
    public partial class ReportGridView : IExportToXlsReportView, IPrintableReportView, IStoreLayoutReportView
    {
        private readonly CopyGridColumnCellsCommand gridColumnCellsCommand;

        public event EventHandler<EventArgs> ViewLayout;

        public ReportGridView()
        {
            this.InitializeComponent();

            // Created after InitializeComponent, since it needs the GridControl that call builds.
            this.gridColumnCellsCommand = new CopyGridColumnCellsCommand(this.GridControl);
        }

        private ReportGridViewModel ViewModel
        {
            // DataContext must be a ReportGridViewModel; any other type makes this cast throw.
            get { return (ReportGridViewModel) this.DataContext; }
        }

        public bool LayoutRestored { get; private set; }

        public bool InitCompleted { get; set; }

        public void ExportToXls(string fileName)
        {
            CustomExportHelper.ExportToXls(GridControl.Columns, ViewModel, fileName, true, null);
        }

        public void Print()
        {
            this.TableView.ShowPrintPreviewDialog(System.Windows.Application.Current.MainWindow);
        }

        private void OnGridControlRowsChanged(object sender, EventArgs e)
        {
            // The rows the grid shows (its filter applied) are handed to the view model, whose
            // GetObjects gives them to the report's actions over all rows and to the export.
            IList rows = (IList) this.GridControl.ItemsSource ?? new object[0];
            // A list index whose row handle is invalid is a row the filter hides. With five source
            // rows and two filtered out, VisibleRows gets three, in source order.
            this.ViewModel.VisibleRows = new ObservableCollection<object>(Enumerable.Range(0, rows.Count)
                .Where(listIndex => this.GridControl.IsValidRowHandle(this.GridControl.GetRowHandleByListIndex(listIndex)))
                .Select(listIndex => rows[listIndex]));
        }

        private void OnCopyGridColumnCellsCommandCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = this.gridColumnCellsCommand.CanExecute();
        }

        private void OnCopyGridColumnCellsCommandExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            this.gridColumnCellsCommand.Execute();
        }

        public IStoreLayout GetStoreLayout()
        {
            GridStoreLayout storeLayout = new GridStoreLayout();
            ReportGridStoreLayout.SaveLayoutToStream(storeLayout.ViewStream, this.GridControl, this.ViewModel);
            // Rewinds the stream just written so whoever reads it starts at the beginning.
            storeLayout.ViewStream.Position = 0;
            return storeLayout;
        }

        public void RestoreLayout(IStoreLayout storeLayout)
        {
            if (LayoutRestored)
            {
                return;
            }

            // The layout is restored at most once per view; a second call returns at the check
            // above.
            try
            {
                GridStoreLayout dataGridStoreLayout = (GridStoreLayout) storeLayout;
                dataGridStoreLayout.ViewStream.Position = 0;
                ReportGridStoreLayout.RestoreLayoutFromStream(dataGridStoreLayout.ViewStream, this.GridControl, this.ViewModel);
            }
            finally
            {
                // Set even when the cast or the restore throws, so layout changes are reported
                // from then on either way.
                InitCompleted = true;
            }

            LayoutRestored = true;
        }

        private void OnReportGridViewLayoutChanged(object sender, LayoutChangedEventArgs e)
        {
            if (!InitCompleted)
            {
                return;
            }


            // Layout changes are not reported for simple view models or for a grid with no columns
            // yet.
            if (ViewModel.IsSimple)
            {
                return;
            }

            if (!this.GridControl.Columns.Any())
            {
                return;
            }

            ViewLayout?.Invoke(this, EventArgs.Empty);

            // Marks the layout as settled, so a later RestoreLayout call will not overwrite the
            // user's changes.
            LayoutRestored = true;
        }

        private void OnPopupMenuOpening(object sender, CancelEventArgs e)
        {
            var hitInfo = this.TableView.CalcHitInfo(Mouse.GetPosition(this.TableView));
            // The context menu opens only when the pointer is over a row or a row cell.
            e.Cancel = !hitInfo.InRow && !hitInfo.InRowCell;
        }
    }
}
