/*
 * Code-behind for the accessibility view; the constructor only loads the content defined in XAML.
 */
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.Windfall.Core.Views
{
    /// <summary>
    /// Lógica de interacción para AccesibilityView.xaml
    /// </summary>
    public partial class AccesibilityView : UserControl
    {
        public AccesibilityView()
        {
            InitializeComponent();
        }
    }
}
