/*
 * Keeps a chain of ranges bounded by Min and Max. When a row is edited, its neighbours are moved
 * to join it one Step away, the first row's FROM is pinned to Min, and the last row's TO is pinned
 * to Max. Validation adds a rule that each TO stays below the next row's TO.
 */
using System;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic.LinkedRanges;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF.LinkedRanges.MinMax
{
    internal abstract class MinMaxLinkedRangesViewModel<T> : LinkedRangesViewModel<T>
        where T : LinkedRangeItemViewModel
    {
        public MinMaxLinkedRangesViewModel(decimal min, decimal max, int precision) : base(min, precision)
        {
            Max = max;
        }

        protected decimal Max { get; }

        protected override void OnRangeChanged(T rangeItemViewModel)
        {
            if (rangeItemViewModel == null)
            {
                return;
            }

            // Captured before any update, so neighbour adjustments use the edited values even if
            // the row is then pinned to Min or Max.
            var bean = rangeItemViewModel.Range;

            if (Items.IsFirst(rangeItemViewModel))
            {
                var firstRangeItem = Items.First();

                // A null TO counts as 0. A TO below Min is raised to Min, so the first range is
                // never reversed.
                firstRangeItem.UpdateRange(Min, Math.Max(Min, firstRangeItem.Range.To ?? 0));
            }
            else
            {
                var prevRangeItemView = Items.PrevItem(rangeItemViewModel);

                prevRangeItemView.UpdateRangeTo(bean.From - Step);
            }

            if (Items.IsLast(rangeItemViewModel))
            {
                var lastRangeItem = Items.Last();
                // A FROM above Max is lowered to Max, so the last range is never reversed.
                lastRangeItem.UpdateRange(Math.Min(Max, lastRangeItem.Range.From), Max);
            }
            else
            {
                var nextRangeItemView = Items.NextItem(rangeItemViewModel);

                // Example with step 0.1: editing a middle row to 2.0 – 3.0 sets the previous TO to
                // 1.9 and the next FROM to 3.1.
                nextRangeItemView.UpdateRangeFrom(bean.To.GetValueOrDefault() + Step);
            }
        }

        protected override string ValidateRange(int index)
        {
            var error = base.ValidateRange(index);
            if (error != null)
            {
                return error;
            }

            var range = GetRange(index);

            // If either TO is null the comparison is false and the check passes. Example: TO 5
            // with the next TO 5 gives an error.
            if (index < Items.Count - 1)
            {
                var nextTo = GetNextRange(index).To;

                if (range.To >= nextTo)
                {
                    return $"TO value must be less than {nextTo} (TO value of next range).";
                }
            }

            return null;
        }

        protected override decimal ValidationRangeTo => Max;
    }
}
