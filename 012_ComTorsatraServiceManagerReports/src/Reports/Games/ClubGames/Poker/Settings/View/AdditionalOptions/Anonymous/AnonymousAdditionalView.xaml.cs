/*
 * Code-behind for the anonymous tables options view; the constructor only builds the layout
 * defined in XAML.
 */
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.View.AdditionalOptions.Anonymous
{
    /// <summary>
    /// Interaction logic for AnonymousAdditionalView.xaml
    /// </summary>
    public partial class AnonymousAdditionalView
    {
        public AnonymousAdditionalView()
        {
            InitializeComponent();
        }
    }
}
