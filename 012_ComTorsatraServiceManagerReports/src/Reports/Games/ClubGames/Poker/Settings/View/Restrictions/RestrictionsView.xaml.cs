/*
 * Code-behind of the restrictions WPF user control; it only loads the XAML content.
 */
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.Restrictions
{
    public partial class RestrictionsView : UserControl
    {
        public RestrictionsView()
        {
            InitializeComponent();
        }
    }
}
