/*
 * Code-behind for the betting-round card combination control; its constructor only loads the XAML
 * layout.
 */
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.Common.View
{
    public partial class CardsCombinationBettingRoundView : UserControl
    {
        public CardsCombinationBettingRoundView()
        {
            InitializeComponent();
        }
    }
}
