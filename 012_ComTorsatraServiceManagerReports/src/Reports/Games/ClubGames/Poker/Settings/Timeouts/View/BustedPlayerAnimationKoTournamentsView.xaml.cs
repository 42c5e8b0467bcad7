/*
 * User control for the busted-player animation settings. Its code-behind only loads the XAML and
 * declares a Caption string dependency property, so the hosting view can set or bind the caption.
 */
using System.Windows;
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.ClubGames.Poker.Settings.Timeouts.View
{
    /// <summary>
    /// Interaction logic for BustedPlayerAnimationKoTournamentsView.xaml
    /// </summary>
    public partial class BustedPlayerAnimationKoTournamentsView : UserControl
    {
        /// <summary>
        /// It is registered without metadata, so the caption is null until something sets it.
        /// </summary>
        public static readonly DependencyProperty CaptionProperty =
            DependencyProperty.Register("Caption", typeof(string), typeof(BustedPlayerAnimationKoTournamentsView));

        public BustedPlayerAnimationKoTournamentsView()
        {
            InitializeComponent();
        }

        public string Caption
        {
            get { return (string)GetValue(CaptionProperty); }
            set { SetValue(CaptionProperty, value); }
        }
    }
}
