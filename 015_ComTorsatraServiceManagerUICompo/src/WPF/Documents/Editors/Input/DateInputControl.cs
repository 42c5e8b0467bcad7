/*
 * Turns a TextBox into an editor for a DateTime or TimeSpan held in the EditValue dependency
 * property. A change of EditValue is formatted into Text by ShowEditValue, and the showing flag
 * makes OnTextChanged skip that echo. Text the user types is parsed in the current culture and
 * written to EditValue as soon as it parses. Date parsing keeps the old time of day and time
 * parsing keeps the old date, so the field edits only its own half of a DateTime.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF.Documents.Editors.Input
{
    /// <summary>
    /// A text field for a date or, with EnableTimeSpan, a time of day. EditValue is shown in
    /// DisplayFormatString (or EditMask, or Mask) and typed text is parsed back into it; an
    /// EditValue binding with an explicit trigger gets the value when the field loses the focus.
    /// </summary>
    public class DateInputControl : TextBox
    {
        /// <summary>
        /// Binds two-way by default, so a plain binding carries parsed text back to its source. The
        /// callback refreshes Text on every change, whether it comes from the binding or from
        /// OnTextChanged.
        /// </summary>
        public static readonly DependencyProperty EditValueProperty =
            DependencyProperty.Register(nameof(EditValue), typeof(object), typeof(DateInputControl),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                    (d, e) => ((DateInputControl)d).ShowEditValue()));

        public static readonly DependencyProperty MaskProperty =
            DependencyProperty.Register(nameof(Mask), typeof(string), typeof(DateInputControl));

        public static readonly DependencyProperty EditMaskProperty =
            DependencyProperty.Register(nameof(EditMask), typeof(string), typeof(DateInputControl));

        public static readonly DependencyProperty DisplayFormatStringProperty =
            DependencyProperty.Register(nameof(DisplayFormatString), typeof(string), typeof(DateInputControl));

        public static readonly DependencyProperty EnableTimeSpanProperty =
            DependencyProperty.Register(nameof(EnableTimeSpan), typeof(bool), typeof(DateInputControl));

        private bool showing;

        public object EditValue
        {
            get => GetValue(EditValueProperty);
            set => SetValue(EditValueProperty, value);
        }

        public string Mask
        {
            get => (string)GetValue(MaskProperty);
            set => SetValue(MaskProperty, value);
        }

        public string EditMask
        {
            get => (string)GetValue(EditMaskProperty);
            set => SetValue(EditMaskProperty, value);
        }

        public string DisplayFormatString
        {
            get => (string)GetValue(DisplayFormatStringProperty);
            set => SetValue(DisplayFormatStringProperty, value);
        }

        public bool EnableTimeSpan
        {
            get => (bool)GetValue(EnableTimeSpanProperty);
            set => SetValue(EnableTimeSpanProperty, value);
        }

        /// <summary>
        /// DisplayFormatString comes before EditMask, and EditMask before Mask. When all three are
        /// null, the value is formatted with its type's default format.
        /// </summary>
        private string Format => DisplayFormatString ?? EditMask ?? Mask;

        private void ShowEditValue()
        {
            showing = true;
            try
            {
                // Values that are not IFormattable go through Convert.ToString; null gives an
                // empty string.
                Text = EditValue is IFormattable formattable ? formattable.ToString(Format, CultureInfo.CurrentCulture) : Convert.ToString(EditValue, CultureInfo.CurrentCulture);
            }
            finally
            {
                // Cleared in a finally, so typing is still parsed after a formatting failure.
                showing = false;
            }
        }

        protected override void OnLostFocus(RoutedEventArgs e)
        {
            base.OnLostFocus(e);
            // Sends the current EditValue to the source, which a binding with an Explicit
            // UpdateSourceTrigger needs. Without a binding the expression is null and nothing
            // happens.
            GetBindingExpression(EditValueProperty)?.UpdateSource();
        }

        protected override void OnTextChanged(TextChangedEventArgs e)
        {
            base.OnTextChanged(e);
            if (showing)
                return;
            if (EnableTimeSpan)
            {
                // If EditValue is a DateTime, typing 14:30 keeps its date and sets the time to
                // 14:30. Otherwise the TimeSpan itself becomes EditValue. Text that does not parse
                // leaves EditValue unchanged.
                if (TimeSpan.TryParse(Text, CultureInfo.CurrentCulture, out TimeSpan time))
                    EditValue = EditValue is DateTime date ? date.Date + time : (object)time;
            }
            else if (DateTime.TryParse(Text, CultureInfo.CurrentCulture, DateTimeStyles.None, out DateTime date))
            {
                // Keeps the old time of day: if EditValue held 08:00, the newly typed date becomes
                // that date at 08:00. With no earlier DateTime, the parsed value is used as it is,
                // including any time typed.
                EditValue = EditValue is DateTime old ? date.Date + old.TimeOfDay : date;
            }
        }
    }
}
