/*
 * Hosts the registration settings view: the constructor hands the supplied view model to the base
 * window and then loads the window's markup-defined content.
 */
using System.Diagnostics.CodeAnalysis;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Common.RegistrationSettings.View
{
    [SuppressMessage("Style", "IDE1006:Naming Styles")]
    internal partial class RegistrationSettingsWindow : BaseWindow
    {
        public RegistrationSettingsWindow(BaseViewModel viewModel) : base(viewModel)
        {
            InitializeComponent();
        }
    }
}
