/*
 * Code-behind for the cash drop payment details control; it only loads the control's XAML layout
 * when constructed.
 */
using System.Windows.Controls;

namespace Com.Torsatra.ServiceManager.Reports.Reports.Contests.Settings.CashDrop.View
{
    /// <summary>
    /// Interaction logic for CashDropPaymentDetailsView.xaml
    /// </summary>
    internal partial class CashDropPaymentDetailsView : UserControl
    {
        public CashDropPaymentDetailsView()
        {
            InitializeComponent();
        }
    }
}
