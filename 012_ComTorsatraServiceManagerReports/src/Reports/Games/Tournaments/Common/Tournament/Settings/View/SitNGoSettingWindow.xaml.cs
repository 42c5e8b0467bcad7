/*
 * Code-behind for the sit-and-go setting window; it hands the given BaseStiNGoSettingViewModel to
 * its base window class and then builds the XAML-declared content.
 */
using System.Windows.Controls;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using System.Windows;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View
{
    /// <summary>
    /// Interaction logic for SitNGoSettingWindow.xaml
    /// </summary>
    internal partial class SitNGoSettingWindow
    {
        public SitNGoSettingWindow(BaseStiNGoSettingViewModel viewModel)
            : base(viewModel)
        {
            InitializeComponent();
        }
    }
}
