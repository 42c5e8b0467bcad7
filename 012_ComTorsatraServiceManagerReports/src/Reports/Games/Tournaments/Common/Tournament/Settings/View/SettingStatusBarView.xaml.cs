/*
 * Code-behind for the setting status bar view; its constructor only builds the XAML-declared
 * content through InitializeComponent.
 */
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View
{
    /// <summary>
    /// Interaction logic for SettingStatusBarView.xaml
    /// </summary>
    public partial class SettingStatusBarView
    {
        public SettingStatusBarView()
        {
            InitializeComponent();
        }
    }
}
