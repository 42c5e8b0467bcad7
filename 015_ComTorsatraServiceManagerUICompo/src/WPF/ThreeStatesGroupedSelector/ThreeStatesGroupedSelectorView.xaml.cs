/*
 * Code-behind that runs InitializeComponent and registers an IsReadOnlyMode bool dependency
 * property for XAML binding; it has no metadata, so it defaults to false.
 */
using System.Windows;
using System.Windows.Controls;
using Com.Torsatra.ServiceManager.UIComponents.WPF.GroupedMultiSelectorControl;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF.ThreeStatesGroupedSelector
{
    public partial class ThreeStatesGroupedSelectorView : UserControl
    {
        public ThreeStatesGroupedSelectorView()
        {
            InitializeComponent();
        }

        public static readonly DependencyProperty IsReadOnlyModeProperty = 
            DependencyProperty.Register(nameof(IsReadOnlyMode), typeof(bool), typeof(ThreeStatesGroupedSelectorView));

        public bool IsReadOnlyMode
        {
            get => (bool)GetValue(IsReadOnlyModeProperty);
            set => SetValue(IsReadOnlyModeProperty, value);
        }
    }
}
