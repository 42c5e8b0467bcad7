/*
 * Code-behind for the bad beat jackpot options view; the constructor only builds the layout
 * defined in XAML.
 */
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.BBJ
{
    /// <summary>
    /// Interaction logic for BadBeatJackpotAdditionalView.xaml
    /// </summary>
    public partial class BadBeatJackpotAdditionalView : UserControl
    {
        public BadBeatJackpotAdditionalView()
        {
            InitializeComponent();
        }
    }
}
