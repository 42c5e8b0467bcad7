/*
 * Code-behind for the ante options view; the constructor only builds the layout defined in XAML.
 */
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.Ante
{
    /// <summary>
    /// Interaction logic for AnteAdditionalView.xaml
    /// </summary>
    public partial class AnteAdditionalView
    {
        public AnteAdditionalView()
        {
            InitializeComponent();
        }
    }
}
