using System.Windows;
using Com.Torsatra.ServiceManager.UIComponents.BaseUIC;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.View
{
    public partial class GameSettingsWindow : BaseWindow
    {
        /// <summary>
        /// Hands the view model to BaseWindow before InitializeComponent loads the window's XAML.
        /// </summary>
        internal GameSettingsWindow(GameSettingsViewModel settingsViewModel) : base(settingsViewModel)
        {
            InitializeComponent();
        }
    }
}
