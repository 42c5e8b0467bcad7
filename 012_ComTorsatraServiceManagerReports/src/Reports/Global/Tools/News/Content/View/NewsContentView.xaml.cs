/*
 * Code-behind for the news content view; it only loads the XAML-defined content.
 */
using System.Windows;
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News.Content.View
{
    public partial class NewsContentView : UserControl
    {
        public NewsContentView()
        {
            InitializeComponent();
        }
    }
}
