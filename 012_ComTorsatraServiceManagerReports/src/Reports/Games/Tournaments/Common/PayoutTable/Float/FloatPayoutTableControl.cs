/*
 * Mirrors a payout table in a DataTable bound to a DevExpress grid. The first column holds place
 * captions, the others hold percents by player-count index, and a total row comes last. Cell edits
 * go through the DataTable's ColumnChanging event, which writes accepted values into payoutTable
 * and rejects others by restoring the old value. After each accepted edit the totals are
 * recomputed from the table. Cell colours are asked of the table on every draw.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.PayoutTable.Float
{
    /// <summary>
    /// Grid of a 'CashByPlace' payout table: a row per place range, a column per player-count range, the
    /// percent in each cell, and a last row with each column's total. Edits go straight into the table.
    /// </summary>
    internal class FloatPayoutTableControl : XtraUserControl
    {
        private const string PLACES_FIELD = "Places";
        private const string TOTAL_CAPTION = "Total";

        private readonly GridControl gridControl;
        private readonly GridView gridView;
        private BLFloatPayoutTable payoutTable;
        private DataTable dataTable;
        /// <summary>
        /// Set while UpdateTotals writes the total row, so the ColumnChanging handler lets those
        /// writes through instead of treating them as user edits.
        /// </summary>
        private bool updatingTotals;

        public FloatPayoutTableControl()
        {
            gridView = new GridView();
            gridControl = new GridControl { Dock = DockStyle.Fill, MainView = gridView };
            gridView.GridControl = gridControl;
            gridView.RowCellStyle += gridView_RowCellStyle;
            Controls.Add(gridControl);
            Size = new Size(480, 240);
        }

        public void Init(BLFloatPayoutTable payoutTable)
        {
            this.payoutTable = payoutTable;
            UpdateFloatPayoutTableControl();
        }

        public void SetReadOnly(bool readOnly)
        {
            gridView.OptionsBehavior.Editable = !readOnly;
        }

        /// <summary>
        /// Builds the columns and rows again from the table, after its ranges changed.
        /// </summary>
        public void UpdateFloatPayoutTableControl()
        {
            // Each rebuild makes a new DataTable, so the ColumnChanging handler is attached once
            // per table and the old table is simply dropped.
            dataTable = new DataTable();
            dataTable.Columns.Add(PLACES_FIELD, typeof(string));
            gridView.Columns.Clear();
            GridColumn placesGridColumn = gridView.Columns.AddField(PLACES_FIELD);
            placesGridColumn.Caption = PLACES_FIELD;
            placesGridColumn.OptionsColumn.AllowEdit = false;
            for (int column = 0; column < payoutTable.PlayersCountIndices.Count; column++)
            {
                dataTable.Columns.Add(ColumnField(column), typeof(decimal));
                gridView.Columns.AddField(ColumnField(column)).Caption = payoutTable.PlayersCountIndices[column].ToString();
            }
            for (int row = 0; row < payoutTable.PlacesIndices.Count; row++)
            {
                DataRow dataRow = dataTable.Rows.Add(payoutTable.PlacesIndices[row].ToString());
                for (int column = 0; column < payoutTable.PercentRows.Count; column++)
                {
                    // PercentRows is indexed by player-count column and Percents by place row. For
                    // example, PercentRows[2].Percents[0] fills row 0 of column Players2.
                    dataRow[ColumnField(column)] = payoutTable.PercentRows[column].Percents[row];
                }
            }
            // The total row goes after all place rows, so its index equals PlacesIndices.Count and
            // UpdateTotals can find it as the last row.
            dataTable.Rows.Add(TOTAL_CAPTION);
            UpdateTotals();
            // Attached only after the rows are filled, so loading the values does not write them
            // back into the payout table.
            dataTable.ColumnChanging += dataTable_ColumnChanging;
            gridControl.DataSource = dataTable;
        }

        /// <summary>
        /// Fields are named by index rather than by caption, so two columns with the same range
        /// text still get distinct fields.
        /// </summary>
        private static string ColumnField(int column) => "Players" + column;

        private void UpdateTotals()
        {
            updatingTotals = true;
            DataRow totalRow = dataTable.Rows[dataTable.Rows.Count - 1];
            for (int column = 0; column < payoutTable.PercentRows.Count; column++)
            {
                totalRow[ColumnField(column)] = payoutTable.GetSum(column);
            }
            updatingTotals = false;
        }

        /// <summary>
        /// A percent is kept only in a cell the table lets edit; the total row and locked cells keep their value.
        /// </summary>
        private void dataTable_ColumnChanging(object sender, DataColumnChangeEventArgs e)
        {
            // Column 0 holds place text, not a percent, and totals written by UpdateTotals must
            // pass unchanged.
            if (updatingTotals || e.Column.Ordinal == 0)
            {
                return;
            }
            // Grid column ordinal minus one gives the payout column. The total row's index equals
            // PlacesIndices.Count, so the range check rejects it.
            int row = dataTable.Rows.IndexOf(e.Row);
            int column = e.Column.Ordinal - 1;
            if (row < 0 || row >= payoutTable.PlacesIndices.Count || !payoutTable.EnableEdit(column, row) || e.ProposedValue is DBNull)
            {
                // Setting the proposed value back to the current one cancels the change. This also
                // covers a cleared cell, which arrives as DBNull.
                e.ProposedValue = e.Row[e.Column];
                return;
            }
            // The value is stored in the table first, and the totals are then recomputed from the
            // table, not from the grid.
            payoutTable.PercentRows[column].Percents[row] = Convert.ToDecimal(e.ProposedValue);
            UpdateTotals();
        }

        private void gridView_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            // Subtracting one skips the places column, which is left uncoloured. Negative row
            // handles are not data rows.
            int column = gridView.Columns.IndexOf(e.Column) - 1;
            if (column < 0 || e.RowHandle < 0)
            {
                return;
            }
            // Rows below PlacesIndices.Count are places; the row after them is the total row and
            // takes the sum colour.
            e.Appearance.ForeColor = e.RowHandle < payoutTable.PlacesIndices.Count
                ? payoutTable.GetCellColor(column, e.RowHandle)
                : payoutTable.GetSumColor(column);
        }
    }
}
