/*
 * Row view model for one linked range in an editable grid. It supports the begin, cancel and end
 * editing cycle by keeping a clone of the range taken when editing starts. It exposes helpers that
 * replace the range through the observable setter. Validation of the range is delegated to whoever
 * subscribes to RangeValidated, which is the owning list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Com.Torsatra.ServiceManager.BizLogic.LinkedRanges;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF.LinkedRanges
{
    public class LinkedRangeItemViewModel : BaseValidateViewModel, IEditableObject
    {
        private LinkedRange range;

        public LinkedRange Range
        {
            get => range;
            set => SetPropertyValue(ref range, value);
        }

        private LinkedRange backup;

        private bool isEditing;

        /// <summary>
        /// Repeated calls during an edit are ignored, so the backup keeps the state from before the
        /// first change.
        /// </summary>
        public void BeginEdit()
        {
            if (isEditing)
            {
                return; 
            }

            backup = Range.Clone();
            isEditing = true;
        }

        /// <summary>
        /// Commits by clearing the flag; the current Range stays and the backup is simply no longer
        /// used.
        /// </summary>
        public void EndEdit()
        {
            isEditing = false;
        }

        /// <summary>
        /// Restores a fresh clone of the backup, so the backup itself is never handed out and a
        /// later cancel still works.
        /// </summary>
        public void CancelEdit()
        {
            Range = backup.Clone();
            isEditing = false;
        }

        /// <summary>
        /// Like the other helpers below, this goes through the Range setter, so property-change
        /// handling runs for every adjustment.
        /// </summary>
        public void UpdateRangeTo(decimal? to)
        {
            Range = Range.CreateToRange(to);
        }

        public void UpdateRangeFrom(decimal from)
        {
            Range = Range.CreateFromRange(from);
        }

        public void ShiftRange(decimal shift)
        {
            Range = Range.CreateShiftedRange(shift);
        }

        public void SetSingleRange()
        {
            Range = Range.CreateSingleRange();
        }

        public void UpdateRange(decimal from, decimal? to)
        {
            Range = new LinkedRange(from, to);
        }

        /// <summary>
        /// Only the Range property is checked. With no subscriber there is no error; with several,
        /// the last handler's result is used.
        /// </summary>
        protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {
            if (propertyName == nameof(Range))
            {
                var error = RangeValidated?.Invoke(this);
                if (error != null)
                {
                    yield return error;
                }
            }
        }

        public event Func<LinkedRangeItemViewModel, ValidationError> RangeValidated;
    }
}
