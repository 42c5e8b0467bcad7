/*
 * Connects a layout item's nullable DateTime value to a DateTimeSaveViewModel. The constructor
 * builds that view model, forwards its ValueChanged, and applies the mask, the read-only option
 * and the required flag. GetValue and SetValue treat any value for which DateUtils.IsNullOrMinMax
 * returns true as no value. Other values are rebuilt from their ticks, and the DateTime(long)
 * constructor gives them an Unspecified Kind.
 */
using System;
using Com.Torsatra.ServiceManager.Helpers;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutEditorsControl.GUIConverters;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutItems.Value;
using Com.Torsatra.ServiceManager.Utils;

namespace Com.Torsatra.ServiceManager.UIComponents.UserGUI.Date
{
    public class DateTimeLayoutItemValueViewModel : LayoutItemValueViewModel<DateTime?>
    {
        /// <summary>
        /// The last value passed to SetValue after normalization; it is reported alongside each
        /// change.
        /// </summary>
        private DateTime? initialDateTime;

        public DateTimeLayoutItemValueViewModel(string mask, bool required, DateTimeGuiConverterOptions options) : base()
        {
            DateTimeSaveViewModel = new DateTimeSaveViewModel(TimeZoneManager.Instance);
            DateTimeSaveViewModel.ValueChanged += OnValueChanged;

            DateTimeSaveViewModel.SetMask(mask);

            // The options are tested as bit flags, so other flags set at the same time do not
            // matter.
            if ((options & DateTimeGuiConverterOptions.IsReadOnly) != 0)
            {
                DateTimeSaveViewModel.IsReadOnly = true;
            }

            DateTimeSaveViewModel.DateTimeViewModel.SetRequired(required);
        }

        public DateTimeSaveViewModel DateTimeSaveViewModel { get; }

        public override DateTime? GetValue()
        {
            DateTime? dateTime = DateTimeSaveViewModel.DateTime;
            return DateUtils.IsNullOrMinMax(dateTime)
                ? default(DateTime?) :
                new DateTime(dateTime.Value.Ticks);
        }

        public override void SetValue(DateTime? value)
        {
            // This first assignment is overwritten in both branches below.
            initialDateTime = value;
            if (DateUtils.IsNullOrMinMax(value))
            {
                initialDateTime = null;
            }
            else
            {
                initialDateTime = new DateTime(value.Value.Ticks);
            }
            
            DateTimeSaveViewModel.SetDateTime(initialDateTime);
        }

        /// <summary>
        /// Passes both the new value and the value last set through SetValue to the base change
        /// event.
        /// </summary>
        private void OnValueChanged(DateTime? value)
        {
            RaiseValueChangedEvent(value, initialDateTime);
        }
    }
}
