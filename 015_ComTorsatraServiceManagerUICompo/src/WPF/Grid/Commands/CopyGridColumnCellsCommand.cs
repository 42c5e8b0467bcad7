/*
 * Command that copies the display text of one column, across the grid's visible row range, to the
 * clipboard as a single string. It is enabled only when the grid has rows and its report view
 * model allows copy and export.
 */
namespace Com.Torsatra.ServiceManager.UIComponents.WPF.Grid.Commands
{
    using System.Collections.Generic;
    using System.Windows;
    using BaseUIC.GridNavigators.Grid.Wpf;
    using DevExpress.Xpf.Grid;
    using Utils;

    public class CopyGridColumnCellsCommand
    {
        private readonly GridControl gridControl;

        public CopyGridColumnCellsCommand(GridControl gridControl)
        {
            this.gridControl = gridControl;
        }

        public void Execute()
        {
            // The column under the context menu wins. The current column is used when no menu
            // column is recorded.
            var column = (GridColumn)((TableView)gridControl.View).GridMenu.MenuInfo?.Column ?? (GridColumn)gridControl.CurrentColumn;

            var firstRowHandle = gridControl.GetRowHandleByVisibleIndex(0);
            // Negative handles, such as group rows, are clamped to 0 so the loop starts at the
            // first data row.
            if (firstRowHandle < 0)
            {
                firstRowHandle = 0;
            }

            var lastRowHandle = gridControl.GetRowHandleByVisibleIndex(gridControl.VisibleRowCount - 1);

            var cells = new List<string>();

            // The loop walks handles inclusively from first to last. For example, 0 to 4 yields
            // five cells.
            for (var rowHandle = firstRowHandle; rowHandle <= lastRowHandle; rowHandle++)
            {
                cells.Add(gridControl.GetCellDisplayText(rowHandle, column));
            }

            Clipboard.Clear();
            Clipboard.SetDataObject(cells.GetMultiLineString());
        }

        /// <summary>
        /// DataContext must be a ReportGridViewModel or null. Any other type makes the cast throw.
        /// </summary>
        public bool CanExecute()
        {
            var reportGridViewModel = (ReportGridViewModel) gridControl.DataContext;

            return gridControl.VisibleRowCount > 0 &&
                   reportGridViewModel != null &&
                   reportGridViewModel.EnableCopyAndExportData;
        }
    }
}
