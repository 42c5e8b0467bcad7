/*
 * Code-behind for the time-limited settings control; its constructor only builds the XAML-defined
 * content.
 */
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.TimeLimited
{
    /// <summary>
    /// Interaction logic for TimeLimitedView.xaml
    /// </summary>
    public partial class TimeLimitedView : UserControl
    {
        public TimeLimitedView()
        {
            InitializeComponent();
        }
    }
}
