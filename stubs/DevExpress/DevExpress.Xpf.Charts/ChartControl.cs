// Stand-in for the DevExpress type DevExpress.Xpf.Charts.ChartControl (not served here), written from the callers in this tree: called members only.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace DevExpress.Xpf.Charts
{
    /// <summary>A WPF chart showing one diagram (compile-only stand-in).</summary>
    [ContentProperty(nameof(Diagram))]
    public class ChartControl : Control
    {
        public static readonly DependencyProperty DiagramProperty =
            DependencyProperty.Register(nameof(Diagram), typeof(Diagram), typeof(ChartControl));

        public Diagram Diagram
        {
            get { return (Diagram)GetValue(DiagramProperty); }
            set { SetValue(DiagramProperty, value); }
        }
    }
}
