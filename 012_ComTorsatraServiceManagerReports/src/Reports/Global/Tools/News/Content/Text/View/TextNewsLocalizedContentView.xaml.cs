/*
 * Code-behind for the per-language text news editor; it only loads the XAML-defined content.
 */
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Tools.News.Content.Text.View
{
    public partial class TextNewsLocalizedContentView : UserControl
    {
        public TextNewsLocalizedContentView()
        {
            InitializeComponent();
        }
    }
}
