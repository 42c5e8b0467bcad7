/*
 * Code-behind for the rebuys settings view; it only builds the control from its XAML.
 */
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Rebuys
{
    public partial class RebuysView : UserControl
    {
        public RebuysView()
        {
            InitializeComponent();
        }
    }
}
