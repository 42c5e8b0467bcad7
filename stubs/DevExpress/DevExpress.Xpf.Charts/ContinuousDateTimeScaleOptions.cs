// Stand-in for the DevExpress type DevExpress.Xpf.Charts.ContinuousDateTimeScaleOptions (not served here), written from the callers in this tree: called members only.
using System.Windows;

namespace DevExpress.Xpf.Charts
{
    /// <summary>A continuous date scale with a grid step.</summary>
    public class ContinuousDateTimeScaleOptions : DateTimeScaleOptionsBase
    {
        public static readonly DependencyProperty GridAlignmentProperty =
            DependencyProperty.Register(nameof(GridAlignment), typeof(DateTimeGridAlignment), typeof(ContinuousDateTimeScaleOptions));

        public DateTimeGridAlignment GridAlignment
        {
            get { return (DateTimeGridAlignment)GetValue(GridAlignmentProperty); }
            set { SetValue(GridAlignmentProperty, value); }
        }
    }
}
