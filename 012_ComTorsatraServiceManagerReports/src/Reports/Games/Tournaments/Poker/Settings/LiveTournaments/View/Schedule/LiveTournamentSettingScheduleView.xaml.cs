/*
 * Code-behind for the live tournament schedule user control. It only loads the XAML layout through
 * InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.LiveTournaments.View.Schedule
{
    public partial class LiveTournamentSettingScheduleView : UserControl
    {
        public LiveTournamentSettingScheduleView()
        {
            InitializeComponent();
        }
    }
}
