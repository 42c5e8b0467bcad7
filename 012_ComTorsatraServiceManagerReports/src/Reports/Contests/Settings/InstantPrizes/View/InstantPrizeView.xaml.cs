/*
 * Code-behind for a WPF user control whose constructor only loads the visual tree defined in its
 * XAML.
 */
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.InstantPrizes.View
{
    /// <summary>
    /// Interaction logic for InstantPrizeView.xaml
    /// </summary>
    public partial class InstantPrizeView : UserControl
    {
        public InstantPrizeView()
        {
            InitializeComponent();
        }
    }
}
