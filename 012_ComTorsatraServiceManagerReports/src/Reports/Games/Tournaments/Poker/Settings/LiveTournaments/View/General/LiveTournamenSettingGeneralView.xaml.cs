/*
 * Code-behind for the general settings user control of a live tournament setting; its constructor
 * loads the XAML markup.
 */
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Poker.Settings.LiveTournaments.View.General
{
    public partial class LiveTournamenSettingGeneralView : UserControl
    {
        public LiveTournamenSettingGeneralView()
        {
            InitializeComponent();
        }
    }
}
