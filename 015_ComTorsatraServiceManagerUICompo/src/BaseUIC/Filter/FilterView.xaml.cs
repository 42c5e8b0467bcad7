using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.Filter
{
    /// <summary>
    /// Interaction logic for FilterView.xaml
    /// </summary>
    public partial class FilterView : UserControl
    {
        /// <summary>
        /// The view has no logic; behaviour lives in FilterViewModel.
        /// </summary>
        public FilterView()
        {
            InitializeComponent();
        }
    }
}
