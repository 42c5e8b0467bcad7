/*
 * Edits a chain of contiguous numeric ranges that starts at min and ends with an open "and more"
 * row. Each row's From is kept at the previous row's To plus step. Edits, inserts and deletes
 * therefore finish by re-chaining the list. AddRow and RangeValueChanged call Shift, which moves
 * later rows by an offset that keeps their widths. Delete rebuilds each From from its predecessor
 * and reopens the last row. The rows are the base class's shared list, so the view must refresh
 * after each call.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo.Tournament.RangeEditor
{
    internal class MinInfinityRangeEditorPresenter<T> : RangeEditorPresenter<T> where T : IRangeRow, new()
    {
        public MinInfinityRangeEditorPresenter(IRangeEditorView<T> view, decimal min, int precision) : base(view, min, precision)
        {
        }

        public override bool IsAddEnabled(ICollection<int> selectedRows)
        {
            return selectedRows.Count > 0;
        }

        public override bool IsDeleteEnabled(ICollection<int> selectedRows)
        {
            // Row 0 is the anchor that starts at min, so it can never be part of a delete.
            return selectedRows.Count > 0 && !selectedRows.Contains(0);
        }

        public override void AddRow(int rowHandle)
        {
            var currentRow = rows[rowHandle];
            var currentRowRange = currentRow.Range;
            Range newRange;
            // With step 1, a current row [5–7] gets a new [8–8] after it. An open last row [5,
            // null] is first closed to [5–5], and the new row [6, null] becomes the open end.
            if (currentRowRange.To != null)
            {
                newRange = new Range(currentRowRange.To + step, currentRowRange.To + step);
            }
            else
            {
                currentRowRange.To = currentRowRange.From;
                newRange = new Range(currentRowRange.To + step, null);
            }
            T newRow = new T { Range = newRange };
            rows.Insert(rowHandle + 1, newRow);
            // Example with step 1: after inserting [5–5] at 1 into [0–4],[5–9],[10, null], Shift
            // turns [5–9] into [6–10] and the open row into [11, null].
            Shift();
        }

        public override void Delete()
        {
            for (int rowHandle = 1; rowHandle < rows.Count; rowHandle++)
            {
                var currentRow = rows[rowHandle];
                var currentRowRange = currentRow.Range;
                var prevRow = rows[rowHandle - 1];
                // The grid has already removed the deleted rows, so each From is rebuilt from its
                // predecessor's To. Deleting the middle of [0–4],[5–9],[10, null] leaves [0–4],[5,
                // null], and the next row grows down to fill the gap.
                currentRowRange.From = prevRow.Range.To + step;
            }
            var lastRow = rows[rows.Count - 1];
            var lastRowRange = lastRow.Range;
            lastRowRange.To = null;
        }

        public override void RangeValueChanged(int rowHandle)
        {
            if (rowHandle == 0)
            {
                var firstRow = rows[0];
                firstRow.Range.From = min;
            }
            if (rowHandle > 0)
            {
                var prevRow = rows[rowHandle - 1];
                // Pulling the previous row's To back keeps the chain gapless. Validation has
                // ensured the new From exceeds the previous From, so that row still holds at least
                // one value.
                prevRow.Range.To = rows[rowHandle].Range.From - step;
            }

            // Whatever To was typed for the last row, it stays open-ended.
            if (rowHandle == rows.Count - 1)
            {
                var lastRow = rows[rows.Count - 1];
                lastRow.Range.To = null;
            }

            Shift();
        }

        public override bool ValidateRangeValue(object value, int rowHandle)
        {
            var range = value as Range;
            if (range == null)
            {
                RangeValueValidationError = $"The value must be a number or range of numbers ('{min}', '{min} – {min + step}').\nTo undo changes press Esc.";
                return false;
            }

            if (range.From > range.To && range.From.HasValue && range.To.HasValue)
            {
                RangeValueValidationError = $"FROM value must be less than or equal to {range.To} (TO value of the range).\nTo undo changes press Esc.";
                return false;
            }

            if (rowHandle > 0)
            {
                // A From at or below the previous From would leave the previous row with To below
                // its From once RangeValueChanged sets it to From − step.
                if (range.From <= rows[rowHandle - 1].Range.From && range.From.HasValue && rows[rowHandle - 1].Range.From.HasValue)
                {
                    RangeValueValidationError = $"FROM value must be greater than {rows[rowHandle - 1].Range.From} (FROM value of previous range).\nTo undo changes press Esc.";
                    return false;
                }
            }
            return true;
        }

        public override object FormatRangeValue(object value)
        {
            var range = value as Range;
            if (range == null)
                return value;

            if (range.From == range.To)
            {
                // The N format uses the current culture's separators and default number of decimal
                // digits.
                return string.Format("{0:N}", range.From);
            }

            if (range.To != null)
            {
                return string.Format("{0:N} – {1:N}", range.From, range.To);
            }

            // A null To marks the open last row, shown as "From and more".
            return string.Format("{0:N} and more", range.From);
        }

        private void Shift()
        {
            for (int rowHandle = 1; rowHandle < rows.Count; rowHandle++)
            {
                // This local step is the offset that moves the row to start just after its
                // predecessor, and it shadows the field, hence this.step. A null To stays null,
                // because lifted decimal arithmetic yields null.
                var step = rows[rowHandle - 1].Range.To + this.step - rows[rowHandle].Range.From;

                rows[rowHandle].Range.From += step;
                rows[rowHandle].Range.To += step;
            }
        }
    }
}
