/*
 * Code-behind for the start date and time user control. Construction only loads its XAML layout
 * through InitializeComponent.
 */
using DevExpress.Xpf.Editors.Helpers;
using System.Windows;
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.LiveTournaments.View.Schedule
{
    public partial class StartDateTimeLiveTournamentView : UserControl
    {
        public StartDateTimeLiveTournamentView()
        {
            InitializeComponent();
        }
    }
}
