/*
 * Code-behind for the WPF control showing one language's banner fields; it only loads its XAML.
 */
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News.Content.Banner.View
{
    public partial class BannerNewsLocalizedContentView : UserControl
    {
        public BannerNewsLocalizedContentView()
        {
            InitializeComponent();
        }
    }
}
