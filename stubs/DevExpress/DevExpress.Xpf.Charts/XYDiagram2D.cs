// Stand-in for the DevExpress type DevExpress.Xpf.Charts.XYDiagram2D (not served here), written from the callers in this tree: called members only.
using System.Windows;

namespace DevExpress.Xpf.Charts
{
    /// <summary>A chart diagram with an X and a Y axis.</summary>
    public class XYDiagram2D : Diagram
    {
        public static readonly DependencyProperty AxisXProperty =
            DependencyProperty.Register(nameof(AxisX), typeof(AxisX2D), typeof(XYDiagram2D));

        public AxisX2D AxisX
        {
            get { return (AxisX2D)GetValue(AxisXProperty); }
            set { SetValue(AxisXProperty, value); }
        }
    }
}
