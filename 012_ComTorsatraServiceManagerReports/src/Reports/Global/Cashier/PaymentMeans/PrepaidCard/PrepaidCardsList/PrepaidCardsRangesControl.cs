/*
 * Lets the user enter one or more card number ranges in a grid, validate them, and then hand off
 * to whoever handles the CheckRange event. The grid is bound to the ranges list, so edits in the
 * grid change the same objects that Ranges returns. The check button walks the rows in order and
 * stops at the first problem, marking the failing column. Only a fully valid set of ranges raises
 * CheckRange. The owner then reports the outcome through SetCardsInfo or one of the Set...Error
 * methods, which write to the label under the grid.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.PrepaidCard.Common;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.PaymentMeans.PrepaidCard.PrepaidCardsList {
    internal partial class PrepaidCardsRangesControl : XtraUserControl {
        private readonly ICollection<BLPrepaidCardsRange> ranges;
        /// <summary>
        /// Raised by checkRangeButton_Click with the button's sender and arguments, and only when
        /// every row has passed validation.
        /// </summary>
        public EventHandler CheckRange;

        private const string NO_CARDS_ERROR = "Cards not found.";
        private const string INVALID_STATUS_ERROR = "Invalid cards status.";
        private const string TOO_MANY_CARDS_ERROR = "Too Many Cards Error.";
        private const string NO_CARDS_INFO = "No cards selected.";
        private const string HIGH_CARD_MUMBER_MUST_BE_GREATER_THAN_LOW_CARD_NUMBER = "High card mumber must be greater than low card number";
        private const string RANGES_MUST_BE_DIFFERENT = "Ranges must be different";
        private static readonly string VALUE_CANT_BE_EMPTY = global::Com.Torsatra.ServiceManager.Reports.Properties.Resources.VALUE_CANT_BE_EMPTY;

        public PrepaidCardsRangesControl() {
            InitializeComponent();
            // Starts with one empty range, so the grid opens with a single row ready for input.
            this.ranges = new List<BLPrepaidCardsRange> { new BLPrepaidCardsRange() };
            // The grid and the Ranges property share this one list instance, so there is no
            // copying between them.
            this.gridControl.DataSource = ranges;
            this.fromGridColumn.FieldName = "LowCardNumber";
            this.toGridColumn.FieldName = "HighCardNumber";
            this.cardsInfo.Text = NO_CARDS_INFO;
            DevExpressControlHelper.IncludeBarManager(this);
        }

        /// <summary>
        /// Applies the same regular-expression mask to both the From and To editors, so both ends
        /// of a range accept the same card number format.
        /// </summary>
        public void SetCardsMask(string mask) {
            fromRepositoryItemTextEdit.Mask.MaskType = MaskType.RegEx;
            fromRepositoryItemTextEdit.Mask.EditMask = mask;
            toRepositoryItemTextEdit.Mask.MaskType = MaskType.RegEx;
            toRepositoryItemTextEdit.Mask.EditMask = mask;
        }

        /// <summary>
        /// Returns the live list, including rows that are still empty or unchecked.
        /// </summary>
        public ICollection<BLPrepaidCardsRange> Ranges { get { return ranges; } }

        private void addRangeButton_Click(object sender, EventArgs e) {
            this.ranges.Add(new BLPrepaidCardsRange());
            // List<T> does not notify the grid when items are added, so the view must be refreshed
            // before the new row appears.
            this.gridView.RefreshData();
        }

        private void deleteRepositoryItemButtonEdit_ButtonClick(object sender, ButtonPressedEventArgs e) {
            // Deletes whichever grid row currently has focus.
            this.gridView.DeleteRow(this.gridView.FocusedRowHandle);
        }

        private void checkRangeButton_Click(object sender, EventArgs e) {
            // Clears errors from any earlier check, because the tests below read HasColumnErrors
            // to decide whether the current row is still clean.
            if (gridView.HasColumnErrors) {
                gridView.ClearColumnErrors();
            }

            int rowCount = this.gridView.RowCount;
            for (int i = 0; i < rowCount; i++) {
                var rangeI = (BLPrepaidCardsRange)this.gridView.GetRow(i);

                if (string.IsNullOrEmpty(rangeI.LowCardNumber)) {
                    this.gridView.SetColumnError(this.fromGridColumn, VALUE_CANT_BE_EMPTY);
                }
                if (string.IsNullOrEmpty(rangeI.HighCardNumber)) {
                    this.gridView.SetColumnError(this.toGridColumn, VALUE_CANT_BE_EMPTY);
                }

                // The comparison runs only when both values are present, because calling CompareTo
                // on a null LowCardNumber would throw. The values are compared as strings, not as
                // numbers. Low must sort strictly before High, so "0100".."0100" is rejected.
                if (!gridView.HasColumnErrors && rangeI.LowCardNumber.CompareTo(rangeI.HighCardNumber) >= 0) {
                    this.gridView.SetColumnError(this.toGridColumn, HIGH_CARD_MUMBER_MUST_BE_GREATER_THAN_LOW_CARD_NUMBER);
                }

                // Focuses the first invalid row and returns, so CheckRange is not raised.
                if (gridView.HasColumnErrors) {
                    this.gridView.FocusedRowHandle = this.gridView.GetVisibleRowHandle(i);
                    return;
                }

                // Compares row i against every other row, including rows that have not been
                // validated yet. ReferenceEquals skips only the row itself.
                for (int j = 0; j < rowCount; j++) {
                    var rangeJ = (BLPrepaidCardsRange)this.gridView.GetRow(j);

                    if (ReferenceEquals(rangeI, rangeJ)) {
                        continue;
                    }

                    bool ok = true;
                    // Flags row i when it lies entirely inside row j. For example, i=[0150,0200]
                    // and j=[0100,0300] fails, and so do two identical ranges.
                    if (rangeI.LowCardNumber.CompareTo(rangeJ.LowCardNumber) >= 0 && rangeI.HighCardNumber.CompareTo(rangeJ.HighCardNumber) <= 0) {
                        ok = false;
                    }
                    // Flags row i when its low end falls inside row j. For example, i=[0250,0400]
                    // and j=[0100,0300] fails because 0250 > 0100 and 0250 <= 0300. The reverse
                    // order of the same pair is caught when i and j swap roles.
                    if (rangeI.LowCardNumber.CompareTo(rangeJ.LowCardNumber) > 0 && rangeI.LowCardNumber.CompareTo(rangeJ.HighCardNumber) <= 0) {
                        ok = false;
                    }

                    if (!ok) {
                        this.gridView.FocusedRowHandle = this.gridView.GetVisibleRowHandle(j);
                        this.gridView.SetColumnError(this.fromGridColumn, RANGES_MUST_BE_DIFFERENT);
                        this.gridView.SetColumnError(this.toGridColumn, RANGES_MUST_BE_DIFFERENT);
                        return;
                    }
                }
            }

            if (CheckRange != null) {
                this.CheckRange(sender, e);
            }
        }

        public void SetCardsInfo(string value) {
            this.cardsInfo.ForeColor = Color.Black;
            this.cardsInfo.Text = value;
        }

        private void SetErrorCardsInfo(string value) {
            this.cardsInfo.ForeColor = Color.Red;
            this.cardsInfo.Text = value;
        }

        public void SetNoCardsError() {
            this.SetErrorCardsInfo(NO_CARDS_ERROR);
        }

        public void SetInvalidStatusError() {
            this.SetErrorCardsInfo(INVALID_STATUS_ERROR);
        }

        public void SetTooManyCardsError() {
            this.SetErrorCardsInfo(TOO_MANY_CARDS_ERROR);
        }

        private void gridView_RowCountChanged(object sender, EventArgs e) {
            // Disables the delete button while only one row exists, so the button can never empty
            // the grid.
            bool many = this.gridView.RowCount > 1;
            this.deleteGridColumn.OptionsColumn.ReadOnly = !many;
            this.deleteGridColumn.OptionsColumn.AllowEdit = many;
        }
    }
}
