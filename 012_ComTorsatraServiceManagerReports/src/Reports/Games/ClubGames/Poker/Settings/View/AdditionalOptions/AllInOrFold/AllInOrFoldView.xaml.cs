/*
 * Code-behind for the all-in-or-fold options view; the constructor only builds the layout defined
 * in XAML.
 */
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.AllInOrFold
{
    /// <summary>
    /// Interaction logic for AllInOrFoldView.xaml
    /// </summary>
    public partial class AllInOrFoldView
    {
        public AllInOrFoldView()
        {
            InitializeComponent();
        }
    }
}
