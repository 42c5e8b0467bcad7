/*
 * Code-behind for the password option view, a UserControl whose constructor only loads its XAML.
 */
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.Password
{
    public partial class PasswordAdditionalView: UserControl
    {
        public PasswordAdditionalView()
        {
            InitializeComponent();
        }
    }
}
