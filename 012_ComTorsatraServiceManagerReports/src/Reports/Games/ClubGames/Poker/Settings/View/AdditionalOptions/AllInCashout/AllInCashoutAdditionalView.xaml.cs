/*
 * Code-behind for the all-in cashout options control. It only builds the XAML-defined content.
 */
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.AllInCashout
{
    /// <summary>
    /// Interaction logic for AllInCashoutAdditionalView.xaml
    /// </summary>
    public partial class AllInCashoutAdditionalView : UserControl
    {
        public AllInCashoutAdditionalView()
        {
            InitializeComponent();
        }
    }
}
