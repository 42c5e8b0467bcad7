/*
 * Code-behind for a WPF user control; its constructor only loads the control's XAML layout through
 * InitializeComponent.
 */
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.Schedule.Periods
{
    public partial class StartDateTimeView : UserControl
    {
        public StartDateTimeView()
        {
            InitializeComponent();
        }
    }
}
