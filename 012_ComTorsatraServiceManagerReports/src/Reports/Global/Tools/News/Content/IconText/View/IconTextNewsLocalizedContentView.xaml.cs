/*
 * Code-behind for the WPF control showing one language's icon and text fields; it only loads its
 * XAML.
 */
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News.Content.IconText.View
{
    public partial class IconTextNewsLocalizedContentView : UserControl
    {
        public IconTextNewsLocalizedContentView()
        {
            InitializeComponent();
        }
    }
}
