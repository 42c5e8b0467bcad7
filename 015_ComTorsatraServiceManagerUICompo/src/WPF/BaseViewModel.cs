/*
 * Gives bound view models property change notification. Setters go through SetPropertyValue, which
 * stores the value and raises PropertyChanged only when it really differs. The string and lambda
 * overloads both forward to the virtual core, so an override that adds work sees every set.
 */
using System;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using Com.Torsatra.ServiceManager.UIComponents.Annotations;
using JetBrains.Annotations;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF
{
    /// <summary>
    /// Base class for models using for databinding that used by views
    /// </summary>
    public abstract class BaseViewModel : INotifyPropertyChanged
    {
        private bool isReadOnly;

        public event PropertyChangedEventHandler PropertyChanged;

        [NotifyPropertyChangedInvocator]
        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Equals here is object.Equals, so nulls are handled and value types compare by value.
        /// When nothing changes it returns false and raises nothing, so callers can act only on a
        /// real change.
        /// </summary>
        protected virtual bool SetPropertyValue<T>(ref T currentValue, T value, [CallerMemberName] string propertyName = null)
        {
            if (Equals(value, currentValue))
            {
                return false;
            }

            currentValue = value;
            OnPropertyChanged(propertyName);
            return true;
        }

        protected bool SetPropertyValue<T>(string propertyName, ref T currentValue, T value)
        {
            return SetPropertyValue(ref currentValue, value, propertyName);
        }

        protected bool SetPropertyValue<T>(ref T currentValue, T value, Expression<Func<T>> property)
        {
            // The lambda body must be a plain member access such as () => Title; any other body
            // makes the cast throw InvalidCastException.
            return SetPropertyValue(ref currentValue, value, ((MemberExpression)property.Body).Member.Name);
        }

        public bool IsReadOnly
        {
            get { return isReadOnly; }
            // IsReadOnly notifies through the same path as other properties.
            set { SetPropertyValue(ref isReadOnly, value); }
        }
    }
}
