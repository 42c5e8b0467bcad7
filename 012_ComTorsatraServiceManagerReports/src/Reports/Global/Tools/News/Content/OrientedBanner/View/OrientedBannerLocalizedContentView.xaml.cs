/*
 * Code-behind for the WPF control showing one language's oriented banner; it only calls
 * InitializeComponent to build the XAML-defined tree.
 */
using System.Windows.Controls;
using Com.Torsatra.ServiceManager.Reports.Reports.Common.Localization;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News.Content.OrientedBanner.View
{
    /// <summary>
    /// Interaction logic for OrientedBannerNewsLocalizedContentView.xaml
    /// </summary>
    public partial class OrientedBannerLocalizedContentView : UserControl
    {
        public OrientedBannerLocalizedContentView()
        {
            InitializeComponent();
        }
    }
}
