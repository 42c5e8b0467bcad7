/*
 * Code-behind for the pause-on-final-table view; its constructor only loads the XAML-defined
 * content.
 */
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.PauseOnFinalTable
{
    public partial class PauseOnFinalTableView : UserControl
    {
        public PauseOnFinalTableView()
        {
            InitializeComponent();
        }
    }
}
