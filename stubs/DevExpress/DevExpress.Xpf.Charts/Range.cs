// Stand-in for the DevExpress type DevExpress.Xpf.Charts.Range (not served here), written from the callers in this tree: called members only.
using System.Windows;

namespace DevExpress.Xpf.Charts
{
    /// <summary>The range of an axis.</summary>
    public class Range : FrameworkContentElement
    {
        public static readonly DependencyProperty MinValueProperty =
            DependencyProperty.Register(nameof(MinValue), typeof(object), typeof(Range));

        public static readonly DependencyProperty MaxValueProperty =
            DependencyProperty.Register(nameof(MaxValue), typeof(object), typeof(Range));

        public object MinValue
        {
            get { return GetValue(MinValueProperty); }
            set { SetValue(MinValueProperty, value); }
        }

        public object MaxValue
        {
            get { return GetValue(MaxValueProperty); }
            set { SetValue(MaxValueProperty, value); }
        }
    }
}
