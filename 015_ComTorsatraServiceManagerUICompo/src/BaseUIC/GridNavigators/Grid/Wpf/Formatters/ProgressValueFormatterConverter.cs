/*
 * Paints a cell background as a horizontal bar whose length follows the progress percentage that
 * the descriptor's ProgressValueFormatter picks.
 */
using System;
using System.Windows.Media;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BaseUI.Formatters;
using Com.Torsatra.ServiceManager.BaseUI.Property;
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.GridNavigators.Grid.Wpf.Formatters
{
    public class ProgressValueFormatterConverter : FormatterConverter<ProgressValue>
    {
        protected override IValuePropertyFormatter<ProgressValue> GetFormatter(IPropertyDescriptor propertyDescriptor)
        {
            return propertyDescriptor.ProgressValueFormatter;
        }

        protected override object ConvertValue(ProgressValue progressValue)
        {
            // Zero progress gives no brush at all rather than an empty bar.
            if (progressValue == null || progressValue.Progress == 0)
                return null;

            var color = WinFormsToWpfUtils.ConvertColor(progressValue.Color);
            // The cast comes before the division, so 40 yields 0.4.
            var p = (double)progressValue.Progress / 100;

            // Both stops sit at the same offset, which makes a hard edge: at 0.4 the color fills
            // the first 40% and the rest is transparent, and angle 0 runs left to right.
            var gradientStops = new GradientStopCollection
            {
                new GradientStop(color, p),
                new GradientStop(Colors.Transparent, p)
            };

            return new LinearGradientBrush(gradientStops, 0);
        }
    }
}
