/*
 * Code-behind for the grouped multi-select view; it only loads its markup.
 */
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Games.Casino.History.RemoteGamesList.View
{
    public partial class RemoteGamesGroupedMultiSelectView : UserControl
    {
        public RemoteGamesGroupedMultiSelectView()
        {
            InitializeComponent();
        }
    }
}
