// Stand-in for the DevExpress type DevExpress.Xpf.Charts.AxisX2D (not served here), written from the callers in this tree: called members only.
using System.Collections.ObjectModel;
using System.Windows;

namespace DevExpress.Xpf.Charts
{
    /// <summary>The X axis of a 2D diagram: its range, date scale and constant lines.</summary>
    public class AxisX2D : FrameworkContentElement
    {
        public static readonly DependencyProperty WholeRangeProperty =
            DependencyProperty.Register(nameof(WholeRange), typeof(Range), typeof(AxisX2D));

        public static readonly DependencyProperty DateTimeScaleOptionsProperty =
            DependencyProperty.Register(nameof(DateTimeScaleOptions), typeof(DateTimeScaleOptionsBase), typeof(AxisX2D));

        public Range WholeRange
        {
            get { return (Range)GetValue(WholeRangeProperty); }
            set { SetValue(WholeRangeProperty, value); }
        }

        public DateTimeScaleOptionsBase DateTimeScaleOptions
        {
            get { return (DateTimeScaleOptionsBase)GetValue(DateTimeScaleOptionsProperty); }
            set { SetValue(DateTimeScaleOptionsProperty, value); }
        }

        public ObservableCollection<ConstantLine> ConstantLinesInFront { get; } = new ObservableCollection<ConstantLine>();
    }
}
