/*
 * Window for SmsProviderViewModel: the view model goes to the BaseWindow constructor, then
 * InitializeComponent builds the content defined in the markup.
 */
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.SmsProviders.View
{
    /// <summary>
    /// Логика взаимодействия для SmsProviderWindow.xaml
    /// </summary>
    internal partial class SmsProviderWindow : BaseWindow
    {
        public SmsProviderWindow(SmsProviderViewModel viewModel)
            : base(viewModel)
        {
            InitializeComponent();
        }
    }
}
