/*
 * Provides the WPF window for the fraud-check settings editor. It hands the view model to
 * BaseWindow before InitializeComponent loads the XAML.
 */
using System.Windows.Controls;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Users.Player.FraudControl.IovationSettings
{
    /// <summary>
    /// Interaction logic for EditIovationSettingsWindow.xaml
    /// </summary>
    internal partial class EditIovationSettingsWindow : BaseWindow
    {
        internal EditIovationSettingsWindow(IovationSettingsViewModel viewModel) : base(viewModel)
        {
            InitializeComponent();
        }
    }
}
