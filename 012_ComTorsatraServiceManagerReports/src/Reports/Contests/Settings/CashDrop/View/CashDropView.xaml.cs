/*
 * Code-behind for the cash drop settings control; it only loads the control's XAML layout when
 * constructed and holds no logic of its own.
 */
using System.Windows.Controls;
using DevExpress.Xpf.Core;
using Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.View.Parameters;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.CashDrop.View
{
    /// <summary>
    /// Interaction logic for CashDropView.xaml
    /// </summary>
    public partial class CashDropView : UserControl
    {
        public CashDropView()
        {
            InitializeComponent();
        }
    }
}
