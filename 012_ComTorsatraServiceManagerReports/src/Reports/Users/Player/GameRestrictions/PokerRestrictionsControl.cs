/*
 * Shows a set of game restriction records in a vertical grid, one record per column, and lets the
 * user enter a new limit that a caller-supplied delegate saves. The constructor binds the grid
 * rows to either the time-limit or the chips-limit fields of each record, and picks the matching
 * editor, mask and display format. Any edit enables the save button, which calls Save. The remove
 * link first rewrites the new-limit fields of every bound record and then calls the same delegate.
 * SetItems rebinds the grid on the UI thread and disables saving again until the next edit.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Reports.Reports.Common;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Events;
using DevExpress.XtraVerticalGrid.Rows;
using DevExpress.Data;
using DevExpress.Utils;
using Com.Torsatra.ServiceManager.Reports.Base;
using Com.Torsatra.ServiceManager.Utils;
using Com.Torsatra.ServiceManager.Reports.Common;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.GameRestrictions
{
    internal partial class PokerRestrictionsControl : BaseInvokeControl
    {
        /// <summary>
        /// Delegate from the owner, called by the save button and the remove link; it may be null,
        /// so each call site checks it first.
        /// </summary>
        private readonly SimpleHandler Save;
        /// <summary>
        /// Wallet used to build every Money value this control creates, both when parsing typed
        /// text and when removing a limit.
        /// </summary>
        private readonly BLBaseGUID walletId;

        private PokerRestrictionsControl()
        {
            InitializeComponent();
            // A single-space caption gives these two rows a blank header.
            removeEditorRow.Properties.Caption = " ";
            categoryRow.Properties.Caption = " ";

            this.IncludeBarManager();
        }

        public PokerRestrictionsControl(ICollection<BLGameRestrictionEditable> items, ValidityData currencyMask, IFormatProvider formatProvider,
            BLBaseGUID walletId, SimpleHandler save, bool readOnly, bool canRemoveLimit, bool timeLimit) : this()
        {
            this.walletId = walletId;
            // In time mode the remaining row is hidden and limits use the "n0" format, e.g. 1500
            // displays as "1,500" in an en-US culture.
            if (timeLimit)
            {
                currentLiimitEditorRow.Properties.FieldName = "TimeLimit";
                remainingLimitEditorRow.Visible = false;
                pendingLimitEditorRow.Properties.FieldName = "PendingTimeLimit";
                setOnEditorRow.Properties.FieldName = "SetOnDate";
                periodEditorRow.Properties.FieldName = "PeriodType";
                newLimitEditorRow.Properties.FieldName = "NewTimeLimit";

                currentLiimitEditorRow.Properties.Format.FormatType = FormatType.Numeric;
                currentLiimitEditorRow.Properties.Format.FormatString = "n0";
                pendingLimitEditorRow.Properties.Format.FormatType = FormatType.Numeric;
                pendingLimitEditorRow.Properties.Format.FormatString = "n0";
                newLimitEditorRow.Properties.Format.FormatType = FormatType.Numeric;
                newLimitEditorRow.Properties.Format.FormatString = "n0";

                newLimitEditorRow.Properties.RowEdit = timeRepositoryItemTextEdit;
                timeRepositoryItemTextEdit.SetTextEditMask(LocalValidityMasks.Integer4, true, true);
            }
            else
            {
                // In chips mode the numeric rows use the caller's format provider. The pending row
                // is bound to a string field, so it gets no format.
                currentLiimitEditorRow.Properties.FieldName = "ChipsLimit";
                remainingLimitEditorRow.Properties.FieldName = "ChipsRemaining";
                pendingLimitEditorRow.Properties.FieldName = "PendingChipsLimitString";
                setOnEditorRow.Properties.FieldName = "SetOnDate";
                periodEditorRow.Properties.FieldName = "PeriodType";
                newLimitEditorRow.Properties.FieldName = "NewChipsLimit";

                SetEditorRowFormat(currentLiimitEditorRow, formatProvider);
                SetEditorRowFormat(remainingLimitEditorRow, formatProvider);
                SetEditorRowFormat(newLimitEditorRow, formatProvider);

                newLimitEditorRow.Properties.RowEdit = moneyRepositoryItemTextEdit;
                moneyRepositoryItemTextEdit.SetTextEditMask(currencyMask, false, false);
            }
            vGridControl.DataSource = items;
            Save = save;
            // Saving stays disabled until EditValueChanged fires on one of the limit editors.
            saveButton.Enabled = false;

            saveButton.Visible = !readOnly;
            newLimitEditorRow.Visible = !readOnly;
            // The remove link is shown only when removal is allowed and the control is not
            // read-only.
            removeEditorRow.Visible = canRemoveLimit && !readOnly;
        }

        public void SetItems(ICollection<BLGameRestrictionEditable> items)
        {
            // Invoke runs the rebinding on the UI thread, and a fresh data source starts with
            // saving disabled.
            Invoke(new MethodInvoker(() =>
            {
                vGridControl.DataSource = items;
                saveButton.Enabled = false;
            }));
        }

        private void SetEditorRowFormat(EditorRow row, IFormatProvider formatProvider)
        {
            row.Properties.Format.FormatType = FormatType.Custom;
            row.Properties.Format.Format = formatProvider;
        }

        private void repositoryItemTextEdit_EditValueChanged(object sender, EventArgs e)
        {
            saveButton.Enabled = true;
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            if (Save != null)
                Save();
        }

        private void moneyRepositoryItemTextEdit_ParseEditValue(object sender, ConvertEditValueEventArgs e)
        {
            var newValue = e.Value;
            // Null and Money values pass through unchanged. Any other value is parsed as a decimal
            // and wrapped as Money for this wallet.
            if (newValue == null || newValue is Money)
                return;

            e.Value = new Money(NumericUtils.ParseDecimal(newValue), walletId, false);
        }

        private void PokerRestrictionsControl_Load(object sender, EventArgs e)
        {
            var recordCount = vGridControl.RecordCount;
            if (recordCount > 0)
            {
                // The free width is split evenly with integer division, e.g. (247 − 100 header − 6
                // margin) / 3 records = 47.
                vGridControl.RecordWidth = (vGridControl.Width - vGridControl.RowHeaderWidth - vGridControl.Margin.Horizontal) / recordCount;
            }
        }

        private void vGridControl_CustomUnboundData(object sender, CustomDataEventArgs e)
        {
            // Only reads for the unbound remove row are handled. A record with no current limit
            // gets null, so its cell shows no link.
            if (e.Row != removeEditorRow || !e.IsGetData)
                return;

            var currentValue = vGridControl.GetCellValue(currentLiimitEditorRow, e.ListSourceRowIndex);
            e.Value = currentValue == null ? null : "Remove";
        }

        private void gridControl_CustomColumnDisplayText(object sender, CustomRecordDisplayTextEventArgs e)
        {
            var value = e.Value;
            if (value is DateTime dateTime)
            {
                // Every DateTime cell, such as the set-on date, gets the UTC suffix whatever its
                // DateTime.Kind is.
                e.DisplayText = $"{dateTime:G} UTC";
            }
        }
        private void removeRepositoryItemHyperLinkEdit_OpenLink(object sender, OpenLinkEventArgs e)
        {
            // Marking the event handled stops the hyperlink editor from opening the link text
            // itself.
            e.Handled = true;

            int index = vGridControl.FocusedRecord;
            // A click on a record that has no current limit does nothing.
            if (vGridControl.GetCellValue(currentLiimitEditorRow, index) == null)
                return;

            int count = vGridControl.RecordCount;
            for (int i = 0; i < count; i++)
            {
                // The cast relies on the grid being bound to BLGameRestrictionEditable items by
                // the constructor or by SetItems. Every pending time limit is cleared, and only
                // the focused record gets an empty Money for this wallet when Save runs.
                var row = (BLGameRestrictionEditable)vGridControl.GetRecordObject(i);
                row.NewTimeLimit = null;
                row.NewChipsLimit = i == index ? new Money(walletId) : (Money?)null;
            }

            if (Save != null)
                Save();
        }
    }
}
