/*
 * Code-behind for the grouped casino game multi-select control; it only loads the XAML component
 * tree.
 */
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.Settings.Games.CasinoGamesAppearance.View
{
    /// <summary>
    /// Interaction logic for CasinoGamesGroupedTreeMultiSelectView.xaml
    /// </summary>
    public partial class CasinoGamesGroupedTreeMultiSelectView : UserControl
    {
        public CasinoGamesGroupedTreeMultiSelectView()
        {
            InitializeComponent();
        }
    }
}
