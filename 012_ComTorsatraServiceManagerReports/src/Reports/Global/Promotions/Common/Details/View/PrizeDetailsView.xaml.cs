/*
 * Code-behind for the prize details view; its constructor just loads the XAML content through
 * InitializeComponent.
 */
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common.Details.View
{
    /// <summary>
    /// Interaction logic for PrizeDetailsView.xaml
    /// </summary>
    public partial class PrizeDetailsView : UserControl
    {
        public PrizeDetailsView()
        {
            InitializeComponent();
        }
    }
}
