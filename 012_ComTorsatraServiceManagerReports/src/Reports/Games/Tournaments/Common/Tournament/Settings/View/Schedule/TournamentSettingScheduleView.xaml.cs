/*
 * Code-behind for the tournament schedule settings control; its constructor only loads the
 * XAML-defined content, and no other logic lives here.
 */
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.Schedule
{
    /// <summary>
    /// Interaction logic for TournamentSettingScheduleView.xaml
    /// </summary>
    public partial class TournamentSettingScheduleView : UserControl
    {
        public TournamentSettingScheduleView()
        {
            InitializeComponent();
        }
    }
}
