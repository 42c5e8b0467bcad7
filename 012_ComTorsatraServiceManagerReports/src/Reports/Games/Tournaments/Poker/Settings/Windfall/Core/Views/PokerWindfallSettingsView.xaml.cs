/*
 * Code-behind for the Windfall settings view; the constructor only loads the content defined in
 * XAML.
 */
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Core.Views
{
    /// <summary>
    /// Lógica de interacción para PokerWindfallSettingsView.xaml
    /// </summary>
    internal partial class PokerWindfallSettingsView : UserControl
    {
        public PokerWindfallSettingsView()
        {
            InitializeComponent();
        }
    }
}
