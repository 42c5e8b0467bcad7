/*
 * Code-behind for the tournament setting window, which takes the same BaseStiNGoSettingViewModel
 * type as SitNGoSettingWindow; the view model goes to the base window constructor before
 * InitializeComponent builds the XAML content.
 */
using System.Windows.Controls;
using Com.Torsatra.ServiceManager.Reports.Reports;
using Com.Torsatra.ServiceManager.UIComponents.WPF;
using System.Windows;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View
{
    /// <summary>
    /// Interaction logic for TournamentSettingWindow.xaml
    /// </summary>
    internal partial class TournamentSettingWindow
    {
        public TournamentSettingWindow(BaseStiNGoSettingViewModel viewModel)
            : base(viewModel)
        {
            InitializeComponent();
        }
    }
}
