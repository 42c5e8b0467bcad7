/*
 * Window for CreateStatisticsViewModel. After its content first renders, the window locks its
 * rendered Width and Height in as minimum size, so it can be enlarged but not shrunk below the
 * initial layout.
 */
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using System.Windows;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Statistics.CreateStatistics
{
    /// <summary>
    /// Interaction logic for CreateStatisticsWindow.xaml
    /// </summary>
    internal partial class CreateStatisticsWindow : BaseWindow
    {
        public CreateStatisticsWindow(CreateStatisticsViewModel viewModel) : base(viewModel)
        {
            InitializeComponent();
            ContentRendered += OnContentRendered;
        }

        private void OnContentRendered(object sender, System.EventArgs e)
        {
            MinWidth = Width;
            MinHeight = Height;
        }
    }
}
