/*
 * Generic base for a value view model that exposes a typed value and bridges it to the
 * object-based ILayoutItemValueViewModel used by LayoutItemsViewModel. Derived classes implement
 * GetValue and SetValue and report edits through the RaiseValueChangedEvent overloads, which raise
 * ValueChanged with true when the value differs from its initial one.
 */
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using Com.Torsatra.ServiceManager.Utils;
using System;
using System.Collections.Generic;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutItems.Value
{
    public abstract class LayoutItemValueViewModel<T> : BaseValidateViewModel, ILayoutItemValueViewModel
    {
        public event Action<ILayoutItemValueViewModel, bool> ValueChanged;

        public abstract T GetValue();

        public abstract void SetValue(T value);

        object ILayoutItemValueViewModel.GetValue()
        {
            return GetValue();
        }

        void ILayoutItemValueViewModel.SetValue(object value)
        {
            // The cast throws InvalidCastException for an incompatible value, and
            // NullReferenceException for null when T is a non-nullable value type.
            SetValue((T)value);
        }

        void ILayoutItemValueViewModel.RefreshValue()
        {
            // Re-applies the value just read, so the logic in SetValue runs again without a new
            // value.
            SetValue(GetValue());
        }

        protected void RaiseValueChangedEvent(bool isValueInitial)
        {
            // The flag is inverted: the event carries true when the value is not the initial one,
            // which is what OnValueChanged expects.
            ValueChanged?.Invoke(this, !isValueInitial);
        }

        protected void RaiseValueChangedEvent(object value, object initialValue)
        {
            // Static object.Equals returns true when both are null and otherwise calls the value's
            // own Equals.
            RaiseValueChangedEvent(Equals(value, initialValue));
        }

        protected void RaiseValueChangedEvent<TV>(IReadOnlyCollection<TV> value, IReadOnlyCollection<TV> initialValue)
        {
            RaiseValueChangedEvent(CollectionUtils.AreIdentical(value, initialValue));
        }
    }
}
