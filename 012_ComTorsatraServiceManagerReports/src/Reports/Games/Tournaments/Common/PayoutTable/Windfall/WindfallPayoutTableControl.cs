/*
 * Lets the user edit a caller-supplied list of payout rows in a grid, each with a prize pool
 * multiplier, a probability and three place percentages. Init binds the collection, and until then
 * the Add button stays disabled. The bottom panel's spin edits build a new row that Add appends to
 * the same collection. The hyperlink column removes the focused row. Grid styling flags broken
 * rules in red: a duplicate prize pool, places out of descending order, a place sum other than
 * 100, or a probability total other than 100.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.PayoutTable.Windfall
{
    internal partial class WindfallPayoutTableControl : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Holds the caller's collection itself, not a copy, so every add and delete here changes
        /// the caller's data. RefreshDataSource follows each change so the grid re-reads the
        /// collection.
        /// </summary>
        private ICollection<WindfallPayoutTableRow> windfallPayoutStructureRows;

        private const string PERCENT_FORMAT = "{0} %";

        /// <summary>
        /// These read the add-panel editors at the moment of use, so a row is built from whatever
        /// is typed when Add is clicked.
        /// </summary>
        private decimal PrizePool => Convert.ToDecimal(prizePoolTextEdit.EditValue);
        private decimal Probability => Convert.ToDecimal(probabilityTextEdit.EditValue);
        private decimal FirstPlacePercents => Convert.ToDecimal(firstPlacePercentsTextEdit.EditValue);
        private decimal SecondPlacePercents => Convert.ToDecimal(secondPlacePercentsTextEdit.EditValue);
        private decimal ThirdPlacePercents => Convert.ToDecimal(thirdPlacePercentsTextEdit.EditValue);

        public WindfallPayoutTableControl()
        {
            InitializeComponent();

            // Field names are bound here rather than in the designer. They must match the property
            // names of WindfallPayoutTableRow.
            prizePoolGridColumn.FieldName = "PrizePool";
            probabilityGridColumn.FieldName = "Probability";
            firstPlacePercentsGridColumn.FieldName = "FirstPlacePercents";
            secondPlacePercentsGridColumn.FieldName = "SecondPlacePercents";
            thirdPlacePercentsGridColumn.FieldName = "ThirdPlacePercents";
            sumOfPlacesPercentsGridColumn.FieldName = "SumOfPlacesPercents";
            deleteGridColumn.FieldName = "Delete";

            // Each panel editor and its in-grid counterpart get the same bounds, so adding a row
            // and editing it in place accept the same range: prize pool 1 to 999999999.999,
            // probability 0.00001 to 100, places 0 to 100.
            prizePoolTextEdit.Properties.MinValue = 1M;
            prizePoolTextEdit.Properties.MaxValue = 999999999.999M;
            prizePoolRepositoryItemTextEdit.MinValue = 1M;
            prizePoolRepositoryItemTextEdit.MaxValue = 999999999.999M;

            probabilityTextEdit.Properties.MinValue = 0.00001M;
            probabilityTextEdit.Properties.MaxValue = 100M;
            probabilityRepositoryItemTextEdit.MinValue = 0.00001M;
            probabilityRepositoryItemTextEdit.MaxValue = 100M;

            firstPlacePercentsTextEdit.Properties.MinValue = 0.000M;
            firstPlacePercentsTextEdit.Properties.MaxValue = 100M;
            secondPlacePercentsTextEdit.Properties.MinValue = 0.000M;
            secondPlacePercentsTextEdit.Properties.MaxValue = 100M;
            thirdPlacePercentsTextEdit.Properties.MinValue = 0.000M;
            thirdPlacePercentsTextEdit.Properties.MaxValue = 100M;
            placePercentsRepositoryItemTextEdit.MinValue = 0.000M;
            placePercentsRepositoryItemTextEdit.MaxValue = 100M;

            var prizePoolValidity = LocalValidityMasks.Currency3;
            prizePoolTextEdit.SetTextEditMask(prizePoolValidity);
            prizePoolRepositoryItemTextEdit.SetTextEditMask(prizePoolValidity, false, false);

            var probabilityValidity = LocalValidityMasks.Percent5;
            probabilityTextEdit.SetTextEditMask(probabilityValidity);
            probabilityRepositoryItemTextEdit.SetTextEditMask(probabilityValidity);

            // The probability total in the footer is shown with five decimals.
            // gridView_CustomDrawFooterCell colors it red when it is not exactly 100.
            probabilityGridColumn.SummaryItem.SetSummary(SummaryItemType.Sum, "{0:f5} %");

            var placePercentsValidity = LocalValidityMasks.Percent4;
            firstPlacePercentsTextEdit.SetTextEditMask(placePercentsValidity);
            secondPlacePercentsTextEdit.SetTextEditMask(placePercentsValidity);
            thirdPlacePercentsTextEdit.SetTextEditMask(placePercentsValidity);
            placePercentsRepositoryItemTextEdit.SetTextEditMask(placePercentsValidity);

            prizePoolGridColumn.SetNumericFormatString("{0:n3} x buy-in");
            probabilityGridColumn.SetNumericFormatString(PERCENT_FORMAT);
            firstPlacePercentsGridColumn.SetNumericFormatString(PERCENT_FORMAT);
            secondPlacePercentsGridColumn.SetNumericFormatString(PERCENT_FORMAT);
            thirdPlacePercentsGridColumn.SetNumericFormatString(PERCENT_FORMAT);
            sumOfPlacesPercentsGridColumn.SetNumericFormatString("{0:f4} %");

            // Colors repeated prize pools red. Edits made directly in a grid cell never pass
            // through IsNotUniqueMultiplier, so this rule is what shows duplicates created that
            // way.
            var formatRule = gridView.FormatRules.AddUniqueDuplicateRule(prizePoolGridColumn,
                new AppearanceDefault { ForeColor = Color.Red },
                DevExpress.XtraEditors.FormatConditionUniqueDuplicateType.Duplicate);
            gridView.FormatRules.Add(formatRule);

            // Add stays off until Init provides a collection to add into.
            EnableAdd(false);
        }

        private void EnableAdd(bool enable) => addSimpleButton.Enabled = enable;

        public void Init(ICollection<WindfallPayoutTableRow> windfallPayoutStructureRows)
        {
            this.windfallPayoutStructureRows = windfallPayoutStructureRows;
            gridControl.DataSource = windfallPayoutStructureRows;

            EnableAdd(true);
        }

        /// <summary>
        /// The duplicate check runs again on click because only leaving the prize pool editor
        /// triggers it otherwise. Places go into the list in the order 1st, 2nd, 3rd.
        /// </summary>
        private void addSimpleButton_Click(object sender, EventArgs e)
        {
            if (IsNotUniqueMultiplier())
            {
                EnableAdd(false);
                return;
            }

            EnableAdd(true);

            var newItem = new WindfallPayoutTableRow(
                PrizePool,
                Probability,
                new List<decimal>
                {
                    FirstPlacePercents,
                    SecondPlacePercents,
                    ThirdPlacePercents
                });
            windfallPayoutStructureRows.Add(newItem);

            gridControl.RefreshDataSource();
        }

        /// <summary>
        /// Keeps the button in step with the typed multiplier. For example, typing 5 when a row
        /// with 5 exists disables Add and shows the error, and changing it to 6 enables Add again.
        /// Edits to the other editors do not trigger this check.
        /// </summary>
        private void prizePoolTextEdit_Leave(object sender, EventArgs e)
        {
            EnableAdd(!IsNotUniqueMultiplier());
        }

        /// <summary>
        /// Returns true and sets a critical error icon on the prize pool editor when any row has an
        /// equal PrizePool. Decimal equality is numeric, so 5.0 and 5 count as duplicates. An empty
        /// message clears the icon.
        /// </summary>
        private bool IsNotUniqueMultiplier()
        {
            if (windfallPayoutStructureRows.Any(row => row.PrizePool.Equals(PrizePool)))
            {
                dxErrorProvider.SetError(prizePoolTextEdit, $"Prize pool with multiplier {prizePoolTextEdit.Text} already exist", ErrorType.Critical);
                return true;
            }

            dxErrorProvider.SetError(prizePoolTextEdit, "");
            return false;
        }

        private void deleteRepositoryItemHyperLinkEdit_OpenLink(object sender, OpenLinkEventArgs e)
        {
            // Marking the event handled keeps the hyperlink editor from running its default link
            // action. A negative focused handle means no data row is focused, so nothing is
            // removed.
            e.Handled = true;
            if (gridView.FocusedRowHandle < 0)
            {
                return;
            }

            var entity = (WindfallPayoutTableRow)gridView.GetFocusedRow();
            windfallPayoutStructureRows.Remove(entity);
            gridControl.RefreshDataSource();
        }

        /// <summary>
        /// The delete column, the add panel and the grid docking change for either argument. Only
        /// the columns' edit flags follow value.
        /// </summary>
        public void SetReadonly(bool value)
        {
            deleteGridColumn.Visible = false;
            addPanelControl.Hide();
            gridControl.Dock = DockStyle.Fill;

            foreach (GridColumn column in gridView.Columns)
            {
                column.OptionsColumn.ReadOnly = value;
                column.OptionsColumn.AllowEdit = !value;
            }
        }

        /// <summary>
        /// Only the 1st, 2nd and sum columns are styled, because the 3rd place has nothing below it
        /// to compare with. Example: with 40, 50 and 10, the 1st is red because 50 &gt; 40, the 2nd
        /// stays normal because 10 &lt; 50, and the sum of 100 stays normal.
        /// </summary>
        private void gridView_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            if ((e.Column != sumOfPlacesPercentsGridColumn && e.Column != firstPlacePercentsGridColumn && e.Column != secondPlacePercentsGridColumn) ||
                (e.RowHandle < 0 || e.CellValue == null))
            {
                return;
            }

            var firstPlace = Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, firstPlacePercentsGridColumn));
            var secondPlace = Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, secondPlacePercentsGridColumn));
            var thirdPlace = Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, thirdPlacePercentsGridColumn));

            if (e.Column == firstPlacePercentsGridColumn)
            {
                e.Appearance.ForeColor = secondPlace > firstPlace || thirdPlace > firstPlace ? Color.Red : Color.Empty;
                return;
            }

            if (e.Column == secondPlacePercentsGridColumn)
            {
                e.Appearance.ForeColor = thirdPlace > secondPlace ? Color.Red : Color.Empty;
                return;
            }

            if (e.Column == sumOfPlacesPercentsGridColumn)
            {
                var sumOfPlaces = Convert.ToDecimal(e.CellValue);
                // The comparison is exact, so 99.9999 is still shown in red.
                e.Appearance.ForeColor = sumOfPlaces != 100 ? Color.Red : Color.Empty;
            }
        }

        /// <summary>
        /// Colors the probability footer red only when there are rows and the total is not exactly
        /// 100. An empty grid never turns red.
        /// </summary>
        private void gridView_CustomDrawFooterCell(object sender, FooterCellCustomDrawEventArgs e)
        {
            if (e.Column != probabilityGridColumn)
            {
                return;
            }

            var value = e.Info.SummaryItem.SummaryValue;
            if (value == null)
            {
                return;
            }

            var sumOfProbabilities = (decimal)value;
            e.Appearance.ForeColor = gridView.RowCount > 0 && sumOfProbabilities != 100M ? Color.Red : Color.Empty;
        }

        /// <summary>
        /// Enter closes the cell editor and posts the row. This makes the row styling and the
        /// footer total recompute at once. Handled stops the key from being processed further.
        /// </summary>
        private void OnGridViewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return)
            {
                return;
            }
            
            gridView.CloseEditor();
            gridView.UpdateCurrentRow();
            e.Handled = true;
        }
    }
}
