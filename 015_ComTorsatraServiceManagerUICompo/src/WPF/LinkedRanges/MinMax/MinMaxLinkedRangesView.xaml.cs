/*
 * Code-behind for the Min-to-Max ranges view. It exposes its grid as a GridControl dependency
 * property for use from XAML.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Grid;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF.LinkedRanges.MinMax
{
    public partial class MinMaxLinkedRangesView : UserControl
    {
        public static readonly DependencyProperty GridControlProperty =
            DependencyProperty.Register(nameof(GridControl), typeof(GridControl), typeof(MinMaxLinkedRangesView));

        public MinMaxLinkedRangesView()
        {
            InitializeComponent();
        }

        public GridControl GridControl
        {
            get => (GridControl)GetValue(GridControlProperty);
            set => SetValue(GridControlProperty, value);
        }
    }
}
