/*
 * Code-behind for the HTML text view; it only loads its XAML.
 */
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF.Html
{
    public partial class HtmlTextView : UserControl
    {
        public HtmlTextView()
        {
            InitializeComponent();
        }
    }
}
