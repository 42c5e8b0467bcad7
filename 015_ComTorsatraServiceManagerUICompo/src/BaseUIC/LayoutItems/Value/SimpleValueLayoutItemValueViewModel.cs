/*
 * Three base classes for layout item value editors. The simple one holds a value and remembers the
 * value last set, so it can report whether the user has returned to it. The validating one adds
 * required and regular expression checks on that value. The last keeps the caller's object and
 * leaves copying between it and the editor to Init and Update, optionally after an asynchronous
 * load.
 */
using System;
using System.Collections.Generic;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.UIComponents.Properties;
using Com.Torsatra.ServiceManager.UIComponents.WPF.Validation;
using System.Text.RegularExpressions;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutItems.Value
{
    public abstract class SimpleValueLayoutItemValueViewModel<T> : LayoutItemValueViewModel<T>
    {
        private T initialValue;
        private T value;

        public T Value
        {
            get => value;
            set
            {
                var hasChanged = SetPropertyValue(ref this.value, value);

                // Only a real change raises the event, passing true when the new value equals the
                // one last given to SetValue.
                if (!hasChanged) return;

                RaiseValueChangedEvent(IsValueInitial);
            }
        }

        public override T GetValue()
        {
            return Value;
        }

        public override void SetValue(T value)
        {
            // Set before Value so the event raised by the setter already reports the value as
            // initial.
            initialValue = value;
            Value = value;
        }

        /// <summary>
        /// object.Equals treats two nulls as equal and compares boxed values by value.
        /// </summary>
        public bool IsValueInitial => Equals(Value, initialValue);

        protected SimpleValueLayoutItemValueViewModel()
        {
        }
    }

    public abstract class ValidateSimpleValueLayoutItemValueViewModel<T> : SimpleValueLayoutItemValueViewModel<T>
    {
        private ValidityData ValidityData { get; }
        protected DescWrapper PropDesc { get; }

        protected ValidateSimpleValueLayoutItemValueViewModel(ValidityData validityData, DescWrapper propDesc)
        {
            ValidityData = validityData;
            PropDesc = propDesc;
        }

        /// <summary>
        /// Yields at most one error: a required null value is reported, and the mask test then
        /// stops at the null check.
        /// </summary>
        protected override IEnumerable<ValidationError> ValidateProperty(string propertyName)
        {
            if (propertyName != nameof(Value)) yield break;

            if (PropDesc.IsRequired && Equals(Value, null))
            {
                yield return new ValidationError(Resources.VALUE_CANT_BE_EMPTY, false);
            }

            // The mask test runs only when the validity data has its RegEx flag set and the
            // property has an edit mask other than None.
            if (ValidityData == null || !ValidityData.RegEx || !PropDesc.HasEditMask || PropDesc.EditMask == EditMaskKeys.None) yield break;

            if (Value == null || Value is string stringValue && string.IsNullOrWhiteSpace(stringValue)) yield break;


            // The mask, wrapped by AddBeginAndEndSymbols, is matched against Value.ToString();
            // Singleline lets a dot match line breaks too.
            var regex = new Regex(ValidityData.AddBeginAndEndSymbols(ValidityData.RegExpMask),
                RegexOptions.Compiled | RegexOptions.Singleline);

            var match = regex.Match(Value.ToString());

            if (!match.Success)
            {
                yield return new ValidationError(Resources.INVALID_VALUE, false);
            }
        }
    }

    public abstract class ValueLayoutItemValueViewModel<T> : LayoutItemValueViewModel<T>
    {
        protected T Value { get; private set; }

        public override T GetValue()
        {
            // Update pushes the editor state into the stored object, so the caller gets back the
            // same object it passed to SetValue.
            Update(Value);
            return Value;
        }

        public override void SetValue(T value)
        {
            Value = value;
            // Editors that also implement IAsyncLoadItemValueViewModel load first, so SetValue
            // returns before Init runs.
            if (this is IAsyncLoadItemValueViewModel asyncLoader)
            {
                Load(asyncLoader, value);
            }
            else
            {
                Init(value);
            }

        }

        /// <summary>
        /// Because this is async void, failures go to MessageHelper.ProcessError rather than to the
        /// caller, and a false load result skips Init.
        /// </summary>
        private async void Load(IAsyncLoadItemValueViewModel asyncLoader, T value)
        {
            try
            {
                var res = await asyncLoader.Load();
                if (res)
                {
                    Init(value);
                }
            }
            catch (Exception e)
            {
                Helpers.MessageHelper.ProcessError(e);
            }

        }

        protected abstract void Update(T value);
        protected abstract void Init(T value);
    }
}
