/*
 * Holds a per-player usage limit that must not exceed the total usage limit. It subscribes to
 * MaxUsagesNumberLimitChangedMessage and revalidates its own Value whenever the total limit's
 * state or value changes, so its error updates while the user edits the other field.
 */
using System.Collections.Generic;

using DevExpress.Mvvm;

using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes.View.Limits
{
    internal class MaxUsagesNumberPerPlayerLimitViewModel : ValueLimitViewModel<long>
    {
        /// <summary>
        /// Set by the constructor, then replaced by the sender of each change message.
        /// </summary>
        private MaxUsagesNumberLimitViewModel maxUsagesNumberLimit;

        public MaxUsagesNumberPerPlayerLimitViewModel(MaxUsagesNumberLimitViewModel maxUsagesNumberLimit, IMessenger messenger)
        {
            this.maxUsagesNumberLimit = maxUsagesNumberLimit;
            // Registers this instance as the recipient, so the handler runs for every message of
            // this type sent on the same messenger.
            messenger.Register<MaxUsagesNumberLimitChangedMessage>(this, OnMaxUsagesNumberLimitChanged);
        }

        public void SetOldValue(long? oldValue)
        {
            var hasValue = oldValue != null;

            IsChanged = IsChecked != hasValue
                        || IsChecked && Value != oldValue;
        }

        private void OnMaxUsagesNumberLimitChanged(MaxUsagesNumberLimitChangedMessage message)
        {
            maxUsagesNumberLimit = message.Limit;
            // Revalidates immediately, because the new total may add or clear the error even
            // though this Value did not change.
            Validate(nameof(Value));
        }

        protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {
            // An unchecked limit yields no errors whatever its value.
            if (propertyName != nameof(Value) || !IsChecked)
            {
                yield break;
            }

            if (Value == 0)
            {
                yield return new ValidationError("Value can't be empty");
            }

           // Applies only when the total limit is checked: with a total of 100, a per-player value
           // of 150 fails and 100 passes; with the total unchecked, any non-zero value passes.
           if (maxUsagesNumberLimit.IsChecked && Value > maxUsagesNumberLimit.Value)
            {
                yield return new ValidationError("Limit must be less than or equal to Total usage limit");
            }
        }
    }
}
