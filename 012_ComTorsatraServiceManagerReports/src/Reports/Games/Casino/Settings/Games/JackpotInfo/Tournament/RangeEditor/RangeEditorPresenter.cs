/*
 * Holds the editing logic shared by the range presenters: the bound row list, the step derived
 * from precision, text parsing, and split and merge. The constructor registers itself with the
 * view. SetRows then hands the same list to both sides, so changes made here appear in the grid
 * once the view refreshes. Subclasses decide adding, deleting, re-chaining after edits, validation
 * and display.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.JackpotInfo.Tournament.RangeEditor
{
    internal abstract class RangeEditorPresenter<T> where T : IRangeRow, new()
    {
        private readonly IRangeEditorView<T> view;
        protected readonly decimal min;
        private readonly int precision;
        protected readonly decimal step;

        protected RangeEditorPresenter(IRangeEditorView<T> view, decimal min, int precision)
        {
            this.view = view;
            this.min = min;
            this.precision = precision;
            // This is the smallest distinct value at the given precision: precision 2 gives 0.01,
            // precision 0 gives 1. Adjacent rows differ by exactly this.
            step = (decimal) Math.Pow(10, -precision);
            view.SetPresenter(this);
        }
        
        protected IList<T> rows;

        public string RangeValueValidationError { get; protected set; }

        public void SetRows(IList<T> rows)
        {
            this.rows = rows;
            view.SetRows(rows);
        }

        public bool IsSplitEnabled(ICollection<int> selectedRows)
        {
            if (selectedRows.Count != 1)
                return false;
            var selectedRow = selectedRows.First();
            var range = rows[selectedRow];
            // Split needs a row holding more than one value: either open-ended or with From below
            // To.
            return range.Range.To == null || range.Range.From < range.Range.To;
        }

        public bool IsMergeEnabled(ICollection<int> selectedRows)
        {
            return selectedRows.Count > 1;
        }

        public abstract bool IsAddEnabled(ICollection<int> selectedRows);

        public abstract bool IsDeleteEnabled(ICollection<int> selectedRows);

        public void Split(int rowHandle)
        {
            var currentRow = rows[rowHandle];
            var currentRowRange = currentRow.Range;
            
            if (currentRowRange.From == currentRowRange.To)
            {
                return;
            }

            // With step 1, [5–9] becomes [5–5] followed by [6–9]. An open [5, null] becomes [5–5]
            // followed by [6, null].
            var newRow = new T { Range = new Range(currentRow.Range.From + step, currentRow.Range.To) };
            currentRow.Range.To = currentRow.Range.From;
            rows.Insert(rowHandle + 1, newRow);
        }

        public void Merge(ICollection<int> selectedRows)
        {
            if (selectedRows.Count < 2)
                return;
            var minRowHandle = selectedRows.Min();
            var maxRowHandle = selectedRows.Max();
            // Every row between the lowest and highest selected handle is absorbed, selected or
            // not: selecting {1, 3} removes rows 2 and 3. Removing from the top down keeps the
            // lower indices valid during the loop.
            rows[minRowHandle].Range.To = rows[maxRowHandle].Range.To;
            for (int rowHandle = maxRowHandle; rowHandle > minRowHandle; rowHandle--)
            {
                rows.RemoveAt(rowHandle);
            }
        }

        public abstract void AddRow(int rowHandle);

        public abstract void Delete();

        public abstract void RangeValueChanged(int rowHandle);

        public object ParseRangeValue(object value)
        {
            // Null tells the view that no conversion is needed.
            if (value == null || value is Range)
                return null;

            // Hyphen and en dash both separate the two ends, matching the formatted output, so
            // shown text can be edited and entered again.
            string[] ranges = value.ToString().Split(new[] {'-', '–'}, StringSplitOptions.RemoveEmptyEntries);
            if (ranges.Length < 1 || ranges.Length > 2)
                return null;
            if (ranges.Length == 1)
            {
                if (decimal.TryParse(ranges[0], out var rangeMin))
                {
                    // Rounding keeps values on the step grid: "3.456" with precision 2 is stored
                    // as [3.46–3.46].
                    rangeMin = Math.Round(rangeMin, precision);
                    return new Range(rangeMin, rangeMin);
                }
            }
            else
            {
                if (decimal.TryParse(ranges[0], out var rangeMin) && decimal.TryParse(ranges[1], out var rangeMax))
                {
                    rangeMin = Math.Round(rangeMin, precision);
                    rangeMax = Math.Round(rangeMax, precision);
                    return new Range(rangeMin, rangeMax);
                }
            }

            return null;
        }

        public abstract bool ValidateRangeValue(object value, int rowHandle);

        public abstract object FormatRangeValue(object value);
    }
}
