/*
 * Code-behind for the layout items view; the constructor only loads its XAML-defined content.
 */
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutItems
{
    /// <summary>
    /// Interaction logic for LayoutItemsView.xaml
    /// </summary>
    public partial class LayoutItemsView : UserControl
    {
        public LayoutItemsView()
        {
            InitializeComponent();
        }
    }
}
