/*
 * Code-behind for the Min-to-infinity ranges view. It exposes its grid as a GridControl dependency
 * property so it can be set or bound from XAML.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Grid;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF.LinkedRanges.MinInfinity
{
    public partial class MinInfinityLinkedRangesView : UserControl
    {
        public static readonly DependencyProperty GridControlProperty =
            DependencyProperty.Register(nameof(GridControl), typeof(GridControl), typeof(MinInfinityLinkedRangesView));

        public MinInfinityLinkedRangesView()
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
