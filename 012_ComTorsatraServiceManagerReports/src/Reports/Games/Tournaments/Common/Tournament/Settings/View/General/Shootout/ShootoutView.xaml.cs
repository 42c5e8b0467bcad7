/*
 * Code-behind for the shootout settings view; it only builds the control from its XAML.
 */
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.Shootout
{
    public partial class ShootoutView : UserControl
    {
        public ShootoutView()
        {
            InitializeComponent();
        }
    }
}
