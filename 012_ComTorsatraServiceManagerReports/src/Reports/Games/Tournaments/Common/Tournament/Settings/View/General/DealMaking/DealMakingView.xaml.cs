/*
 * Code-behind for the deal-making settings view. The constructor only builds the XAML-defined
 * controls through InitializeComponent and adds no logic of its own.
 */
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.DealMaking
{
    /// <summary>
    /// Interaction logic for DealMakingView.xaml
    /// </summary>
    public partial class DealMakingView : UserControl
    {
        public DealMakingView()
        {
            InitializeComponent();
        }
    }
}
