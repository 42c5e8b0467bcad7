/*
 * Holds the on/off state and long value of a total usage limit, and sends a
 * MaxUsagesNumberLimitChangedMessage through the messenger each time either one changes, so other
 * view models can revalidate against it. Validation rejects a checked value of zero and, in edit
 * mode, any value at or below the usage count passed in through SetUsagesNumber.
 */
using System.Collections.Generic;

using DevExpress.Mvvm;

using Com.Torsatra.ServiceManager.Reports.Common.GUI;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes.View.Limits
{
    internal class MaxUsagesNumberLimitViewModel : ValueLimitViewModel<long>
    {
        private readonly bool isEditMode;
        private readonly IMessenger messenger;
        /// <summary>
        /// Stays 0 until SetUsagesNumber is called, so the edit-mode rule can only trigger after
        /// the caller supplies the current count.
        /// </summary>
        private long usagesNumber;

        public MaxUsagesNumberLimitViewModel(OperationType operationType, IMessenger messenger)
        {
            isEditMode = operationType == OperationType.Edit;
            this.messenger = messenger;
        }

        public void SetUsagesNumber(long usagesNumber)
        {
            this.usagesNumber = usagesNumber;
        }

        public void SetOldValue(long? oldValue)
        {
            var hasValue = oldValue != null;

            // Marks a change when the checkbox state differs from whether an old value existed, or
            // when both are set but the values differ: old null and unchecked gives false, old 5
            // with checked 5 gives false, old 5 with checked 7 gives true.
            IsChanged = IsChecked != hasValue
                        || IsChecked && Value != oldValue;
        }

        protected override void OnIsCheckedChanged()
        {
            // The base call revalidates Value first, and only then is the change message sent to
            // listeners.
            base.OnIsCheckedChanged();
            OnLimitChanged();
        }

        protected override void OnValueChanged()
        {
            OnLimitChanged();
        }

        private void OnLimitChanged()
        {
            messenger.Send(new MaxUsagesNumberLimitChangedMessage(this));
        }

        protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {
            if (propertyName == nameof(Value))
            {
                if (IsChecked && Value == 0)
                {
                    yield return new ValidationError("Value can't be empty");
                }

                // With usagesNumber 10, a value of 10 fails and 11 passes; Value > 0 keeps a zero
                // value from getting this error in addition to the empty-value error.
                if (isEditMode && IsChecked && Value > 0 && Value <= usagesNumber)
                {
                    yield return new ValidationError($"Limit must be greater than current number of usages ({usagesNumber} usages)");
                }
            }
        }
    }
}
