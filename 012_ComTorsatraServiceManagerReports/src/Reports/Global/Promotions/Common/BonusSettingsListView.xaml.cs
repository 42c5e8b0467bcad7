/*
 * Code-behind for the bonus settings list control; it only loads the XAML-defined layout.
 */
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Global.Promotions.Common
{
    public partial class BonusSettingsListView : UserControl
    {
        public BonusSettingsListView()
        {
            InitializeComponent();
        }
    }
}
