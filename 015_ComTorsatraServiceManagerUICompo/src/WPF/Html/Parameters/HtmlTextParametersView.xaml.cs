/*
 * Code-behind for the HTML parameters view; it only loads its XAML.
 */
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF.Html.Parameters
{
    public partial class HtmlTextParametersView : UserControl
    {
        public HtmlTextParametersView()
        {
            InitializeComponent();
        }
    }
}
