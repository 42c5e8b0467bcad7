/*
 * Code-behind for the settings status bar, a layout group whose constructor only loads the content
 * defined in XAML.
 */
using DevExpress.Xpf.LayoutControl;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Core.Views
{
    /// <summary>
    /// Lógica de interacción para SettingStatusBarView.xaml
    /// </summary>
    public partial class SettingStatusBarView : LayoutGroup
    {
        public SettingStatusBarView()
        {
            InitializeComponent();
        }
    }
}
