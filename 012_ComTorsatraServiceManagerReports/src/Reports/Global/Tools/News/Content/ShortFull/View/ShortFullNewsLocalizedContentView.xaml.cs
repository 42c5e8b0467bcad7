/*
 * Code-behind for the WPF control editing one language's short and full text; it only builds the
 * XAML-defined tree.
 */
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News.Content.ShortFull.View
{
    /// <summary>
    /// Interaction logic for ShortFullNewsLocalizedContentView.xaml
    /// </summary>
    public partial class ShortFullNewsLocalizedContentView : UserControl
    {
        public ShortFullNewsLocalizedContentView()
        {
            InitializeComponent();
        }
    }
}
