/*
 * Code-behind for a WPF view whose constructor only calls InitializeComponent to build the content
 * declared in its XAML, so the class adds no behaviour of its own.
 */
using System.Windows.Controls;
using Com.Torsatra.ServiceManager.Reports.Reports;
using Com.Torsatra.ServiceManager.UIComponents.WPF;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.Common.NotifyPlayers
{
    /// <summary>
    /// Interaction logic for NotifyPlayersView.xaml
    /// </summary>
    public partial class NotificationsView
    {
        public NotificationsView()
        {
            InitializeComponent();
        }
    }
}
