/*
 * Base view model for an ordered list of adjoining numeric ranges shown in a grid. Step is the
 * smallest unit at the given precision; precision 2 gives 0.01. Neighbouring ranges differ by one
 * Step. Items added to the list subscribe to RangeValidated, so each row's validation is answered
 * by ValidateRange with that row's index. When a row passes validation, the command runs the
 * abstract OnRangeChanged so subclasses can realign its neighbours. Split and merge commands
 * reshape the list. Insert and delete are allowed only while the whole view model validates.
 */
using System;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Input;
using Com.Torsatra.ServiceManager.BizLogic.LinkedRanges;
using Com.Torsatra.ServiceManager.Utils;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;
using DevExpress.Mvvm;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF.LinkedRanges
{
    public abstract class LinkedRangesViewModel<T> : MultiSelectionViewModel<T>
        where T : LinkedRangeItemViewModel
    {
        protected abstract decimal ValidationRangeTo { get; }

        protected abstract void OnRangeChanged(T rangeItemViewModel);

        protected LinkedRangesViewModel(decimal min, int precision)
        {
            Min = min;
            Step = (decimal) Math.Pow(10, -precision);

            RangeItemValidatedCommand = new DelegateCommand<T>(OnRangeItemValidatedCommand);
            SplitSelectedRangeCommand = new DelegateCommand(Split, IsSplitEnabled);
            MergeSelectedRangesCommand = new DelegateCommand(Merge, IsMergeEnabled);
        }

        public ICommand RangeItemValidatedCommand { get; }
        public DelegateCommand SplitSelectedRangeCommand { get; }
        public DelegateCommand MergeSelectedRangesCommand { get; }

        protected decimal Min { get; }
        protected decimal Step { get; }

        protected override bool InsertItemEnabled()
        {
            return Validate();
        }

        protected override bool EnableDeleteSelectedItems()
        {
            return Validate() && base.EnableDeleteSelectedItems();
        }

        /// <summary>
        /// Only Add and Remove update the subscriptions; Replace and Reset pass straight to the
        /// base handler.
        /// </summary>
        protected override void OnItemsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    foreach (var item in e.NewItems.Cast<LinkedRangeItemViewModel>())
                    {
                        item.RangeValidated += OnRangeValidated;
                    }

                    break;
                case NotifyCollectionChangedAction.Remove:
                    foreach (var item in e.OldItems.Cast<LinkedRangeItemViewModel>())
                    {
                        item.RangeValidated -= OnRangeValidated;
                    }

                    break;
            }

            base.OnItemsCollectionChanged(sender, e);
        }

        /// <summary>
        /// Refreshes split and merge availability together with the base commands whenever the base
        /// rechecks them.
        /// </summary>
        protected override void CheckCommands()
        {
            base.CheckCommands();

            SplitSelectedRangeCommand.RaiseCanExecuteChanged();
            MergeSelectedRangesCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Allowed for exactly one selected row whose range is either open-ended or spans more than
        /// one value.
        /// </summary>
        private bool IsSplitEnabled()
        {
            if (SelectedItems.Count != 1)
            {
                return false;
            }

            var range = SelectedItems.First().Range;

            if (range == null)
            {
                return false;
            }
            if (range.To == null)
            {
                return true;
            }

            return range.From < range.To;
        }

        /// <summary>
        /// Example with step 0.01: 1.00 – 5.00 becomes 1.00 – 1.00 in the original row plus a new
        /// row 1.01 – 5.00. The new row is placed by Items.Insert relative to the original.
        /// </summary>
        private void Split()
        {
            var itemView = SelectedItems.First();
            var range = itemView.Range;

            if (range.From == range.To)
            {
                return;
            }

            var itemView2 = CreateItem();
            itemView2.Range = new LinkedRange(range.From + Step, range.To);
            // The new row is built from the range captured above before the original is narrowed.
            itemView.UpdateRangeTo(range.From);

            Items.Insert(itemView, itemView2);
        }

        /// <summary>
        /// A row that is no longer in the list reports no error. Otherwise the message gets a hint
        /// about undoing with Esc.
        /// </summary>
        private ValidationError OnRangeValidated(LinkedRangeItemViewModel item)
        {
            var index = Items.IndexOf((T)item);
            if (index < 0)
            {
                return null;
            }

            var error = ValidateRange(index);
            if (error != null)
            {
                error += "\nTo undo changes press Esc.";

                return new ValidationError(error, false);
            }

            return null;
        }

        private bool IsMergeEnabled()
        {
            return SelectedItems.Count > 1;
        }

        /// <summary>
        /// The first selected row takes the To of the last selected row. Every row after it up to
        /// the last selected index is then removed, whether selected or not. Example: rows 1, 2 and
        /// 3 are 1.00 – 2.00, 2.01 – 3.00 and 3.01 – 4.00, and rows 1 and 3 are selected. Row 1
        /// becomes 1.00 – 4.00, and rows 3 and 2 are removed.
        /// </summary>
        private void Merge()
        {
            if (SelectedItems.Count < 2)
            {
                return;
            }

            var indexes = GetSelectedIndexes();

            var minIndex = indexes.Min();
            var maxIndex = indexes.Max();

            var firstItemInTheSet = Items[minIndex];
            var lastItemInTheSet = Items[maxIndex];

            firstItemInTheSet.UpdateRangeTo(lastItemInTheSet.Range.To);

            // Removes from the highest index down, so the indexes still to be removed do not move.
            for (var i = maxIndex; i > minIndex; i--)
            {
                Items.RemoveAt(i);
            }

            SelectedItems.Clear();
        }

        protected LinkedRange GetRange(int index)
        {
            return Items[index].Range;
        }

        /// <summary>
        /// No bounds checks; callers make sure index is above zero, or below the last index for the
        /// next range.
        /// </summary>
        protected LinkedRange GetPrevRange(int index)
        {
            return Items[index - 1].Range;
        }

        protected LinkedRange GetNextRange(int index)
        {
            return Items[index + 1].Range;
        }

        /// <summary>
        /// A null range comes from input the converter could not parse; the message shows Min and
        /// ValidationRangeTo as sample inputs.
        /// </summary>
        protected virtual string ValidateRange(int index)
        {
            var range = GetRange(index);

            if (range == null)
            {
                return $"The value must be a number or range of numbers ('{Min}', '{Min} – {ValidationRangeTo}').";
            }

            var from = range.From;
            var to = range.To;

            // With an open-ended range To is null, so the comparison is false and the check
            // passes.
            if (from > to)
            {
                return $"FROM value must be less than or equal to {to} (TO value of the range).";
            }

            // FROM values must rise strictly down the list. Example: a previous FROM of 5 and a
            // current FROM of 5 give an error.
            if (index > 0)
            {
                var prevFrom = GetPrevRange(index).From;

                if (from <= prevFrom)
                {
                    return $"FROM value must be greater than {prevFrom} (FROM value of previous range).";
                }
            }

            return null;
        }

        /// <summary>
        /// Neighbours are realigned only after the edited row passes its own validation.
        /// </summary>
        private void OnRangeItemValidatedCommand(T rangeItemViewModel)
        {
            if (rangeItemViewModel.Validate())
            {
                OnRangeChanged(rangeItemViewModel);
            }
        }
    }
}
