/*
 * Keeps a chain of ranges that starts at Min and ends open-ended. After an insert, delete or edit,
 * the following ranges are moved so each FROM is the previous TO plus Step. The first row cannot
 * be deleted, and its FROM is held at Min. The last row's TO is kept null.
 */
using System;
using System.Linq;
using Com.Torsatra.ServiceManager.BizLogic.LinkedRanges;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF.LinkedRanges.MinInfinity
{
    public abstract class MinInfinityLinkedRangesViewModel<T> : LinkedRangesViewModel<T>
        where T : LinkedRangeItemViewModel
    {
        protected MinInfinityLinkedRangesViewModel(decimal min, int precision) : base(min, precision)
        {
        }

        /// <summary>
        /// The new row is based on the last selected row, or on the first row when nothing is
        /// selected. Example with step 1: a base of "10 and more" becomes 10 – 10, and the new row
        /// is "11 and more".
        /// </summary>
        protected override void InsertItem()
        {
            var baseItem = SelectedItems.Any() ? SelectedItems.Last() : Items.First();
            var baseRange = baseItem.Range;

            LinkedRange range;

            if (baseRange.To.HasValue)
            {
                range = new LinkedRange(baseRange.To.Value + Step);
            }
            else
            {
                baseItem.SetSingleRange();
            
                range = new LinkedRange(baseRange.From + Step, null);
            }

            var itemView = CreateItem();
            itemView.Range = range;

            // Shift then realigns every later row to the inserted one before the new row is
            // selected.
            Items.Insert(baseItem, itemView);

            Shift();

            SelectItem(itemView);
        }

        protected override bool EnableDeleteSelectedItems()
        {
            // The first row anchors the chain at Min, so it is excluded from deletion.
            return base.EnableDeleteSelectedItems() && !SelectedItems.Contains(Items.First());
        }

        protected override void DeleteSelectedItems()
        {
            base.DeleteSelectedItems();

            // Reconnects the rows left after deletion: each FROM becomes the previous TO plus
            // Step, with a null TO counted as 0. The last row is then made open-ended.
            for (int i = 1, length = Items.Count; i < length; i++)
            {
                var item = Items[i];

                var prevRange = GetPrevRange(i);
                var prevTo = prevRange.To.GetValueOrDefault();

                ((LinkedRangeItemViewModel)item).UpdateRangeFrom(prevTo + Step);
            }

            ((LinkedRangeItemViewModel)Items.Last()).UpdateRangeTo(null);
        }

        /// <summary>
        /// Example with step 1: when row 2 gets FROM 20, row 1's TO becomes 19, and Shift then
        /// moves every later row so it follows on.
        /// </summary>
        protected override void OnRangeChanged(T rangeItemViewModel)
        {
            if (Items.IsFirst(rangeItemViewModel))
            {
                Items.First().UpdateRangeFrom(Min);
            }
            else
            {
                var range = rangeItemViewModel.Range;

                var prevRangeItemView = Items.PrevItem(rangeItemViewModel);

                prevRangeItemView.UpdateRangeTo(range.From - Step);
            }

            if (Items.IsLast(rangeItemViewModel))
            {
                Items.Last().UpdateRangeTo(null);
            }

            Shift();
        }

        /// <summary>
        /// Walks forward from index 1, so every shift uses a previous range that is already
        /// aligned.
        /// </summary>
        private void Shift()
        {
            for (int i = 1, length = Items.Count; i < length; i++)
            {
                var item = Items[i];
                var prevRangeItem = GetPrevRange(i);

                Shift(item, prevRangeItem);
            }
        }

        private void Shift(T item, LinkedRange prevRange)
        {
            var range = item.Range;

            // Example with step 1: previous TO 5 and current FROM 7 give a shift of 5 + 1 − 7 =
            // −1.
            var shift = prevRange.To.GetValueOrDefault() + Step - range.From;

            item.ShiftRange(shift);
        }

        /// <summary>
        /// Only used for the sample inputs in the message shown for an unparseable value.
        /// </summary>
        protected override decimal ValidationRangeTo => Min + Step;
    }
}
