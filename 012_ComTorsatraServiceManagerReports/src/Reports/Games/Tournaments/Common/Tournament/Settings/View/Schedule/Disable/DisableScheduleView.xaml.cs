/*
 * Code-behind for the disabled-schedule view; its constructor only loads the XAML-defined layout.
 */
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.Schedule.Disable
{
    public partial class DisableScheduleView : UserControl
    {
        public DisableScheduleView()
        {
            InitializeComponent();
        }
    }
}
