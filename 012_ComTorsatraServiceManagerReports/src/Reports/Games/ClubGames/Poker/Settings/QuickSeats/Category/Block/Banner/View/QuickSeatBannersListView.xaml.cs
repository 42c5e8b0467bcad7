/*
 * Code-behind for the banner list control; it only loads its XAML.
 */
using System.Windows;
using System.Windows.Controls;

#nullable enable
namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.QuickSeats.Category.Block.Banner.View
{
    public partial class BannerView : UserControl
    {
        public BannerView()
        {
            InitializeComponent();
        }
    }
}
