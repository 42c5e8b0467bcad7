/*
 * A TextBox that keeps its text and the bindable EditValue in step in both directions. When
 * EditValue changes, its callback formats it into Text. When the text changes through typing,
 * OnTextChanged parses it, clamps it to Minimum..Maximum, rounds it and stores it in EditValue,
 * which in turn reformats Text. The showing flag is set only while ShowEditValue writes Text, so
 * that write is not parsed back.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF
{
    /// <summary>
    /// A number field kept within Minimum..Maximum and rounded to DecimalPlaces; EditValue is
    /// shown in DisplayFormat.
    /// </summary>
    public class NumericUpdownBehavior : TextBox
    {
        /// <summary>
        /// The binding is two-way by default, so a plain binding carries typed values back to the
        /// source, and every change of value reruns ShowEditValue.
        /// </summary>
        public static readonly DependencyProperty EditValueProperty =
            DependencyProperty.Register(nameof(EditValue), typeof(object), typeof(NumericUpdownBehavior),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                    (d, e) => ((NumericUpdownBehavior)d).ShowEditValue()));

        public static readonly DependencyProperty MinimumProperty =
            DependencyProperty.Register(nameof(Minimum), typeof(decimal), typeof(NumericUpdownBehavior), new PropertyMetadata(decimal.MinValue));

        public static readonly DependencyProperty MaximumProperty =
            DependencyProperty.Register(nameof(Maximum), typeof(decimal), typeof(NumericUpdownBehavior), new PropertyMetadata(decimal.MaxValue));

        public static readonly DependencyProperty DecimalPlacesProperty =
            DependencyProperty.Register(nameof(DecimalPlaces), typeof(int), typeof(NumericUpdownBehavior));

        public static readonly DependencyProperty DisplayFormatProperty =
            DependencyProperty.Register(nameof(DisplayFormat), typeof(string), typeof(NumericUpdownBehavior));

        private bool showing;

        public object EditValue
        {
            get => GetValue(EditValueProperty);
            set => SetValue(EditValueProperty, value);
        }

        public decimal Minimum
        {
            get => (decimal)GetValue(MinimumProperty);
            set => SetValue(MinimumProperty, value);
        }

        public decimal Maximum
        {
            get => (decimal)GetValue(MaximumProperty);
            set => SetValue(MaximumProperty, value);
        }

        public int DecimalPlaces
        {
            get => (int)GetValue(DecimalPlacesProperty);
            set => SetValue(DecimalPlacesProperty, value);
        }

        public string DisplayFormat
        {
            get => (string)GetValue(DisplayFormatProperty);
            set => SetValue(DisplayFormatProperty, value);
        }

        private void ShowEditValue()
        {
            showing = true;
            try
            {
                // The format string is DisplayFormat with DecimalPlaces appended: "N" and 2 give
                // "N2", so 1234.5 shows as 1,234.50 under an English culture. A null EditValue
                // gives an empty text.
                Text = EditValue is IFormattable formattable ? formattable.ToString(DisplayFormat + DecimalPlaces, CultureInfo.CurrentCulture) : Convert.ToString(EditValue, CultureInfo.CurrentCulture);
            }
            finally
            {
                showing = false;
            }
        }

        protected override void OnTextChanged(TextChangedEventArgs e)
        {
            base.OnTextChanged(e);
            if (showing)
                return;
            if (decimal.TryParse(Text, NumberStyles.Number, CultureInfo.CurrentCulture, out decimal value))
            {
                // Text that does not parse leaves EditValue as it was. With Minimum 0, Maximum 100
                // and DecimalPlaces 1, "123.46" clamps to 100 and "12.34" rounds to 12.3.
                // DecimalPlaces defaults to 0, so values round to whole numbers, and a negative
                // count makes Math.Round throw.
                EditValue = Math.Round(Math.Max(Minimum, Math.Min(Maximum, value)), DecimalPlaces);
            }
        }
    }
}
