// Stand-in for the DevExpress type DevExpress.Xpf.Charts.Series (not served here), written from the callers in this tree: called members only.
using System.Windows;

namespace DevExpress.Xpf.Charts
{
    /// <summary>A data series of a chart: where its points come from.</summary>
    public class Series : FrameworkContentElement
    {
        public static readonly DependencyProperty DataSourceProperty =
            DependencyProperty.Register(nameof(DataSource), typeof(object), typeof(Series));

        public object DataSource
        {
            get { return GetValue(DataSourceProperty); }
            set { SetValue(DataSourceProperty, value); }
        }

        public string ArgumentDataMember { get; set; }

        public string ValueDataMember { get; set; }

        public ScaleType ArgumentScaleType { get; set; }
    }
}
