/*
 * Edits a fixed set of contiguous ranges that must cover min to max exactly. Rows can be changed,
 * split or merged, but never added or deleted: those buttons stay disabled, and the methods throw
 * if called. After an edit, only the edited row's ends and its direct neighbours are adjusted. No
 * offset ripples through later rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo.Tournament.RangeEditor
{
    internal class MinMaxRangeEditorPresenter<T> : RangeEditorPresenter<T> where T : IRangeRow, new()
    {
        /// <summary>
        /// Upper bound; the last row's To is pinned to it.
        /// </summary>
        private readonly decimal max;

        public MinMaxRangeEditorPresenter(IRangeEditorView<T> view, decimal min, decimal max, int precision) : base(view, min, precision)
        {
            this.max = max;
        }

        public override bool IsAddEnabled(ICollection<int> selectedRows)
        {
            return false;
        }

        public override bool IsDeleteEnabled(ICollection<int> selectedRows)
        {
            return false;
        }

        public override void AddRow(int rowHandle)
        {
            throw new NotSupportedException();
        }

        public override void Delete()
        {
            throw new NotSupportedException();
        }

        public override void RangeValueChanged(int rowHandle)
        {
            if (rowHandle == 0)
            {
                var firstRow = rows[0];
                var firstRowRange = firstRow.Range;
                firstRowRange.From = min;
                // With min 1, an edit of the first row to [3–5] becomes [1–5]. A null To reads as
                // 0 and is raised to min.
                firstRowRange.To = Math.Max(min, firstRowRange.To.GetValueOrDefault());
            }

            if (rowHandle == rows.Count - 1)
            {
                var lastRow = rows[rows.Count - 1];
                var lastRowRange = lastRow.Range;
                // A From beyond max is pulled back to max, so the last row always holds at least
                // max.
                lastRowRange.From = Math.Min(max, lastRowRange.From.GetValueOrDefault());
                lastRowRange.To = max;
            }

            // Neighbours absorb the change: the previous To becomes From − step, and the next From
            // becomes To + step. A null To is read as 0.
            if (rowHandle > 0)
            {
                var prevRow = rows[rowHandle - 1];
                prevRow.Range.To = rows[rowHandle].Range.From - step;
            }

            if (rowHandle < rows.Count - 1)
            {
                var nextRow = rows[rowHandle + 1];
                nextRow.Range.From = rows[rowHandle].Range.To.GetValueOrDefault() + step;
            }
        }

        public override bool ValidateRangeValue(object value, int rowHandle)
        {
            var range = value as Range;
            if (range == null)
            {
                RangeValueValidationError = $"The value must be a number or range of numbers ('{min}', '{min} – {max}').\nTo undo changes press Esc.";
                return false;
            }

            if (range.From > range.To && range.From.HasValue && range.To.HasValue)
            {
                RangeValueValidationError = $"FROM value must be less than or equal to {range.To} (TO value of the range).\nTo undo changes press Esc.";
                return false;
            }

            if (rowHandle > 0)
            {
                if (range.From <= rows[rowHandle - 1].Range.From && range.From.HasValue && rows[rowHandle - 1].Range.From.HasValue)
                {
                    RangeValueValidationError = $"FROM value must be greater than {rows[rowHandle - 1].Range.From} (FROM value of previous range).\nTo undo changes press Esc.";
                    return false;
                }
            }

            if (rowHandle < rows.Count - 1)
            {
                // Requiring To below the next row's To leaves that row at least one value once its
                // From becomes To + step.
                if (range.To >= rows[rowHandle + 1].Range.To && range.To.HasValue && rows[rowHandle + 1].Range.To.HasValue)
                {
                    RangeValueValidationError = $"TO value must be less than {rows[rowHandle + 1].Range.To} (TO value of next range).\nTo undo changes press Esc.";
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
                // A single value comes back as the decimal itself, and a range is shown without N
                // formatting, so numbers appear as stored.
                return range.From;
            }
            return string.Format("{0} – {1}", range.From, range.To);
        }
    }
}
