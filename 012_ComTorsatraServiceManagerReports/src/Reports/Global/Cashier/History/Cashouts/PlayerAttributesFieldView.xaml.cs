/*
 * Code-behind for a WPF user control whose constructor only loads its XAML-defined content.
 */
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Cashier.History.Cashouts
{
    public partial class PlayerAttributesFieldView : UserControl
    {
        public PlayerAttributesFieldView()
        {
            InitializeComponent();
        }
    }
}
