/*
 * Window for ExportDataViewModel. After its content first renders, the window locks its rendered
 * Width and Height in as minimum size, so it cannot be shrunk below the initial layout.
 */
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using System.Windows;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Statistics.ExportData
{
    /// <summary>
    /// Interaction logic for ExportDataWindow.xaml
    /// </summary>
    internal partial class ExportDataWindow : BaseWindow
    {
        internal ExportDataWindow(ExportDataViewModel viewModel) : base(viewModel)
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
