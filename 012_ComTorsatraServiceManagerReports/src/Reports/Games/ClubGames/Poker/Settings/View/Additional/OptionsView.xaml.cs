/*
 * Code-behind for a WPF user control that has no logic of its own. Its constructor only loads the
 * XAML-defined content.
 */
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Additional
{
    /// <summary>
    /// Interaction logic for OptionsView.xaml
    /// </summary>
    public partial class OptionsView : UserControl
    {
        public OptionsView()
        {
            this.InitializeComponent();
        }
    }
}
