// Stand-in for the DevExpress type DevExpress.Xpf.Charts.ConstantLine (not served here), written from the callers in this tree: called members only.
using System.Windows;

namespace DevExpress.Xpf.Charts
{
    /// <summary>A line across a diagram at an axis value.</summary>
    public class ConstantLine : FrameworkContentElement
    {
        public static readonly DependencyProperty ValueProperty =
            DependencyProperty.Register(nameof(Value), typeof(object), typeof(ConstantLine));

        public object Value
        {
            get { return GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }
    }
}
