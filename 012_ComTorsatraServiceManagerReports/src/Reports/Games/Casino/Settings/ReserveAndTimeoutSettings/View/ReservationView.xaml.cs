/*
 * Code-behind for the reservation user control; its constructor only loads the XAML markup through
 * InitializeComponent.
 */
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.ReserveAndTimeoutSettings.View
{
    /// <summary>
    /// Interaction logic for ReservationView.xaml
    /// </summary>
    internal partial class ReservationView : UserControl
    {
        public ReservationView()
        {
            InitializeComponent();
        }
    }
}
