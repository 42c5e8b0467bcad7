/*
 * The view half of the prize-pool split editor: a grid of seat ranges with percent columns for the
 * first three places. Row editing goes to RangeEditorView, which receives the seats column and the
 * four popup-menu items. ValidateRows asks PrizePoolDistributionPresenter for the first row whose
 * three percents don't total 100. If there is one, it shows an error naming that row's first seat
 * count and returns false. SetPresenter must be called before ValidateRows, because ValidateRows
 * uses the presenter without a null check.
 */
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo.Tournament.RangeEditor;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo.Tournament.PrizePoolDistribution
{
    /// <summary>
    /// A grid of seat ranges and the percents of the first three places. Rows are added, deleted,
    /// split and merged from the grid's popup menu.
    /// </summary>
    internal class PrizePoolDistributionControl : XtraUserControl, IPrizePoolDistributionView
    {
        private readonly GridControl gridControl;
        private readonly GridView gridView;
        /// <summary>
        /// ValidateRows is the only member that uses this, and it needs it set beforehand.
        /// </summary>
        private PrizePoolDistributionPresenter presenter;

        public PrizePoolDistributionControl()
        {
            gridView = new GridView();
            gridView.OptionsView.ShowGroupPanel = false;
            // The seats column is kept so RangeEditorView knows which column holds the editable
            // range.
            GridColumn seatsGridColumn = AddColumn(nameof(PrizePoolDistributionRow.Range), "Seats");
            AddColumn(nameof(PrizePoolDistributionRow.FirstPlacePercent), "1st place, %");
            AddColumn(nameof(PrizePoolDistributionRow.SecondPlacePercent), "2nd place, %");
            AddColumn(nameof(PrizePoolDistributionRow.ThirdPlacePercent), "3rd place, %");
            gridControl = new GridControl { Dock = DockStyle.Fill, MainView = gridView };
            Controls.Add(gridControl);

            var barManager = new BarManager { Form = this };
            var addBarButtonItem = new BarButtonItem { Caption = "Add", Manager = barManager };
            var deleteBarButtonItem = new BarButtonItem { Caption = "Delete", Manager = barManager };
            var splitBarButtonItem = new BarButtonItem { Caption = "Split", Manager = barManager };
            var mergeBarButtonItem = new BarButtonItem { Caption = "Merge", Manager = barManager };
            var popupMenu = new PopupMenu { Manager = barManager };
            popupMenu.ItemLinks.Add(addBarButtonItem);
            popupMenu.ItemLinks.Add(deleteBarButtonItem);
            // Passing true starts a new group, which puts a separator between Add/Delete and
            // Split/Merge.
            popupMenu.ItemLinks.Add(splitBarButtonItem, true);
            popupMenu.ItemLinks.Add(mergeBarButtonItem);

            RangeEditorView = new RangeEditorView<PrizePoolDistributionRow>(gridView, seatsGridColumn,
                addBarButtonItem, deleteBarButtonItem, splitBarButtonItem, mergeBarButtonItem);
            RangeEditorView.SetPopupMenu(popupMenu);
        }

        public IRangeEditorView<PrizePoolDistributionRow> RangeEditorView { get; }

        public void SetPresenter(PrizePoolDistributionPresenter presenter)
        {
            this.presenter = presenter;
        }

        /// <summary>
        /// Shows the first row whose places don't share the whole pool.
        /// </summary>
        public bool ValidateRows()
        {
            // This commits an open cell, so a percent still being typed is counted in the check.
            gridView.CloseEditor();
            PrizePoolDistributionRow invalidRow = presenter.GetInvalidRow();
            if (invalidRow == null)
            {
                return true;
            }

            // Ranges are named only by their first seat count, because the last range has no upper
            // bound.
            MessageHelper.ShowErrorMessage($"The prize pool distribution for tables from {invalidRow.Range.From} seats must add up to 100%.");
            return false;
        }

        private GridColumn AddColumn(string fieldName, string caption)
        {
            // Columns made with AddField are set visible here, so every column added through this
            // helper is shown.
            GridColumn column = gridView.Columns.AddField(fieldName);
            column.Caption = caption;
            column.Visible = true;
            return column;
        }
    }
}
