/*
 * Code-behind for the timeline view, which only loads the XAML content in its constructor.
 */
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.Schedule.Timeline
{
    /// <summary>
    /// Interaction logic for TimeLineView.xaml
    /// </summary>
    public partial class TimeLineView : UserControl
    {
        public TimeLineView()
        {
            InitializeComponent();
        }
    }
}
