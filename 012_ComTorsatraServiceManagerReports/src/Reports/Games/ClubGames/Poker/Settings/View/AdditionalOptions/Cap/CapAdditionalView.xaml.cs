/*
 * Code-behind for the Cap option view; the constructor only loads its XAML through
 * InitializeComponent.
 */
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.Cap
{
    public partial class CapAdditionalView
    {
        public CapAdditionalView()
        {
            InitializeComponent();
        }
    }
}
