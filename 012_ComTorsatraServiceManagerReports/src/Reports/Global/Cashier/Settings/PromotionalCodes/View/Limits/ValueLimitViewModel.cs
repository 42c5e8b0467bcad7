/*
 * Generic base for limits that pair a checkbox with a typed value. It raises property notification
 * for Value, calls an overridable hook only on real changes, and revalidates Value whenever the
 * checked state flips.
 */
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.Settings.PromotionalCodes.View.Limits
{
    internal class ValueLimitViewModel<T> : LimitViewModel
    {
        private T value;

        public T Value
        {
            get => value;
            set
            {
                // SetPropertyValue returns true only when the value actually changed, so setting
                // the same value again does not reach OnValueChanged or any messages that
                // subclasses send from it.
                if (SetPropertyValue(ref this.value, value))
                {
                    OnValueChanged();
                }
            }
        }

        /// <summary>
        /// Errors on Value depend on IsChecked, so toggling the box has to re-run Value validation.
        /// </summary>
        protected override void OnIsCheckedChanged()
        {
            Validate(nameof(Value));
        }

        protected virtual void OnValueChanged()
        {
        }
    }
}
