/*
 * Code-behind for the server information window: passes the view model to BaseWindow and loads the
 * XAML-defined content.
 */
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.Reports.Diagnostics.ServerInformation
{
    /// <summary>
    /// Interaction logic for ServerInformationWindow.xaml
    /// </summary>
    internal partial class ServerInformationWindow : BaseWindow
    {
        public ServerInformationWindow(ServerInformationViewModel serverInformationViewModel) : base(serverInformationViewModel)
        {
            InitializeComponent();
        }
    }
}
