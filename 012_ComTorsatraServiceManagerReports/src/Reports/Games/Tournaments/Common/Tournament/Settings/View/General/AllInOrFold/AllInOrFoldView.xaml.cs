/*
 * Code-behind for the all-in-or-fold settings control; the constructor only loads the layout
 * defined in its XAML through InitializeComponent.
 */
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Tournaments.Common.Tournament.Settings.View.General.AllInOrFold
{
    /// <summary>
    /// Interaction logic for AllInOrFoldView.xaml
    /// </summary>
    public partial class AllInOrFoldView : UserControl
    {
        public AllInOrFoldView()
        {
            InitializeComponent();
        }
    }
}
